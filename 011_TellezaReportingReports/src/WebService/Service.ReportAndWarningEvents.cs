#pragma warning disable 1591

namespace Telleza.Reporting.Reports.WebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// A field-like event stays null until a handler is attached, so any code that raises it
        /// must check for null first; with no subscriber, nothing is notified.
        /// </summary>
        public event SendRequestCommandCompletedEventHandler SendRequestCommandCompleted;

        public event SendSpecifiedRequestCommandCompletedEventHandler SendSpecifiedRequestCommandCompleted;

        public event GetReportQueryDataCompletedEventHandler GetReportQueryDataCompleted;

        public event GetReportDataCompletedEventHandler GetReportDataCompleted;

        /// <summary>
        /// Zone groups, zones and rules each follow a get, create, update and delete pattern, and
        /// every event's delegate type must be declared elsewhere under the matching name.
        /// </summary>
        public event GetClientGeofencingZoneGroupsCompletedEventHandler GetClientGeofencingZoneGroupsCompleted;

        public event CreateGeofencingZoneGroupCompletedEventHandler CreateGeofencingZoneGroupCompleted;

        public event UpdateGeofencingZoneGroupCompletedEventHandler UpdateGeofencingZoneGroupCompleted;

        public event DeleteGeofencingZoneGroupCompletedEventHandler DeleteGeofencingZoneGroupCompleted;

        public event GetClientGeofencingZonesCompletedEventHandler GetClientGeofencingZonesCompleted;

        public event GetGeofencingZoneCompletedEventHandler GetGeofencingZoneCompleted;

        public event CreateGeofencingZoneCompletedEventHandler CreateGeofencingZoneCompleted;

        public event UpdateGeofencingZoneCompletedEventHandler UpdateGeofencingZoneCompleted;

        public event DeleteGeofencingZoneCompletedEventHandler DeleteGeofencingZoneCompleted;

        /// <summary>
        /// Warning recipients and policies repeat the same get, create, update and delete pattern,
        /// so a new operation of this kind needs its own event added beside these.
        /// </summary>
        public event GetClientWarningRecipientsCompletedEventHandler GetClientWarningRecipientsCompleted;

        public event CreateWarningRecipientCompletedEventHandler CreateWarningRecipientCompleted;

        public event UpdateWarningRecipientCompletedEventHandler UpdateWarningRecipientCompleted;

        public event DeleteWarningRecipientCompletedEventHandler DeleteWarningRecipientCompleted;

        public event GetClientWarningPoliciesCompletedEventHandler GetClientWarningPoliciesCompleted;

        public event CreateWarningPolicyCompletedEventHandler CreateWarningPolicyCompleted;

        public event UpdateWarningPolicyCompletedEventHandler UpdateWarningPolicyCompleted;

        public event DeleteWarningPolicyCompletedEventHandler DeleteWarningPolicyCompleted;

        public event GetClientGeofencingRulesCompletedEventHandler GetClientGeofencingRulesCompleted;

        public event CreateGeofencingRuleCompletedEventHandler CreateGeofencingRuleCompleted;

        public event UpdateGeofencingRuleCompletedEventHandler UpdateGeofencingRuleCompleted;

        public event DeleteGeofencingRuleCompletedEventHandler DeleteGeofencingRuleCompleted;

        /// <summary>
        /// Console warnings have only a get event here, with no create, update or delete
        /// counterpart.
        /// </summary>
        public event GetClientConsoleWarningsCompletedEventHandler GetClientConsoleWarningsCompleted;
    }
}

#pragma warning restore 1591
