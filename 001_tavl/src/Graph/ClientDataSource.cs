/*
 * Holds one client-level input definition, either built empty or copied from a data row whose
 * columns match the property names. Its Type is what DataSource.InputType reports.
 */
using System.Data;
using System.Data.Common;
using Telleza.Common;

namespace tavl.Graph
{
    public sealed class ClientDataSource
    {
        public ClientDataSource()
        { }

        public ClientDataSource(DataRow clientDataSourceRow)
        {
            ClientDataSourceId = clientDataSourceRow.Field<int>("ClientDataSourceId");
            ClientId = clientDataSourceRow.Field<int>("ClientId");
            Name = clientDataSourceRow.Field<string>("Name");
            // The column is read as a short and cast to InputType, so the stored number has to
            // match an enum value.
            Type = (InputType) clientDataSourceRow.Field<short>("Type");
            Interpret = clientDataSourceRow.Field<bool>("Interpret");
            Synthesize = clientDataSourceRow.Field<bool>("Synthesize");
            VDSDL = clientDataSourceRow.Field<string>("VDSDL");

            // This is the only nullable column read here, so a null Digital becomes false. The
            // other value-type columns are read as non-nullable, and Field<T> throws for them on
            // DBNull.
            IsDigital = clientDataSourceRow.Field<bool?>("Digital") ?? false;
        }

        public int ClientDataSourceId { get; set; }
        public int ClientId { get; set; }
        public string Name { get; set; }
        public InputType Type { get; set; }
        public bool Interpret { get; set; }
        public bool Synthesize { get; set; }
        public string VDSDL { get; set; }
        public bool IsDigital { get; set; }
    }
}
