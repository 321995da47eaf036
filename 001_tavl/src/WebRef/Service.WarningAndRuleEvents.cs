#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each field below backs the public event with the same name minus the Event suffix. It
        /// starts null and stays null until a handler is added, and invoking a null delegate throws
        /// NullReferenceException, so any code that calls one of these fields has to check it for
        /// null first.
        /// </summary>
        private UpdateWarningRecipientCompletedEventHandler UpdateWarningRecipientCompletedEvent;
        
        private DeleteWarningRecipientCompletedEventHandler DeleteWarningRecipientCompletedEvent;
        
        private GetClientWarningPoliciesCompletedEventHandler GetClientWarningPoliciesCompletedEvent;
        
        private CreateWarningPolicyCompletedEventHandler CreateWarningPolicyCompletedEvent;
        
        private UpdateWarningPolicyCompletedEventHandler UpdateWarningPolicyCompletedEvent;
        
        private DeleteWarningPolicyCompletedEventHandler DeleteWarningPolicyCompletedEvent;
        
        /// <summary>
        /// The fields come in groups, one for each kind of item, and every field has its own
        /// delegate type. A handler method therefore has to match that event's own signature, and
        /// one written for a policy event will not compile against a geofencing event.
        /// </summary>
        private GetClientGeofencingRulesCompletedEventHandler GetClientGeofencingRulesCompletedEvent;
        
        private CreateGeofencingRuleCompletedEventHandler CreateGeofencingRuleCompletedEvent;
        
        private UpdateGeofencingRuleCompletedEventHandler UpdateGeofencingRuleCompletedEvent;
        
        private DeleteGeofencingRuleCompletedEventHandler DeleteGeofencingRuleCompletedEvent;
        
        private GetClientAlarmRulesCompletedEventHandler GetClientAlarmRulesCompletedEvent;
        
        private CreateAlarmRuleCompletedEventHandler CreateAlarmRuleCompletedEvent;
        
        private UpdateAlarmRuleCompletedEventHandler UpdateAlarmRuleCompletedEvent;
        
        private DeleteAlarmRuleCompletedEventHandler DeleteAlarmRuleCompletedEvent;
        
        private GetClientConsoleWarningsCompletedEventHandler GetClientConsoleWarningsCompletedEvent;
        
        private GetConsoleWarningsByDateCompletedEventHandler GetConsoleWarningsByDateCompletedEvent;
        
        private ConfirmConsoleWarningCompletedEventHandler ConfirmConsoleWarningCompletedEvent;
        
        private GetConsoleWarningDetailsCompletedEventHandler GetConsoleWarningDetailsCompletedEvent;
        
        private GetWarningConfigurationCompletedEventHandler GetWarningConfigurationCompletedEvent;
        
        private UpdateWarningConfigurationCompletedEventHandler UpdateWarningConfigurationCompletedEvent;
        
        private GetSmsTemplatesCompletedEventHandler GetSmsTemplatesCompletedEvent;
        
        private CreateSmsTemplateCompletedEventHandler CreateSmsTemplateCompletedEvent;
        
        private UpdateSmsTemplateCompletedEventHandler UpdateSmsTemplateCompletedEvent;
        
        private DeleteSmsTemplateCompletedEventHandler DeleteSmsTemplateCompletedEvent;
        
        private GetWorkingTimeCompletedEventHandler GetWorkingTimeCompletedEvent;
        
        private UpdateWorkingTimeCompletedEventHandler UpdateWorkingTimeCompletedEvent;
        
        /// <remarks/>
        public event UpdateWarningRecipientCompletedEventHandler UpdateWarningRecipientCompleted {
            // The += here builds a new multicast delegate with Delegate.Combine and stores it back
            // in the field. Adding the same handler twice puts it in the list twice: after two
            // adds of one method, a single invocation of the field calls that method twice.
            add { this.UpdateWarningRecipientCompletedEvent += value; }
            // The -= removes only the last occurrence of the handler. Removing a handler that was
            // never added leaves the field unchanged, and removing the only handler sets the field
            // back to null.
            remove { this.UpdateWarningRecipientCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteWarningRecipientCompletedEventHandler DeleteWarningRecipientCompleted {
            add { this.DeleteWarningRecipientCompletedEvent += value; }
            remove { this.DeleteWarningRecipientCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientWarningPoliciesCompletedEventHandler GetClientWarningPoliciesCompleted {
            // Subscriptions persist across calls. A caller that attaches a handler here every time
            // before it asks for policies, and never removes it, adds one more copy to the list on
            // each call.
            add { this.GetClientWarningPoliciesCompletedEvent += value; }
            remove { this.GetClientWarningPoliciesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreateWarningPolicyCompletedEventHandler CreateWarningPolicyCompleted {
            add { this.CreateWarningPolicyCompletedEvent += value; }
            remove { this.CreateWarningPolicyCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateWarningPolicyCompletedEventHandler UpdateWarningPolicyCompleted {
            add { this.UpdateWarningPolicyCompletedEvent += value; }
            remove { this.UpdateWarningPolicyCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteWarningPolicyCompletedEventHandler DeleteWarningPolicyCompleted {
            add { this.DeleteWarningPolicyCompletedEvent += value; }
            remove { this.DeleteWarningPolicyCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGeofencingRulesCompletedEventHandler GetClientGeofencingRulesCompleted {
            add { this.GetClientGeofencingRulesCompletedEvent += value; }
            remove { this.GetClientGeofencingRulesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreateGeofencingRuleCompletedEventHandler CreateGeofencingRuleCompleted {
            // Create, update and delete each have their own field, so a handler added here is not
            // in the update or delete list. Code that wants to react to all three has to subscribe
            // to all three events.
            add { this.CreateGeofencingRuleCompletedEvent += value; }
            remove { this.CreateGeofencingRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateGeofencingRuleCompletedEventHandler UpdateGeofencingRuleCompleted {
            add { this.UpdateGeofencingRuleCompletedEvent += value; }
            remove { this.UpdateGeofencingRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteGeofencingRuleCompletedEventHandler DeleteGeofencingRuleCompleted {
            add { this.DeleteGeofencingRuleCompletedEvent += value; }
            remove { this.DeleteGeofencingRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientAlarmRulesCompletedEventHandler GetClientAlarmRulesCompleted {
            add { this.GetClientAlarmRulesCompletedEvent += value; }
            remove { this.GetClientAlarmRulesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreateAlarmRuleCompletedEventHandler CreateAlarmRuleCompleted {
            add { this.CreateAlarmRuleCompletedEvent += value; }
            remove { this.CreateAlarmRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateAlarmRuleCompletedEventHandler UpdateAlarmRuleCompleted {
            add { this.UpdateAlarmRuleCompletedEvent += value; }
            remove { this.UpdateAlarmRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteAlarmRuleCompletedEventHandler DeleteAlarmRuleCompleted {
            add { this.DeleteAlarmRuleCompletedEvent += value; }
            remove { this.DeleteAlarmRuleCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientConsoleWarningsCompletedEventHandler GetClientConsoleWarningsCompleted {
            // This field and the by-date field below are separate, so a handler added for one
            // console-warning read is never called through the other field.
            add { this.GetClientConsoleWarningsCompletedEvent += value; }
            remove { this.GetClientConsoleWarningsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetConsoleWarningsByDateCompletedEventHandler GetConsoleWarningsByDateCompleted {
            add { this.GetConsoleWarningsByDateCompletedEvent += value; }
            remove { this.GetConsoleWarningsByDateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ConfirmConsoleWarningCompletedEventHandler ConfirmConsoleWarningCompleted {
            // Confirming a warning has its own field apart from the two read fields above, so a
            // view that refreshes after a confirm needs a handler on this event as well.
            add { this.ConfirmConsoleWarningCompletedEvent += value; }
            remove { this.ConfirmConsoleWarningCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetConsoleWarningDetailsCompletedEventHandler GetConsoleWarningDetailsCompleted {
            add { this.GetConsoleWarningDetailsCompletedEvent += value; }
            remove { this.GetConsoleWarningDetailsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetWarningConfigurationCompletedEventHandler GetWarningConfigurationCompleted {
            // The get and update configuration events keep separate lists, and the same holds for
            // every get and update pair in this class. A handler added to one is not affected when
            // a handler is removed from the other.
            add { this.GetWarningConfigurationCompletedEvent += value; }
            remove { this.GetWarningConfigurationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateWarningConfigurationCompletedEventHandler UpdateWarningConfigurationCompleted {
            add { this.UpdateWarningConfigurationCompletedEvent += value; }
            remove { this.UpdateWarningConfigurationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetSmsTemplatesCompletedEventHandler GetSmsTemplatesCompleted {
            // The four SMS-template events follow the same one-field-per-operation rule: adding or
            // removing a handler on one template event never changes the other three lists.
            add { this.GetSmsTemplatesCompletedEvent += value; }
            remove { this.GetSmsTemplatesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreateSmsTemplateCompletedEventHandler CreateSmsTemplateCompleted {
            add { this.CreateSmsTemplateCompletedEvent += value; }
            remove { this.CreateSmsTemplateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateSmsTemplateCompletedEventHandler UpdateSmsTemplateCompleted {
            add { this.UpdateSmsTemplateCompletedEvent += value; }
            remove { this.UpdateSmsTemplateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteSmsTemplateCompletedEventHandler DeleteSmsTemplateCompleted {
            add { this.DeleteSmsTemplateCompletedEvent += value; }
            remove { this.DeleteSmsTemplateCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetWorkingTimeCompletedEventHandler GetWorkingTimeCompleted {
            // Get and update working time keep separate lists. Code that needs only one
            // notification should remove its handler afterwards, or the handler stays attached for
            // later calls.
            add { this.GetWorkingTimeCompletedEvent += value; }
            remove { this.GetWorkingTimeCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateWorkingTimeCompletedEventHandler UpdateWorkingTimeCompleted {
            add { this.UpdateWorkingTimeCompletedEvent += value; }
            // This is the last accessor in the class. The removal behaves like every -= above it,
            // so the field ends up null once its final handler is removed.
            remove { this.UpdateWorkingTimeCompletedEvent -= value; }
        }
    }
}

#pragma warning restore 1591
