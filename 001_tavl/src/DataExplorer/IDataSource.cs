using System.Data;
using System.Windows.Forms;

namespace tavl.DataExplorer
{
    /// <summary>
    /// Data behind a data explorer: a binding source over a data set and its read and save
    /// operations (see <see cref="DataSourceBase"/>).
    /// </summary>
    public interface IDataSource
    {
        BindingSource BindingSource { get; }

        DataSet SourceDataSet { get; set; }

        void ReadDataByClient(int clientId);

        void Save(DataRow row);

        void Delete(DataRow row);

        void DefaultValuesNeeded(DataOperationEventArgs e);
    }
}
