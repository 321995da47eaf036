using System;
using System.Collections.Generic;
using System.Data;

namespace tavl
{
    /// <summary>
    /// All data of the object's records: position, speed and the value of each of its data sources.
    /// </summary>
    public class ObjectDataForm : ObjectDataFormBase
    {
        public ObjectDataForm(FormVars formVars)
            : base(formVars)
        {
        }

        protected override IEnumerable<string> MessageColumns
        {
            get { return new[] { "X", "Y", "VectorSpeed" }; }
        }

        protected override bool ShowsDataSource(DataRow dataSource, DataRow clientDataSource)
        {
            return true;
        }
    }
}
