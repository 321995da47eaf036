/*
 * Asks the shared session web service for an object's ignition working time since a given moment.
 * The constructor subscribes to the service's completion event, and Detach removes that
 * subscription. A result arrives in seconds, is turned into a TimeSpan and is raised as
 * IgnitionWorktimeReceived; faults are raised as ErrorReceived. No user state is passed with the
 * request, so there is no way to cancel it.
 */
using System;

namespace tavl.UserControls.MaintenanceServices
{
    public sealed class ObjectWorktimeService
    {
        public event EventHandler<IgnitionWorktimeEventArgs> IgnitionWorktimeReceived;

        public event EventHandler<ErrorMessageEventArgs> ErrorReceived;

        public ObjectWorktimeService()
        {
            SessionData.Service.GetObjectIgnitionWorktimeCompleted += Service_GetObjectIgnitionWorktimeCompleted;
        }

        /// <summary>
        /// Only SOAP faults reach the catch below to be parsed. Exceptions thrown by subscribers
        /// are not SOAP faults, so they are not caught here.
        /// </summary>
        void Service_GetObjectIgnitionWorktimeCompleted(object sender, tavl.WebRef.GetObjectIgnitionWorktimeCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Cancellation isn't checked; errors other than SOAP faults are reported by their message.
                    if (!(e.Error is System.Web.Services.Protocols.SoapException))
                    {
                        OnErrorReceived(new ErrorMessageEventArgs(e.Error.Message));
                        return;
                    }
                    throw e.Error;
                }

                // The result is in seconds: 5400 becomes 1:30:00.
                var ignitionWorktime = TimeSpan.FromSeconds(e.Result);
                var eventArgs = new IgnitionWorktimeEventArgs(ignitionWorktime);
                // Despite its name, OnMileageReceived raises IgnitionWorktimeReceived.
                OnMileageReceived(eventArgs);
            }
            catch (System.Web.Services.Protocols.SoapException error)
            {
                var parsedError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(error);
                var eventArgs = new ErrorMessageEventArgs(parsedError.ErrorMessage);
                OnErrorReceived(eventArgs);
            }
        }
        
        /// <summary>
        /// Public, so code outside this class can raise ErrorReceived too.
        /// </summary>
        public void OnErrorReceived(ErrorMessageEventArgs e)
        {
            var handler = ErrorReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void OnMileageReceived(IgnitionWorktimeEventArgs e)
        {
            var handler = IgnitionWorktimeReceived;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public void GetIgnitionWorktimeAsync(int objectId, DateTime sinceDateTime)
        {
            // No token goes with the call, so calls can't be told apart: every subscribed instance
            // handles every completion of this operation.
            SessionData.Service.GetObjectIgnitionWorktimeAsync(objectId, sinceDateTime);
        }

        /// <summary>
        /// Detaches from the shared service; the dialog calls it as it closes.
        /// </summary>
        public void Detach()
        {
            SessionData.Service.GetObjectIgnitionWorktimeCompleted -= Service_GetObjectIgnitionWorktimeCompleted;
        }
    }

    public class IgnitionWorktimeEventArgs : EventArgs
    {
        public IgnitionWorktimeEventArgs(TimeSpan ignitionWorktime)
        {   
            IgnitionWorktime = ignitionWorktime;
        }

        public TimeSpan IgnitionWorktime { get; private set; }
    }

}
