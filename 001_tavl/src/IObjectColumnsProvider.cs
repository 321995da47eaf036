using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using tavl.Formatting;

namespace tavl
{
    /// <summary>
    /// Adds columns to the object list and fills them with values it fetches for the objects
    /// (see <see cref="ColumnsProviderBase"/>).
    /// </summary>
    public interface IObjectColumnsProvider
    {
        event EventHandler<ColumnsDataReceivedEventArgs> DataReceived;

        Task GetDataAsync(int? clientId, int? groupId);

        void CancelAsync();

        void Clear();

        void Register(DataSourceTable dataSourceTable, ICollection<string> visibleColumns);

        Task Update();
    }
}
