/*
 * Declares the completion events of the Service SOAP client for the login, group, client, object
 * event, message, track, session and geofencing calls. Each event forwards add and remove to a
 * delegate field with the same name plus an Event suffix, so every event keeps its own list of
 * handlers. The accessors make no checks of their own. Null, duplicate and absent handlers get
 * exactly what Delegate.Combine and Delegate.Remove do with them.
 */
namespace Telleza.Reporting.Reports.WebService {
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The += on a delegate field builds a new invocation list with value appended and stores
        /// it in the field. The same handler added twice is called twice, and adding null leaves
        /// the list as it was.
        /// </summary>
        public event RemoveLoginObjectCompletedEventHandler RemoveLoginObjectCompleted {
            add { RemoveLoginObjectCompletedEvent += value; }
            // The -= takes out only the last occurrence of value. Removing a handler that was
            // never added leaves the field unchanged, and removing the only handler leaves the
            // field null.
            remove { RemoveLoginObjectCompletedEvent -= value; }
        }
        
        public event LoginContainsObjectCompletedEventHandler LoginContainsObjectCompleted {
            add { LoginContainsObjectCompletedEvent += value; }
            remove { LoginContainsObjectCompletedEvent -= value; }
        }
        
        public event GetObjectIButtonDataCompletedEventHandler GetObjectIButtonDataCompleted {
            add { GetObjectIButtonDataCompletedEvent += value; }
            remove { GetObjectIButtonDataCompletedEvent -= value; }
        }
        
        public event InsertGroupCompletedEventHandler InsertGroupCompleted {
            add { InsertGroupCompletedEvent += value; }
            remove { InsertGroupCompletedEvent -= value; }
        }
        
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted {
            add { UpdateGroupCompletedEvent += value; }
            remove { UpdateGroupCompletedEvent -= value; }
        }
        
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted {
            add { DeleteGroupCompletedEvent += value; }
            remove { DeleteGroupCompletedEvent -= value; }
        }
        
        public event GetClientGroupListCompletedEventHandler GetClientGroupListCompleted {
            add { GetClientGroupListCompletedEvent += value; }
            remove { GetClientGroupListCompletedEvent -= value; }
        }
        
        /// <summary>
        /// GetObjectEventsCompleted and GetClientEventsCompleted write to different fields, so
        /// subscribing to one does not subscribe to the other.
        /// </summary>
        public event GetObjectEventsCompletedEventHandler GetObjectEventsCompleted {
            add { GetObjectEventsCompletedEvent += value; }
            remove { GetObjectEventsCompletedEvent -= value; }
        }
        
        public event GetClientEventsCompletedEventHandler GetClientEventsCompleted {
            add { GetClientEventsCompletedEvent += value; }
            remove { GetClientEventsCompletedEvent -= value; }
        }
        
        public event ReadClientEventLastIdCompletedEventHandler ReadClientEventLastIdCompleted {
            add { ReadClientEventLastIdCompletedEvent += value; }
            remove { ReadClientEventLastIdCompletedEvent -= value; }
        }
        
        public event ReadClientEventsNewCompletedEventHandler ReadClientEventsNewCompleted {
            add { ReadClientEventsNewCompletedEvent += value; }
            remove { ReadClientEventsNewCompletedEvent -= value; }
        }
        
        public event GetObjectMessagesCompletedEventHandler GetObjectMessagesCompleted {
            add { GetObjectMessagesCompletedEvent += value; }
            remove { GetObjectMessagesCompletedEvent -= value; }
        }
        
        public event GetObjectTrackCompletedEventHandler GetObjectTrackCompleted {
            add { GetObjectTrackCompletedEvent += value; }
            remove { GetObjectTrackCompletedEvent -= value; }
        }
        
        /// <summary>
        /// GetClientLastMsgCompleted, GetClientLastMsgByDSNameCompleted and
        /// GetClientLastMsgByFilterCompleted each have their own field. Removing a handler from one
        /// leaves it subscribed on the others.
        /// </summary>
        public event GetClientLastMsgCompletedEventHandler GetClientLastMsgCompleted {
            add { GetClientLastMsgCompletedEvent += value; }
            remove { GetClientLastMsgCompletedEvent -= value; }
        }
        
        public event GetClientLastMsgByDSNameCompletedEventHandler GetClientLastMsgByDSNameCompleted {
            add { GetClientLastMsgByDSNameCompletedEvent += value; }
            remove { GetClientLastMsgByDSNameCompletedEvent -= value; }
        }
        
        public event GetClientLastMsgByFilterCompletedEventHandler GetClientLastMsgByFilterCompleted {
            add { GetClientLastMsgByFilterCompletedEvent += value; }
            remove { GetClientLastMsgByFilterCompletedEvent -= value; }
        }
        
        public event GetClientListCompletedEventHandler GetClientListCompleted {
            add { GetClientListCompletedEvent += value; }
            remove { GetClientListCompletedEvent -= value; }
        }
        
        public event GetClientCompletedEventHandler GetClientCompleted {
            add { GetClientCompletedEvent += value; }
            remove { GetClientCompletedEvent -= value; }
        }
        
        public event GetClientIdCompletedEventHandler GetClientIdCompleted {
            add { GetClientIdCompletedEvent += value; }
            remove { GetClientIdCompletedEvent -= value; }
        }
        
        /// <summary>
        /// EnterCompleted and EndLoginSessionCompleted are independent. Removing handlers from one
        /// leaves the other's handlers in place.
        /// </summary>
        public event EnterCompletedEventHandler EnterCompleted {
            add { EnterCompletedEvent += value; }
            remove { EnterCompletedEvent -= value; }
        }
        
        public event EndLoginSessionCompletedEventHandler EndLoginSessionCompleted {
            add { EndLoginSessionCompletedEvent += value; }
            remove { EndLoginSessionCompletedEvent -= value; }
        }
        
        public event PingCompletedEventHandler PingCompleted {
            add { PingCompletedEvent += value; }
            remove { PingCompletedEvent -= value; }
        }
        
        public event ReadClientStaticCompletedEventHandler ReadClientStaticCompleted {
            add { ReadClientStaticCompletedEvent += value; }
            remove { ReadClientStaticCompletedEvent -= value; }
        }
        
        /// <summary>
        /// GetObjectGeofencingCompleted and GetObjectGeofencing2Completed, like the Set pair below
        /// them, are distinct events over distinct fields.
        /// </summary>
        public event GetObjectGeofencingCompletedEventHandler GetObjectGeofencingCompleted {
            add { GetObjectGeofencingCompletedEvent += value; }
            remove { GetObjectGeofencingCompletedEvent -= value; }
        }
        
        public event GetObjectGeofencing2CompletedEventHandler GetObjectGeofencing2Completed {
            add { GetObjectGeofencing2CompletedEvent += value; }
            remove { GetObjectGeofencing2CompletedEvent -= value; }
        }
        
        public event SetObjectGeofencingCompletedEventHandler SetObjectGeofencingCompleted {
            add { SetObjectGeofencingCompletedEvent += value; }
            remove { SetObjectGeofencingCompletedEvent -= value; }
        }
        
        public event SetObjectGeofencing2CompletedEventHandler SetObjectGeofencing2Completed {
            add { SetObjectGeofencing2CompletedEvent += value; }
            remove { SetObjectGeofencing2CompletedEvent -= value; }
        }
        
        /// <summary>
        /// GetClientLastRequestCompleted and GetClientLastRequestByObjCompleted also keep separate
        /// lists. Within each list, handlers stay in the order of their += calls.
        /// </summary>
        public event GetClientLastRequestCompletedEventHandler GetClientLastRequestCompleted {
            add { GetClientLastRequestCompletedEvent += value; }
            remove { GetClientLastRequestCompletedEvent -= value; }
        }
        
        public event GetClientLastRequestByObjCompletedEventHandler GetClientLastRequestByObjCompleted {
            add { GetClientLastRequestByObjCompletedEvent += value; }
            remove { GetClientLastRequestByObjCompletedEvent -= value; }
        }
    }
}
