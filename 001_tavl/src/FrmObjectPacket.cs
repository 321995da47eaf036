using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// The object's records as the device sent them: position, speed, heading, altitude, satellites and flags, one row per record.
    /// </summary>
    public class FrmObjectPacket : ObjectDataFormBase
    {
        public FrmObjectPacket(FormVars formVars)
            : base(formVars)
        {
        }

        protected override IEnumerable<string> MessageColumns
        {
            get { return new[] { "MessageId", "X", "Y", "Altitude", "VectorAngle", "VectorSpeed", "VisibleSatelites", "Flag" }; }
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return false;
        }
    }
}
