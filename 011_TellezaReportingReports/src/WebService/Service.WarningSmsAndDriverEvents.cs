/*
 * Declares, on the SOAP client proxy class, one completion event for each web-service operation:
 * console warnings and their configuration, SMS templates, working time, service status, Garmin
 * and SMS messaging, client drivers and object commands. Each event has its own delegate type, so
 * a handler is bound to a single operation.
 */
namespace Telleza.Reporting.Reports.WebService {
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// A field-like event stays null until a handler subscribes, so code that raises it must
        /// check for null first. Several handlers may subscribe, and they run in the order they
        /// subscribed.
        /// </summary>
        public event GetConsoleWarningsByDateCompletedEventHandler GetConsoleWarningsByDateCompleted;
        public event ConfirmConsoleWarningCompletedEventHandler ConfirmConsoleWarningCompleted;
        public event GetConsoleWarningDetailsCompletedEventHandler GetConsoleWarningDetailsCompleted;
        public event GetWarningConfigurationCompletedEventHandler GetWarningConfigurationCompleted;
        public event UpdateWarningConfigurationCompletedEventHandler UpdateWarningConfigurationCompleted;
        public event GetSmsTemplatesCompletedEventHandler GetSmsTemplatesCompleted;
        public event CreateSmsTemplateCompletedEventHandler CreateSmsTemplateCompleted;
        public event UpdateSmsTemplateCompletedEventHandler UpdateSmsTemplateCompleted;
        public event DeleteSmsTemplateCompletedEventHandler DeleteSmsTemplateCompleted;
        public event GetWorkingTimeCompletedEventHandler GetWorkingTimeCompleted;
        public event UpdateWorkingTimeCompletedEventHandler UpdateWorkingTimeCompleted;
        public event ReadLastServiceStatusCompletedEventHandler ReadLastServiceStatusCompleted;
        public event InsertServiceStatusCompletedEventHandler InsertServiceStatusCompleted;
        public event ReadServiceStatusTypeListCompletedEventHandler ReadServiceStatusTypeListCompleted;
        /// <summary>
        /// The plain and FromId variants use separate events, so a handler attached to one is not
        /// called for the other.
        /// </summary>
        public event GetClientGarminMessagesCompletedEventHandler GetClientGarminMessagesCompleted;
        public event GetClientGarminMessagesFromIdCompletedEventHandler GetClientGarminMessagesFromIdCompleted;
        public event SendGarminMessageCompletedEventHandler SendGarminMessageCompleted;
        public event GetClientDriversCompletedEventHandler GetClientDriversCompleted;
        public event NewClientDriverCompletedEventHandler NewClientDriverCompleted;
        public event UpdateClientDriverCompletedEventHandler UpdateClientDriverCompleted;
        public event DeleteClientDriverCompletedEventHandler DeleteClientDriverCompleted;
        public event UpdateDriverGroupsCompletedEventHandler UpdateDriverGroupsCompleted;
        public event GetObjectCommandsCompletedEventHandler GetObjectCommandsCompleted;
        /// <summary>
        /// As with the Garmin events, the SMS message list and its FromId variant are raised
        /// through separate events.
        /// </summary>
        public event GetClientSmsMessagesCompletedEventHandler GetClientSmsMessagesCompleted;
        public event GetClientSmsMessagesFromIdCompletedEventHandler GetClientSmsMessagesFromIdCompleted;
        public event SendSMS2DriverCompletedEventHandler SendSMS2DriverCompleted;
        public event SendSMSCommandCompletedEventHandler SendSMSCommandCompleted;
    }
}
