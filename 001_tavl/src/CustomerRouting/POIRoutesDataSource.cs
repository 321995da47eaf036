/*
 * Passes point-of-interest routes between the UI and the session's web service: create and update
 * send a whole DataSet, reading loads a client's routes into the base class, and delete sends only
 * the row's id.
 */
namespace tavl.CustomerRouting
{
    using System.Data;
    using System.Globalization;

    public class POIRoutesDataSource : BaseRoutesDataSource
    {
        public override int Create(DataSet dataSet)
        {
            return SessionData.Service.CreatePointOfInterestRoute(dataSet);
        }

        public override void Update(DataSet dataSet)
        {
            SessionData.Service.UpdatePointOfInterestRoute(dataSet);
        }

        public override void ReadDataByClient(int clientId)
        {
            DataSet ds = SessionData.Service.GetPointOfInterestRoutes(clientId);
            this.SetSourceDataSet(ds);
            base.ReadDataByClient(clientId);
        }

        public override void Delete(DataRow row)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The id is converted with the current culture, and a missing or non-numeric value
            // throws before any delete call is made.
            int pointRouteId = System.Convert.ToInt32(row["PointRouteId"], culture);
            SessionData.Service.DeletePointOfInterestRoute(pointRouteId);
        }
    }
}
