using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// The OBD diagnostic trouble codes the object reported: its data sources named as DTC or fault codes.
    /// </summary>
    public class FrmObdDtcFaultCodes : ObjectDataFormBase
    {
        public FrmObdDtcFaultCodes(FormVars formVars)
            : base(formVars)
        {
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return Convert.ToString(dataSource["Name"]).IndexOf("DTC", StringComparison.OrdinalIgnoreCase) >= 0
                || Convert.ToString(dataSource["Name"]).IndexOf("fault", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
