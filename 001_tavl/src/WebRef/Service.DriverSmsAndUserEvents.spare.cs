/*
 * Exposes twenty-eight public events on the partial Service class, which derives from
 * SoapHttpClientProtocol. Each event has explicit add and remove accessors that pass the
 * subscriber's delegate straight to its own delegate field, named after the event with an Event
 * suffix. The events share no state, so subscribing to one has no effect on any other. Warning
 * 1591, the compiler warning for publicly visible members without XML comments, is turned off here
 * and restored after the class, so it covers only these declarations.
 */
#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ReadObjectCustomerRoutesCompletedEventHandler ReadObjectCustomerRoutesCompleted {
            // Adding combines the incoming delegate onto the field's invocation list. If the field
            // is null, the result is just the new delegate, and adding null leaves the field
            // unchanged.
            add { ReadObjectCustomerRoutesCompletedEvent += value; }
            // Removing takes out the last occurrence of a matching delegate. Removing a handler
            // that was never added leaves the list as it was, and removing the only handler sets
            // the field back to null.
            remove { ReadObjectCustomerRoutesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateObjectCustomerRoutesCompletedEventHandler UpdateObjectCustomerRoutesCompleted {
            // Adding the same handler twice puts it on the list twice, so it runs twice each time
            // the field's delegate is invoked; after adding h and then h again, the list holds two
            // entries.
            add { UpdateObjectCustomerRoutesCompletedEvent += value; }
            // Continuing that example, one removal of h leaves one entry, so a subscriber that
            // attached twice must detach twice before it stops being called.
            remove { UpdateObjectCustomerRoutesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetPointsOfInterestCompletedEventHandler GetPointsOfInterestCompleted {
            add { GetPointsOfInterestCompletedEvent += value; }
            remove { GetPointsOfInterestCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreatePointOfInterestCompletedEventHandler CreatePointOfInterestCompleted {
            add { CreatePointOfInterestCompletedEvent += value; }
            remove { CreatePointOfInterestCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdatePointOfInterestCompletedEventHandler UpdatePointOfInterestCompleted {
            add { UpdatePointOfInterestCompletedEvent += value; }
            remove { UpdatePointOfInterestCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientDriversCompletedEventHandler GetClientDriversCompleted {
            // Handlers stay in the order they were added, and that is the order they run in when
            // the field's delegate is invoked.
            add { GetClientDriversCompletedEvent += value; }
            // Delegate lists are immutable, so each removal builds a new list and assigns it to
            // the field; code that copied the field earlier keeps the old list.
            remove { GetClientDriversCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event NewClientDriverCompletedEventHandler NewClientDriverCompleted {
            add { NewClientDriverCompletedEvent += value; }
            remove { NewClientDriverCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateClientDriverCompletedEventHandler UpdateClientDriverCompleted {
            add { UpdateClientDriverCompletedEvent += value; }
            remove { UpdateClientDriverCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteClientDriverCompletedEventHandler DeleteClientDriverCompleted {
            // Matching on removal compares both target and method, so a handler bound to a
            // different object instance is not removed even if it names the same method.
            add { DeleteClientDriverCompletedEvent += value; }
            // A lambda written again at the removal site is a new delegate instance and may not
            // match the one added, so subscribers should keep the delegate they added if they
            // intend to remove it.
            remove { DeleteClientDriverCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateDriverGroupsCompletedEventHandler UpdateDriverGroupsCompleted {
            add { UpdateDriverGroupsCompletedEvent += value; }
            remove { UpdateDriverGroupsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetObjectCommandsCompletedEventHandler GetObjectCommandsCompleted {
            add { GetObjectCommandsCompletedEvent += value; }
            remove { GetObjectCommandsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientSmsMessagesCompletedEventHandler GetClientSmsMessagesCompleted {
            add { GetClientSmsMessagesCompletedEvent += value; }
            remove { GetClientSmsMessagesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientSmsMessagesFromIdCompletedEventHandler GetClientSmsMessagesFromIdCompleted {
            add { GetClientSmsMessagesFromIdCompletedEvent += value; }
            remove { GetClientSmsMessagesFromIdCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendSMS2DriverCompletedEventHandler SendSMS2DriverCompleted {
            add { SendSMS2DriverCompletedEvent += value; }
            remove { SendSMS2DriverCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandCompletedEventHandler SendSMSCommandCompleted {
            // The accessor passes the value through without checks, so validation or filtering of
            // subscribers must happen where this field is read or invoked.
            add { SendSMSCommandCompletedEvent += value; }
            remove { SendSMSCommandCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandToSpecifiedSimCardCompletedEventHandler SendSMSCommandToSpecifiedSimCardCompleted {
            // The value here is typed by this event's own handler type, so the field it is
            // combined into must accept that delegate type for the += to compile.
            add { SendSMSCommandToSpecifiedSimCardCompletedEvent += value; }
            remove { SendSMSCommandToSpecifiedSimCardCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetSimCardInfoCompletedEventHandler GetSimCardInfoCompleted {
            add { GetSimCardInfoCompletedEvent += value; }
            remove { GetSimCardInfoCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendSMSCommandArrayCompletedEventHandler SendSMSCommandArrayCompleted {
            add { SendSMSCommandArrayCompletedEvent += value; }
            remove { SendSMSCommandArrayCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendInitSmsCompletedEventHandler SendInitSmsCompleted {
            add { SendInitSmsCompletedEvent += value; }
            remove { SendInitSmsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetAvailablePinsCompletedEventHandler GetAvailablePinsCompleted {
            add { GetAvailablePinsCompletedEvent += value; }
            remove { GetAvailablePinsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetUsersCompletedEventHandler GetUsersCompleted {
            add { GetUsersCompletedEvent += value; }
            remove { GetUsersCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetUserCompletedEventHandler GetUserCompleted {
            add { GetUserCompletedEvent += value; }
            remove { GetUserCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InsertUserCompletedEventHandler InsertUserCompleted {
            // As with every other event here, subscribing only stores the delegate; adding a
            // handler starts no work by itself.
            add { InsertUserCompletedEvent += value; }
            remove { InsertUserCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateUserCompletedEventHandler UpdateUserCompleted {
            add { UpdateUserCompletedEvent += value; }
            remove { UpdateUserCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteUserCompletedEventHandler DeleteUserCompleted {
            add { DeleteUserCompletedEvent += value; }
            remove { DeleteUserCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateUserGroupsCompletedEventHandler UpdateUserGroupsCompleted {
            add { UpdateUserGroupsCompletedEvent += value; }
            remove { UpdateUserGroupsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted {
            add { GetUserFeaturesCompletedEvent += value; }
            remove { GetUserFeaturesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted {
            // This accessor follows the same pattern as the rest: whatever delegate the caller
            // passes, including null, goes directly into the field with +=.
            add { EnableUserFeatureCompletedEvent += value; }
            // Removal mirrors the adds above. Once the last handler is gone the field returns to
            // null, so code that invokes it must allow for having no subscribers.
            remove { EnableUserFeatureCompletedEvent -= value; }
        }
    }
}

#pragma warning restore 1591
