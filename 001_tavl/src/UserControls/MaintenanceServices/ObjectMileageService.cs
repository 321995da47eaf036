/*
 * Requests an object's mileage asynchronously from the shared session web service, in one of three
 * variants: GPS, CAN and odometer. Each variant subscribes to its own completion event in the
 * constructor and unsubscribes in Detach. GetMileageAsync stores a fresh UserState token and
 * passes it with the call, so CancelAsync can cancel that call. On completion, a fault is turned
 * into ErrorReceived, with SOAP faults parsed for their message. A cancellation becomes
 * OperationCanceled, and a result becomes MileageReceived. The factory picks the variant from a
 * maintenance service type.
 */
using System;

namespace tavl.UserControls.MaintenanceServices
{
    public abstract class ObjectMileageService
    {
        public event EventHandler<MileageEventArgs> MileageReceived;

        public event EventHandler<ErrorMessageEventArgs> ErrorReceived;

        public event EventHandler OperationCanceled;

        /// <summary>
        /// Token of the pending call, or null when there is nothing to cancel. It is set by
        /// GetMileageAsync and cleared by CancelAsync or after a result or error is raised.
        /// </summary>
        public UserState UserState { get; protected set; }

        /// <summary>
        /// The delegate is copied to a local first, so a handler that unsubscribes between the null
        /// check and the call can't leave a null delegate.
        /// </summary>
        protected virtual void OnErrorReceived(ErrorMessageEventArgs e)
        {
            var handler = ErrorReceived;
            if (handler != null)
            {
                handler(this, e);
            }

            // Cleared after the handlers run, so the finished call is no longer offered for
            // cancellation.
            UserState = null;
        }

        protected virtual void OnMileageReceived(MileageEventArgs e)
        {
            var handler = MileageReceived;
            if (handler != null)
            {
                handler(this, e);
            }

            UserState = null;
        }

        /// <summary>
        /// Unlike the other two raisers, this leaves UserState as it is. CancelAsync, this class's
        /// own way to cancel, has already cleared it.
        /// </summary>
        protected virtual void OnOperationCanceled()
        {
            var handler = OperationCanceled;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Does nothing when no call is pending. Otherwise it cancels the call tied to the stored
        /// token and drops the token.
        /// </summary>
        public void CancelAsync()
        {
            if (UserState != null)
            {
                SessionData.Service.CancelAsync(UserState);

                UserState = null;
            }
        }

        /// <summary>
        /// Implementations replace UserState with a new token before calling, so only the most
        /// recent call can be cancelled through CancelAsync.
        /// </summary>
        public abstract void GetMileageAsync(int objectId);

        /// <summary>
        /// Detaches from the shared service; the dialog calls it as it closes.
        /// </summary>
        public abstract void Detach();
    }

    public class ObjectOdometerMileageService : ObjectMileageService
    {
        public ObjectOdometerMileageService()
        {
            // Until Detach runs, the shared service holds this handler and so keeps this instance
            // reachable.
            SessionData.Service.GetObjectOdometerMileageCompleted += Service_GetObjectGpsMileageCompleted;
        }

        /// <summary>
        /// Checks run in order: error, then cancellation, then result. Reading Result on a failed
        /// or cancelled call of a generated proxy throws, so it comes last.
        /// </summary>
        private void Service_GetObjectGpsMileageCompleted(object sender, tavl.WebRef.GetObjectOdometerMileageCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // Rethrown so that the catches below report it through ErrorReceived.
                    throw e.Error;
                }
                else if (e.Cancelled)
                {
                    OnOperationCanceled();
                    return;
                }

                var eventArgs = new MileageEventArgs(e.Result);
                OnMileageReceived(eventArgs);
            }
            catch (System.Web.Services.Protocols.SoapException error)
            {
                // SOAP faults are parsed to pull out the server's error message; any other
                // exception reports its own Message.
                var parsedError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(error);
                var eventArgs = new ErrorMessageEventArgs(parsedError.ErrorMessage);
                OnErrorReceived(eventArgs);
            }
            catch (Exception error)
            {
                // This also catches exceptions thrown by MileageReceived subscribers, since that
                // event is raised inside the try, and reports them through ErrorReceived.
                OnErrorReceived(new ErrorMessageEventArgs(error.Message));
            }
        }

        public override void GetMileageAsync(int objectId)
        {
            // A new token per call replaces any earlier one, so an earlier call can no longer be
            // cancelled from here.
            UserState = new UserState(true);
            SessionData.Service.GetObjectOdometerMileageAsync(objectId, UserState);
        }

        public override void Detach()
        {
            SessionData.Service.GetObjectOdometerMileageCompleted -= Service_GetObjectGpsMileageCompleted;
        }
    }

    public class ObjectGpsMileageService : ObjectMileageService
    {
        public ObjectGpsMileageService()
        {
            // Detach removes this handler again as the dialog closes.
            SessionData.Service.GetObjectGpsMileageCompleted += Service_GetObjectGpsMileageCompleted;
        }

        /// <summary>
        /// Same order as the odometer handler: error, then cancellation, then result, and errors
        /// from MileageReceived subscribers also end up in ErrorReceived.
        /// </summary>
        private void Service_GetObjectGpsMileageCompleted(object sender, tavl.WebRef.GetObjectGpsMileageCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }
                else if (e.Cancelled)
                {
                    OnOperationCanceled();
                    return;
                }

                var eventArgs = new MileageEventArgs(e.Result);
                OnMileageReceived(eventArgs);
            }
            catch (System.Web.Services.Protocols.SoapException error)
            {
                var parsedError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(error);
                var eventArgs = new ErrorMessageEventArgs(parsedError.ErrorMessage);
                OnErrorReceived(eventArgs);
            }
            catch (Exception error)
            {
                OnErrorReceived(new ErrorMessageEventArgs(error.Message));
            }
        }

        public override void GetMileageAsync(int objectId)
        {
            UserState = new UserState(true);
            SessionData.Service.GetObjectGpsMileageAsync(objectId, UserState);
        }

        public override void Detach()
        {
            SessionData.Service.GetObjectGpsMileageCompleted -= Service_GetObjectGpsMileageCompleted;
        }
    }

    public class ObjectCanMileageService : ObjectMileageService
    {
        public ObjectCanMileageService()
        {
            SessionData.Service.GetObjectCanMileageCompleted += Service_GetObjectCanMileageCompleted;
        }

        /// <summary>
        /// Same handling order as the other variants; SOAP faults are parsed for the server's
        /// message.
        /// </summary>
        private void Service_GetObjectCanMileageCompleted(object sender, tavl.WebRef.GetObjectCanMileageCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    throw e.Error;
                }
                else if (e.Cancelled)
                {
                    OnOperationCanceled();
                    return;
                }

                var eventArgs = new MileageEventArgs(e.Result);
                OnMileageReceived(eventArgs);
            }
            catch (System.Web.Services.Protocols.SoapException error)
            {
                var parsedError = Telleza.SoapUtilities.SoapExceptionParser.ExtractError(error);
                var eventArgs = new ErrorMessageEventArgs(parsedError.ErrorMessage);
                OnErrorReceived(eventArgs);
            }
            catch (Exception error)
            {
                OnErrorReceived(new ErrorMessageEventArgs(error.Message));
            }
        }

        public override void GetMileageAsync(int objectId)
        {
            UserState = new UserState(true);
            SessionData.Service.GetObjectCanMileageAsync(objectId, UserState);
        }

        public override void Detach()
        {
            SessionData.Service.GetObjectCanMileageCompleted -= Service_GetObjectCanMileageCompleted;
        }
    }

    public class ErrorMessageEventArgs : EventArgs
    {
        public ErrorMessageEventArgs(string errorMessage)
        {
            ErrorMessage = errorMessage;
        }

        public string ErrorMessage { get; private set; }
    }

    /// <summary>
    /// Carries the service's mileage value as received, with no unit conversion.
    /// </summary>
    public class MileageEventArgs : EventArgs
    {
        public MileageEventArgs(double mileage)
        {            
            Mileage = mileage;
        }

        public double Mileage { get; private set; }
    }

    public static class ObjectMileageServiceFactory
    {
        /// <summary>
        /// Each call creates a new instance that subscribes to the shared service, so the caller
        /// must call Detach when done. Every other type, Date and Runtime among them, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static ObjectMileageService CreateObjectMileageService(Telleza.Common.MaintenanceServiceType type)
        {
            switch (type)
            {
                case Telleza.Common.MaintenanceServiceType.Gps:
                    return new ObjectGpsMileageService();
                case Telleza.Common.MaintenanceServiceType.Can:
                    return new ObjectCanMileageService();
                case Telleza.Common.MaintenanceServiceType.Odometer:
                    return new ObjectOdometerMileageService();
            }

            throw new ArgumentOutOfRangeException("type");
        }
    }
}
