#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ReadObjectCustomerRoutesCompletedEventHandler ReadObjectCustomerRoutesCompleted {
            // The accessors store handlers in a field of their own, so each completion event keeps
            // its own invocation list. Handlers added here are not affected when another event's
            // handlers change.
            add { cjj += value; }
            // Removing a handler that was never added leaves the list unchanged and does not
            // throw. Removing the last handler sets the field back to null, so whatever raises the
            // event must check for null.
            remove { cjj -= value; }
        }
        
        /// <remarks/>
        public event UpdateObjectCustomerRoutesCompletedEventHandler UpdateObjectCustomerRoutesCompleted {
            // Adding the same handler twice puts two entries in the list, and the handler then
            // runs twice for one completion. Each removal takes out only the last matching entry.
            add { cjk += value; }
            remove { cjk -= value; }
        }
        
        /// <remarks/>
        public event GetPointsOfInterestCompletedEventHandler GetPointsOfInterestCompleted {
            // Adding a null handler leaves the list as it was, because combining a delegate with
            // null returns the original delegate.
            add { cjl += value; }
            remove { cjl -= value; }
        }
        
        /// <remarks/>
        public event CreatePointOfInterestCompletedEventHandler CreatePointOfInterestCompleted {
            add { cjm += value; }
            remove { cjm -= value; }
        }
        
        /// <remarks/>
        public event UpdatePointOfInterestCompletedEventHandler UpdatePointOfInterestCompleted {
            add { cjn += value; }
            remove { cjn -= value; }
        }
        
        /// <remarks/>
        public event GetClientDriversCompletedEventHandler GetClientDriversCompleted {
            // Each pair of accessors must use the same field in add and remove. Otherwise a
            // caller's unsubscribe would not detach the handler, and the handler would keep
            // running.
            add { cjo += value; }
            remove { cjo -= value; }
        }
        
        /// <remarks/>
        public event NewClientDriverCompletedEventHandler NewClientDriverCompleted {
            add { cjp += value; }
            remove { cjp -= value; }
        }
        
        /// <remarks/>
        public event UpdateClientDriverCompletedEventHandler UpdateClientDriverCompleted {
            add { cjq += value; }
            remove { cjq -= value; }
        }
        
        /// <remarks/>
        public event DeleteClientDriverCompletedEventHandler DeleteClientDriverCompleted {
            add { cjr += value; }
            remove { cjr -= value; }
        }
        
        /// <remarks/>
        public event UpdateDriverGroupsCompletedEventHandler UpdateDriverGroupsCompleted {
            add { cjs += value; }
            remove { cjs -= value; }
        }
        
        /// <remarks/>
        public event GetObjectCommandsCompletedEventHandler GetObjectCommandsCompleted {
            add { cjt += value; }
            remove { cjt -= value; }
        }
        
        /// <remarks/>
        public event GetClientSmsMessagesCompletedEventHandler GetClientSmsMessagesCompleted {
            // This event and the FromId event below keep separate lists. A handler added to one is
            // not called when the other call completes.
            add { cju += value; }
            remove { cju -= value; }
        }
        
        /// <remarks/>
        public event GetClientSmsMessagesFromIdCompletedEventHandler GetClientSmsMessagesFromIdCompleted {
            add { cjv += value; }
            remove { cjv -= value; }
        }
        
        /// <remarks/>
        public event SendSMS2DriverCompletedEventHandler SendSMS2DriverCompleted {
            // The three SMS command events that follow each have their own field, so a handler
            // runs only for the call it was attached to.
            add { cjw += value; }
            remove { cjw -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandCompletedEventHandler SendSMSCommandCompleted {
            add { cjx += value; }
            remove { cjx -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandToSpecifiedSimCardCompletedEventHandler SendSMSCommandToSpecifiedSimCardCompleted {
            add { cjy += value; }
            remove { cjy -= value; }
        }
        
        /// <remarks/>
        public event GetSimCardInfoCompletedEventHandler GetSimCardInfoCompleted {
            add { cjz += value; }
            remove { cjz -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandArrayCompletedEventHandler SendSMSCommandArrayCompleted {
            add { cka += value; }
            remove { cka -= value; }
        }
        
        /// <remarks/>
        public event SendInitSmsCompletedEventHandler SendInitSmsCompleted {
            add { ckb += value; }
            remove { ckb -= value; }
        }
        
        /// <remarks/>
        public event GetAvailablePinsCompletedEventHandler GetAvailablePinsCompleted {
            add { ckc += value; }
            remove { ckc -= value; }
        }
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted {
            // This event and the single-user event below use different fields. Subscribe to each
            // one separately if both results are needed.
            add { ckd += value; }
            remove { ckd -= value; }
        }
        
        /// <remarks/>
        public event GetUserCompletedEventHandler GetUserCompleted {
            add { cke += value; }
            remove { cke -= value; }
        }
        
        /// <remarks/>
        public event InsertUserCompletedEventHandler InsertUserCompleted {
            add { ckf += value; }
            remove { ckf -= value; }
        }
        
        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted {
            add { ckg += value; }
            remove { ckg -= value; }
        }
        
        /// <remarks/>
        public event DeleteUserCompletedEventHandler DeleteUserCompleted {
            add { ckh += value; }
            remove { ckh -= value; }
        }
        
        /// <remarks/>
        public event UpdateUserGroupsCompletedEventHandler UpdateUserGroupsCompleted {
            add { cki += value; }
            remove { cki -= value; }
        }
        
        /// <remarks/>
        public event GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted {
            add { ckj += value; }
            remove { ckj -= value; }
        }
        
        /// <remarks/>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted {
            add { ckk += value; }
            remove { ckk -= value; }
        }
    }
}

#pragma warning restore 1591
