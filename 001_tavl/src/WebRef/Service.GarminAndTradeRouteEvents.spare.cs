#pragma warning disable 1591

namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event ReadLastServiceStatusCompletedEventHandler ReadLastServiceStatusCompleted {
            // Each event keeps its handlers in its own private delegate field, so a handler added
            // here is invoked only when this operation's field is raised and never for another
            // operation's completion.
            add { chh += value; }
            // Removing a handler that was never added, or passing null, leaves the list unchanged
            // and throws nothing.
            remove { chh -= value; }
        }
        
        /// <remarks/>
        public event InsertServiceStatusCompletedEventHandler InsertServiceStatusCompleted {
            // Adding the same handler twice puts it in the list twice, so it runs twice per
            // completion until it is removed twice.
            add { chi += value; }
            // When a handler occurs more than once, one removal drops only its last occurrence.
            remove { chi -= value; }
        }
        
        /// <remarks/>
        public event ReadServiceStatusTypeListCompletedEventHandler ReadServiceStatusTypeListCompleted {
            // Adding null is a no-op, because combining a delegate with null returns the original
            // list.
            add { chj += value; }
            remove { chj -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminMessagesCompletedEventHandler GetClientGarminMessagesCompleted {
            // The proxy holds a reference to every subscribed handler and its target. A form that
            // subscribes stays reachable as long as this proxy does, unless it unsubscribes.
            add { chk += value; }
            remove { chk -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminMessagesFromIdCompletedEventHandler GetClientGarminMessagesFromIdCompleted {
            add { chl += value; }
            remove { chl -= value; }
        }
        
        /// <remarks/>
        public event SendGarminMessageCompletedEventHandler SendGarminMessageCompleted {
            // Each add or remove builds a new delegate list and stores it back in the field. A
            // copy of the field taken before the change still sees the old set of handlers.
            add { chm += value; }
            remove { chm -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminETACompletedEventHandler GetClientGarminETACompleted {
            add { chn += value; }
            remove { chn -= value; }
        }
        
        /// <remarks/>
        public event SendGarminEtaRequestCompletedEventHandler SendGarminEtaRequestCompleted {
            add { cho += value; }
            remove { cho -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminDestinationsListCompletedEventHandler GetClientGarminDestinationsListCompleted {
            add { chp += value; }
            remove { chp -= value; }
        }
        
        /// <remarks/>
        public event SendGarminDestinationListCompletedEventHandler SendGarminDestinationListCompleted {
            // Handlers run in the order they were added.
            add { chq += value; }
            remove { chq -= value; }
        }
        
        /// <remarks/>
        public event GetClientGarminDestinationsCompletedEventHandler GetClientGarminDestinationsCompleted {
            add { chr += value; }
            remove { chr -= value; }
        }
        
        /// <remarks/>
        public event AddGarminDestinationCompletedEventHandler AddGarminDestinationCompleted {
            add { chs += value; }
            remove { chs -= value; }
        }
        
        /// <remarks/>
        public event DeleteGarminDestinationCompletedEventHandler DeleteGarminDestinationCompleted {
            add { cht += value; }
            remove { cht -= value; }
        }
        
        /// <remarks/>
        public event ChangeGarminDestinationPositionCompletedEventHandler ChangeGarminDestinationPositionCompleted {
            add { chu += value; }
            remove { chu -= value; }
        }
        
        /// <remarks/>
        public event SynchronizGarminDestinationListCompletedEventHandler SynchronizGarminDestinationListCompleted {
            // The accessors add nothing beyond the plain delegate combine and remove, so this
            // event behaves like every other completion event here.
            add { chv += value; }
            remove { chv -= value; }
        }
        
        /// <remarks/>
        public event UpdateGarminDestinationCompletedEventHandler UpdateGarminDestinationCompleted {
            add { chw += value; }
            remove { chw -= value; }
        }
        
        /// <remarks/>
        public event GetAddressFromCoordinatesCompletedEventHandler GetAddressFromCoordinatesCompleted {
            add { chx += value; }
            remove { chx -= value; }
        }
        
        /// <remarks/>
        public event GetPlannedActionsByObjectCompletedEventHandler GetPlannedActionsByObjectCompleted {
            add { chy += value; }
            remove { chy -= value; }
        }
        
        /// <remarks/>
        public event DeletePlannedActionsCompletedEventHandler DeletePlannedActionsCompleted {
            add { chz += value; }
            remove { chz -= value; }
        }
        
        /// <remarks/>
        public event CreatePlannedActionsCompletedEventHandler CreatePlannedActionsCompleted {
            // These planned-action events follow the same add and remove rules as the events
            // above.
            add { cia += value; }
            remove { cia -= value; }
        }
        
        /// <remarks/>
        public event UpdatePlannedActionsCompletedEventHandler UpdatePlannedActionsCompleted {
            add { cib += value; }
            remove { cib -= value; }
        }
        
        /// <remarks/>
        public event RequestAT1000DebugLogCompletedEventHandler RequestAT1000DebugLogCompleted {
            add { cic += value; }
            remove { cic -= value; }
        }
        
        /// <remarks/>
        public event ReadAT1000DebugLogCompletedEventHandler ReadAT1000DebugLogCompleted {
            add { cid += value; }
            remove { cid -= value; }
        }
        
        /// <remarks/>
        public event ReadTradeRouteCompletedEventHandler ReadTradeRouteCompleted {
            // These trade-route events follow the same add and remove rules as the events above.
            add { cie += value; }
            remove { cie -= value; }
        }
        
        /// <remarks/>
        public event UpdateTradeRouteCompletedEventHandler UpdateTradeRouteCompleted {
            add { cif += value; }
            remove { cif -= value; }
        }
        
        /// <remarks/>
        public event InsertTradeRouteCompletedEventHandler InsertTradeRouteCompleted {
            add { cig += value; }
            remove { cig -= value; }
        }
        
        /// <remarks/>
        public event DeleteTradeRouteCompletedEventHandler DeleteTradeRouteCompleted {
            add { cih += value; }
            remove { cih -= value; }
        }
    }
}

#pragma warning restore 1591
