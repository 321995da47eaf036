namespace Telleza.Reporting.Reports.WebService {
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public event RemoveLoginObjectCompletedEventHandler RemoveLoginObjectCompleted {
            add { bp += value; }
            remove { bp -= value; }
        }
        
        public event LoginContainsObjectCompletedEventHandler LoginContainsObjectCompleted {
            add { bq += value; }
            remove { bq -= value; }
        }
        
        public event GetObjectIButtonDataCompletedEventHandler GetObjectIButtonDataCompleted {
            add { br += value; }
            remove { br -= value; }
        }
        
        public event InsertGroupCompletedEventHandler InsertGroupCompleted {
            add { bs += value; }
            remove { bs -= value; }
        }
        
        public event UpdateGroupCompletedEventHandler UpdateGroupCompleted {
            add { bt += value; }
            remove { bt -= value; }
        }
        
        public event DeleteGroupCompletedEventHandler DeleteGroupCompleted {
            add { bu += value; }
            remove { bu -= value; }
        }
        
        public event GetClientGroupListCompletedEventHandler GetClientGroupListCompleted {
            add { bv += value; }
            remove { bv -= value; }
        }
        
        public event GetObjectEventsCompletedEventHandler GetObjectEventsCompleted {
            add { bw += value; }
            remove { bw -= value; }
        }
        
        public event GetClientEventsCompletedEventHandler GetClientEventsCompleted {
            add { bx += value; }
            remove { bx -= value; }
        }
        
        public event ReadClientEventLastIdCompletedEventHandler ReadClientEventLastIdCompleted {
            add { bz += value; }
            remove { bz -= value; }
        }
        
        public event ReadClientEventsNewCompletedEventHandler ReadClientEventsNewCompleted {
            add { ca += value; }
            remove { ca -= value; }
        }
        
        public event GetObjectMessagesCompletedEventHandler GetObjectMessagesCompleted {
            add { cb += value; }
            remove { cb -= value; }
        }
        
        public event GetObjectTrackCompletedEventHandler GetObjectTrackCompleted {
            add { cc += value; }
            remove { cc -= value; }
        }
        
        public event GetClientLastMsgCompletedEventHandler GetClientLastMsgCompleted {
            add { cd += value; }
            remove { cd -= value; }
        }
        
        public event GetClientLastMsgByDSNameCompletedEventHandler GetClientLastMsgByDSNameCompleted {
            add { ce += value; }
            remove { ce -= value; }
        }
        
        public event GetClientLastMsgByFilterCompletedEventHandler GetClientLastMsgByFilterCompleted {
            add { cf += value; }
            remove { cf -= value; }
        }
        
        public event GetClientListCompletedEventHandler GetClientListCompleted {
            add { cg += value; }
            remove { cg -= value; }
        }
        
        public event GetClientCompletedEventHandler GetClientCompleted {
            add { ch += value; }
            remove { ch -= value; }
        }
        
        public event GetClientIdCompletedEventHandler GetClientIdCompleted {
            add { ci += value; }
            remove { ci -= value; }
        }
        
        public event EnterCompletedEventHandler EnterCompleted {
            add { cj += value; }
            remove { cj -= value; }
        }
        
        public event EndLoginSessionCompletedEventHandler EndLoginSessionCompleted {
            add { ck += value; }
            remove { ck -= value; }
        }
        
        public event PingCompletedEventHandler PingCompleted {
            add { cl += value; }
            remove { cl -= value; }
        }
        
        public event ReadClientStaticCompletedEventHandler ReadClientStaticCompleted {
            add { cm += value; }
            remove { cm -= value; }
        }
        
        public event GetObjectGeofencingCompletedEventHandler GetObjectGeofencingCompleted {
            add { cn += value; }
            remove { cn -= value; }
        }
        
        public event GetObjectGeofencing2CompletedEventHandler GetObjectGeofencing2Completed {
            add { co += value; }
            remove { co -= value; }
        }
        
        public event SetObjectGeofencingCompletedEventHandler SetObjectGeofencingCompleted {
            add { cp += value; }
            remove { cp -= value; }
        }
        
        public event SetObjectGeofencing2CompletedEventHandler SetObjectGeofencing2Completed {
            add { cq += value; }
            remove { cq -= value; }
        }
        
        public event GetClientLastRequestCompletedEventHandler GetClientLastRequestCompleted {
            add { cr += value; }
            remove { cr -= value; }
        }
        
        public event GetClientLastRequestByObjCompletedEventHandler GetClientLastRequestByObjCompleted {
            add { cs += value; }
            remove { cs -= value; }
        }
    }
}
