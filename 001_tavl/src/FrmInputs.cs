using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// The object's digital inputs in each of its records: the digital data sources not named as outputs.
    /// </summary>
    public class FrmInputs : ObjectDataFormBase
    {
        public FrmInputs(FormVars formVars)
            : base(formVars)
        {
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return clientDataSource != null && clientDataSource.Field<bool?>("Digital") == true
                && Convert.ToString(dataSource["Name"]).IndexOf("out", StringComparison.OrdinalIgnoreCase) < 0;
        }
    }
}
