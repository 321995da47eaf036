/*
 * Maps each Operations value to resource names for a wait-dialog title and description, then
 * starts or stops the FrmWaiting splash for that operation. Start fills in any missing text from
 * this table through the application's resources and passes operation, title and description to
 * the shared SplashController. Stop passes only the operation.
 */
using System.Threading;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;
using System.Resources;
using Jalterex.Logging;
using tavl.Splash;
using tavl.UserControls;

namespace tavl
{
    public static class OperationsExtensions
    {
        private static readonly ILog Log;
        /// <summary>
        /// Each value holds two resource names, title first and description second; most entries
        /// give no description name.
        /// </summary>
        private static readonly Dictionary<Operations, string[]> OperationMessages;

        static OperationsExtensions()
        {
            Log = LogManager.GetLogger("Operations");

            OperationMessages = new Dictionary<Operations, string[]>();
            // The table is built once, on whichever thread first touches the class, so that
            // thread's UI culture is put back afterwards.
            CultureInfo savedCultureInfo = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppConfig.Default.UICulture);

            OperationMessages[Operations.GeneratingTrack] = new[] { "GenTrackPlsWait", "" };
            OperationMessages[Operations.ReceivingTrackData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.RenderingTrackGraphic] = new[] { "RenderingGraphicPlsWait", "" };
            OperationMessages[Operations.ReceivingObjectData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.RenderingObject] = new[] { "RenderingObjsPlsWait", "" };
            OperationMessages[Operations.ReceivingEventData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.ReceivingZoneData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.RenderingZones] = new[] { "RenderingZonesPlsWait", "" };
            OperationMessages[Operations.ReceivingIButtonData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.ReceivingRfidData] = new[] { "RecvDataPlsWait", "" };
            OperationMessages[Operations.SearchingRoute] = new[] { "SearchingRouteOperationTitle", "" };
            OperationMessages[Operations.DrawingRoute] = new[] { "DrawingRouteOperationTitle", "" };
            OperationMessages[Operations.SearchingAddress] = new[] { "SearchingAddressOperationTitle", "SearchingAddressOperationDescription" };
            OperationMessages[Operations.ObjectExport] = new[] { "ObjectExportPlsWait", "" };
            OperationMessages[Operations.ZonesImport] = new[] { "ZonesImportPlsWait", "" };
            OperationMessages[Operations.ZonesExport] = new[] { "ZonesExportPlsWait", "" };
            OperationMessages[Operations.SavingData] = new[] { "SavingDataPlsWait", "" };
            OperationMessages[Operations.LoadingCameraImages] = new[] { "LoadingCameraImagesPlsWait", "" };

            Thread.CurrentThread.CurrentUICulture = savedCultureInfo;
        }

        public static void Start(this Operations operation, string title = null, string description = null)
        {
            // The table is read only when a text is missing, so a call that gives both skips it
            // and the debug log. An operation absent from the table ends the call with an error
            // log and no splash at all. Example: Start(Operations.SearchingAddress, "Find") keeps
            // "Find" as the title and looks up SearchingAddressOperationDescription for the
            // description.
            if (title == null || description == null)
            {
                string[] messages;

                if (OperationMessages.TryGetValue(operation, out messages) && messages != null && messages.Length >= 2)
                {
                    Log.DebugFormat("Start: {0}", operation);

                    title = title ?? GetResource(messages[0]);
                    description = description ?? GetResource(messages[1]);
                }
                else
                {
                    Log.ErrorFormat("No title and/or description message for operation: {0}", operation);

                    return;
                }
            }

            SplashController<FrmWaiting>.Instance.Start(operation, title, description);
        }

        private static string GetResource(string resourceName)
        {
            // A new ResourceManager is built for each lookup. A name with no resource in the
            // requested culture or its fallbacks yields an empty string rather than null.
            var resourceManager = new ResourceManager("tavl.Properties.Resources", Assembly.GetExecutingAssembly());
            return resourceManager.GetString(resourceName, Properties.Resources.Culture) ?? string.Empty;
        }

        public static void Stop(this Operations operation)
        {
            Log.DebugFormat("Stop: {0}", operation);

            // Stop is not checked against the table, so any operation reaches the controller.
            SplashController<FrmWaiting>.Instance.Stop(operation);
        }
    }
}
