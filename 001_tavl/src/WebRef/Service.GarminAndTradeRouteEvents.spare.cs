#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ReadLastServiceStatusCompletedEventHandler ReadLastServiceStatusCompleted {
            // Adding combines the handler onto the end of the invocation list, so handlers run in
            // subscription order. Adding null leaves the list unchanged, and adding a handler to a
            // member that is still null gives a delegate holding just that handler.
            add { ReadLastServiceStatusCompletedEvent += value; }
            // Removing takes out only the last matching occurrence of the handler. If the handler
            // was never added, nothing changes. Removing the only handler sets the member back to
            // null, which any code that invokes it has to allow for.
            remove { ReadLastServiceStatusCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InsertServiceStatusCompletedEventHandler InsertServiceStatusCompleted {
            // Delegates are immutable, so each add or remove builds a new delegate and reassigns
            // the member. Code already invoking an earlier copy still calls the old list.
            add { InsertServiceStatusCompletedEvent += value; }
            remove { InsertServiceStatusCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ReadServiceStatusTypeListCompletedEventHandler ReadServiceStatusTypeListCompleted {
            // Each accessor pair writes only its own backing delegate, so subscribing to this
            // event never touches the handlers of the other status events.
            add { ReadServiceStatusTypeListCompletedEvent += value; }
            remove { ReadServiceStatusTypeListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminMessagesCompletedEventHandler GetClientGarminMessagesCompleted {
            // Duplicate subscriptions are not filtered: after two adds of the same handler it runs
            // twice per invocation, and it needs two removes before it stops being called.
            add { GetClientGarminMessagesCompletedEvent += value; }
            remove { GetClientGarminMessagesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminMessagesFromIdCompletedEventHandler GetClientGarminMessagesFromIdCompleted {
            // Removal matches on both target object and method. A fresh lambda with the same body
            // does not remove a handler added earlier, so keep the original delegate instance in
            // order to unsubscribe.
            add { GetClientGarminMessagesFromIdCompletedEvent += value; }
            remove { GetClientGarminMessagesFromIdCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendGarminMessageCompletedEventHandler SendGarminMessageCompleted {
            add { SendGarminMessageCompletedEvent += value; }
            remove { SendGarminMessageCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminETACompletedEventHandler GetClientGarminETACompleted {
            // If one handler throws while the combined delegate is invoked, the handlers later in
            // the list do not run for that call.
            add { GetClientGarminETACompletedEvent += value; }
            remove { GetClientGarminETACompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendGarminEtaRequestCompletedEventHandler SendGarminEtaRequestCompleted {
            add { SendGarminEtaRequestCompletedEvent += value; }
            remove { SendGarminEtaRequestCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminDestinationsListCompletedEventHandler GetClientGarminDestinationsListCompleted {
            add { GetClientGarminDestinationsListCompletedEvent += value; }
            remove { GetClientGarminDestinationsListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SendGarminDestinationListCompletedEventHandler SendGarminDestinationListCompleted {
            add { SendGarminDestinationListCompletedEvent += value; }
            remove { SendGarminDestinationListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminDestinationsCompletedEventHandler GetClientGarminDestinationsCompleted {
            add { GetClientGarminDestinationsCompletedEvent += value; }
            remove { GetClientGarminDestinationsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event AddGarminDestinationCompletedEventHandler AddGarminDestinationCompleted {
            // A handler built from an instance method keeps its target object reachable for as
            // long as this Service instance holds the delegate. Removing handlers that are no
            // longer needed releases those objects.
            add { AddGarminDestinationCompletedEvent += value; }
            remove { AddGarminDestinationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteGarminDestinationCompletedEventHandler DeleteGarminDestinationCompleted {
            add { DeleteGarminDestinationCompletedEvent += value; }
            remove { DeleteGarminDestinationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ChangeGarminDestinationPositionCompletedEventHandler ChangeGarminDestinationPositionCompleted {
            add { ChangeGarminDestinationPositionCompletedEvent += value; }
            remove { ChangeGarminDestinationPositionCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event SynchronizGarminDestinationListCompletedEventHandler SynchronizGarminDestinationListCompleted {
            // The event name and its backing delegate name follow the same pairing as the others,
            // so renaming one side alone breaks only this pair.
            add { SynchronizGarminDestinationListCompletedEvent += value; }
            remove { SynchronizGarminDestinationListCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateGarminDestinationCompletedEventHandler UpdateGarminDestinationCompleted {
            add { UpdateGarminDestinationCompletedEvent += value; }
            remove { UpdateGarminDestinationCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetAddressFromCoordinatesCompletedEventHandler GetAddressFromCoordinatesCompleted {
            add { GetAddressFromCoordinatesCompletedEvent += value; }
            remove { GetAddressFromCoordinatesCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event GetPlannedActionsByObjectCompletedEventHandler GetPlannedActionsByObjectCompleted {
            add { GetPlannedActionsByObjectCompletedEvent += value; }
            remove { GetPlannedActionsByObjectCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeletePlannedActionsCompletedEventHandler DeletePlannedActionsCompleted {
            add { DeletePlannedActionsCompletedEvent += value; }
            remove { DeletePlannedActionsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event CreatePlannedActionsCompletedEventHandler CreatePlannedActionsCompleted {
            // Subscribing here and subscribing to the update or delete planned-action events are
            // separate lists. A handler that should see all three has to be added to each.
            add { CreatePlannedActionsCompletedEvent += value; }
            remove { CreatePlannedActionsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdatePlannedActionsCompletedEventHandler UpdatePlannedActionsCompleted {
            add { UpdatePlannedActionsCompletedEvent += value; }
            remove { UpdatePlannedActionsCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event RequestAT1000DebugLogCompletedEventHandler RequestAT1000DebugLogCompleted {
            add { RequestAT1000DebugLogCompletedEvent += value; }
            remove { RequestAT1000DebugLogCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ReadAT1000DebugLogCompletedEventHandler ReadAT1000DebugLogCompleted {
            add { ReadAT1000DebugLogCompletedEvent += value; }
            remove { ReadAT1000DebugLogCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event ReadTradeRouteCompletedEventHandler ReadTradeRouteCompleted {
            add { ReadTradeRouteCompletedEvent += value; }
            remove { ReadTradeRouteCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event UpdateTradeRouteCompletedEventHandler UpdateTradeRouteCompleted {
            add { UpdateTradeRouteCompletedEvent += value; }
            remove { UpdateTradeRouteCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event InsertTradeRouteCompletedEventHandler InsertTradeRouteCompleted {
            add { InsertTradeRouteCompletedEvent += value; }
            remove { InsertTradeRouteCompletedEvent -= value; }
        }
        
        /// <remarks/>
        public event DeleteTradeRouteCompletedEventHandler DeleteTradeRouteCompleted {
            // The accessors neither return a value nor call any handler themselves. Handlers run
            // only when other code in this class invokes the backing delegate.
            add { DeleteTradeRouteCompletedEvent += value; }
            remove { DeleteTradeRouteCompletedEvent -= value; }
        }
    }
}

#pragma warning restore 1591
