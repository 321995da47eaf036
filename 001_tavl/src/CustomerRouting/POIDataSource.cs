using System;
using System.Data;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// Provides functionality for working with <c>POI</c> data in <c>CustomerRouting.POI</c> set.
    /// </summary>
    public class POIDataSource : BasePOIDataSource
    {
        public override int Create(DataSet dataSet)
        {
            // The whole copied set, with its child rows, is sent, and the service returns the new
            // point id.
            return SessionData.Service.CreatePointOfInterest(dataSet);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdatePointOfInterest(dataSet);
        }

        #region Base members
        /// <summary>
        /// Reads data by the given client identifier.
        /// </summary>
        /// <param name="clientId">Client identifier.</param>
        public override void ReadDataByClient(int clientId)
        {
            // A negative client id is passed as the service's second flag.
            var source = SessionData.Service.GetPointsOfInterest(clientId, clientId < 0);
            SetSourceDataSet(source);
            // The base call runs ApplyRelations, which needs the data set that was just assigned.
            base.ReadDataByClient(clientId);
        }

        /// <summary>
        /// Deletes the given row of data.
        /// </summary>
        /// <param name="row">Row of data to be deleted.</param>
        public override void Delete(DataRow row)
        {
            // Only the id is sent to the service; the local row is not removed or changed here.
            var id = Convert.ToInt32(row["PointId"]);
            SessionData.Service.DeletePointOfInterest(id);
        }
        #endregion
    }
}
