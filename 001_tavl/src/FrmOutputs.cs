using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// The object's digital outputs in each of its records: the digital data sources named as outputs.
    /// </summary>
    public class FrmOutputs : ObjectDataFormBase
    {
        public FrmOutputs(FormVars formVars)
            : base(formVars)
        {
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return clientDataSource != null && clientDataSource.Field<bool?>("Digital") == true
                && Convert.ToString(dataSource["Name"]).IndexOf("out", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
