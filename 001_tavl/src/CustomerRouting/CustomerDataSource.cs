using System;
using System.Data;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// Provides functionality for working with the client's customers, the points of interest
    /// routes are planned through, in the <c>POI</c> set.
    /// </summary>
    public class CustomerDataSource : BasePOIDataSource
    {
        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreatePointOfInterest(dataSet);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdatePointOfInterest(dataSet);
        }

        /// <summary>
        /// Reads the customers of the given client.
        /// </summary>
        public override void ReadDataByClient(int clientId)
        {
            var source = SessionData.Service.GetCustomers(clientId);
            SetSourceDataSet(source);
            base.ReadDataByClient(clientId);
        }

        public override void Delete(DataRow row)
        {
            var id = Convert.ToInt32(row["PointId"]);
            SessionData.Service.DeletePointOfInterest(id);
        }
    }
}
