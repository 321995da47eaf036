using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// The number of GPS satellites in view in each of the object's records.
    /// </summary>
    public class GpsSatsForm : ObjectDataFormBase
    {
        public GpsSatsForm(FormVars formVars)
            : base(formVars)
        {
        }

        protected override IEnumerable<string> MessageColumns
        {
            get { return new[] { "VisibleSatelites" }; }
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return false;
        }
    }
}
