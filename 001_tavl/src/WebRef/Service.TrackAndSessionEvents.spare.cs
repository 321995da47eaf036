/*
 * Declares the completion events of the Service web service client, with explicit add and remove
 * accessors that keep each event's handlers in its own delegate field of the partial class. Adding
 * a handler runs System.Delegate.Combine on the field's current value and writes the result back.
 * Removing one runs System.Delegate.Remove the same way. So a field is null while no handler is
 * attached and becomes null again when its last handler is removed. Because no two events share a
 * field, subscribing to one completion never attaches a handler to another, and the accessors need
 * no particular order of calls.
 */
namespace tavl.WebRef {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Handlers for GetObjectMessagesOnly completions, kept in
        /// GetObjectMessagesOnlyCompletedEvent; the two accessors below show the pattern every
        /// event in this file repeats with its own field and handler type.
        /// </summary>
        public event GetObjectMessagesOnlyCompletedEventHandler GetObjectMessagesOnlyCompleted {
            add {
                // Combine returns value itself when the field is null, so the first subscription
                // stores the handler directly. With an existing handler h1, adding h2 yields a
                // two-entry list called in order h1 then h2. Adding null leaves the field as it
                // was.
                this.GetObjectMessagesOnlyCompletedEvent =
                    ((GetObjectMessagesOnlyCompletedEventHandler)(System.Delegate.Combine(this.GetObjectMessagesOnlyCompletedEvent, value)));
            }
            // The field is replaced, never edited in place, because a delegate's invocation list
            // is immutable and Remove always builds a new one.
            remove {
                // Remove drops only the last occurrence of the handler: with list h1, h2, h1,
                // removing h1 leaves h1, h2. Removing a handler that is not in the list returns
                // the list unchanged, and removing the only handler returns null, which the cast
                // keeps as null.
                this.GetObjectMessagesOnlyCompletedEvent =
                    ((GetObjectMessagesOnlyCompletedEventHandler)(System.Delegate.Remove(this.GetObjectMessagesOnlyCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetObjectMessagesOnlyWihoutDistCompletedEvent. Same rules as GetObjectMessagesOnlyCompleted: adding the same handler
        /// twice makes it run twice per completion.
        /// </summary>
        public event GetObjectMessagesOnlyWihoutDistCompletedEventHandler GetObjectMessagesOnlyWihoutDistCompleted {
            add {
                // A handler added here is not added to GetObjectMessagesOnlyCompletedEvent; each
                // field changes only through its own event's accessors.
                this.GetObjectMessagesOnlyWihoutDistCompletedEvent =
                    ((GetObjectMessagesOnlyWihoutDistCompletedEventHandler)(System.Delegate.Combine(this.GetObjectMessagesOnlyWihoutDistCompletedEvent, value)));
            }
            remove {
                // Since Remove builds a new delegate, a copy of the field taken before the removal
                // still holds the removed handler and will still call it if invoked.
                this.GetObjectMessagesOnlyWihoutDistCompletedEvent =
                    ((GetObjectMessagesOnlyWihoutDistCompletedEventHandler)(System.Delegate.Remove(this.GetObjectMessagesOnlyWihoutDistCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetObjectBasicTrackCompletedEvent. The field stays null until the first handler is added.
        /// </summary>
        public event GetObjectBasicTrackCompletedEventHandler GetObjectBasicTrackCompleted {
            add {
                this.GetObjectBasicTrackCompletedEvent =
                    ((GetObjectBasicTrackCompletedEventHandler)(System.Delegate.Combine(this.GetObjectBasicTrackCompletedEvent, value)));
            }
            remove {
                // Removing the last handler sets the field back to null, the same state as before
                // any add.
                this.GetObjectBasicTrackCompletedEvent =
                    ((GetObjectBasicTrackCompletedEventHandler)(System.Delegate.Remove(this.GetObjectBasicTrackCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetGeoZoneEntriesCompletedEvent, the handler list for geozone entry completions.
        /// </summary>
        public event GetGeoZoneEntriesCompletedEventHandler GetGeoZoneEntriesCompleted {
            add {
                // Adding a value that is itself a multicast delegate appends its whole invocation
                // list: adding h1+h2 to a field holding h0 gives h0, h1, h2.
                this.GetGeoZoneEntriesCompletedEvent =
                    ((GetGeoZoneEntriesCompletedEventHandler)(System.Delegate.Combine(this.GetGeoZoneEntriesCompletedEvent, value)));
            }
            remove {
                // Removing a multicast value looks for its whole list as one contiguous run,
                // taking the last match: removing h1+h2 from h0, h1, h2 leaves h0, while removing
                // it from h1, h0, h2 leaves the field unchanged.
                this.GetGeoZoneEntriesCompletedEvent =
                    ((GetGeoZoneEntriesCompletedEventHandler)(System.Delegate.Remove(this.GetGeoZoneEntriesCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetObjectTrackCompletedEvent. The binary gzip track variant below keeps its own list in GetObjectTrackDataSetBinGZipCompletedEvent, so a
        /// handler on one is not called for the other.
        /// </summary>
        public event GetObjectTrackCompletedEventHandler GetObjectTrackCompleted {
            add {
                // The cast back to GetObjectTrackCompletedEventHandler is needed because Combine
                // returns System.Delegate; both operands are of this handler type or null, so the
                // cast holds.
                this.GetObjectTrackCompletedEvent =
                    ((GetObjectTrackCompletedEventHandler)(System.Delegate.Combine(this.GetObjectTrackCompletedEvent, value)));
            }
            remove {
                this.GetObjectTrackCompletedEvent =
                    ((GetObjectTrackCompletedEventHandler)(System.Delegate.Remove(this.GetObjectTrackCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// The accessors match those of GetObjectTrackCompleted except for the field and handler
        /// type, so renaming this field means changing both its add and its remove line.
        /// </summary>
        public event GetObjectTrackDataSetBinGZipCompletedEventHandler GetObjectTrackDataSetBinGZipCompleted {
            add {
                this.GetObjectTrackDataSetBinGZipCompletedEvent =
                    ((GetObjectTrackDataSetBinGZipCompletedEventHandler)(System.Delegate.Combine(this.GetObjectTrackDataSetBinGZipCompletedEvent, value)));
            }
            remove {
                // Delegates compare equal when they call the same method on the same target, so
                // removing with a newly created delegate for the same instance method detaches one
                // earlier subscription.
                this.GetObjectTrackDataSetBinGZipCompletedEvent =
                    ((GetObjectTrackDataSetBinGZipCompletedEventHandler)(System.Delegate.Remove(this.GetObjectTrackDataSetBinGZipCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetTrackLengthCompletedEvent. The length-and-fuel variant has a separate list in GetTrackLengthAndFuelCompletedEvent, so subscribing
        /// here does not also subscribe to that one.
        /// </summary>
        public event GetTrackLengthCompletedEventHandler GetTrackLengthCompleted {
            add {
                this.GetTrackLengthCompletedEvent =
                    ((GetTrackLengthCompletedEventHandler)(System.Delegate.Combine(this.GetTrackLengthCompletedEvent, value)));
            }
            remove {
                // Removing from a null field returns null, so unsubscribing before any
                // subscription leaves the field null and throws nothing.
                this.GetTrackLengthCompletedEvent =
                    ((GetTrackLengthCompletedEventHandler)(System.Delegate.Remove(this.GetTrackLengthCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the length-and-fuel completion; the field starts null and follows the same
        /// Combine and Remove rules as GetTrackLengthCompleted.
        /// </summary>
        public event GetTrackLengthAndFuelCompletedEventHandler GetTrackLengthAndFuelCompleted {
            add {
                this.GetTrackLengthAndFuelCompletedEvent =
                    ((GetTrackLengthAndFuelCompletedEventHandler)(System.Delegate.Combine(this.GetTrackLengthAndFuelCompletedEvent, value)));
            }
            remove {
                this.GetTrackLengthAndFuelCompletedEvent =
                    ((GetTrackLengthAndFuelCompletedEventHandler)(System.Delegate.Remove(this.GetTrackLengthAndFuelCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetDrivenDistanceInfoTodayCompletedEvent. The today and this-month distance events use separate fields, GetDrivenDistanceInfoTodayCompletedEvent and
        /// GetDrivenDistanceInfoThisMonthCompletedEvent.
        /// </summary>
        public event GetDrivenDistanceInfoTodayCompletedEventHandler GetDrivenDistanceInfoTodayCompleted {
            add {
                this.GetDrivenDistanceInfoTodayCompletedEvent =
                    ((GetDrivenDistanceInfoTodayCompletedEventHandler)(System.Delegate.Combine(this.GetDrivenDistanceInfoTodayCompletedEvent, value)));
            }
            remove {
                this.GetDrivenDistanceInfoTodayCompletedEvent =
                    ((GetDrivenDistanceInfoTodayCompletedEventHandler)(System.Delegate.Remove(this.GetDrivenDistanceInfoTodayCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// A caller that needs both the today and this-month results must subscribe to each event;
        /// changing one field leaves the other untouched.
        /// </summary>
        public event GetDrivenDistanceInfoThisMonthCompletedEventHandler GetDrivenDistanceInfoThisMonthCompleted {
            add {
                this.GetDrivenDistanceInfoThisMonthCompletedEvent =
                    ((GetDrivenDistanceInfoThisMonthCompletedEventHandler)(System.Delegate.Combine(this.GetDrivenDistanceInfoThisMonthCompletedEvent, value)));
            }
            remove {
                this.GetDrivenDistanceInfoThisMonthCompletedEvent =
                    ((GetDrivenDistanceInfoThisMonthCompletedEventHandler)(System.Delegate.Remove(this.GetDrivenDistanceInfoThisMonthCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetRevGeoInfoCompletedEvent, the handler list for reverse geocoding completions.
        /// </summary>
        public event GetRevGeoInfoCompletedEventHandler GetRevGeoInfoCompleted {
            add {
                // When the stored list is invoked, its handlers run in the order they were added,
                // and an exception thrown by one stops the handlers after it.
                this.GetRevGeoInfoCompletedEvent =
                    ((GetRevGeoInfoCompletedEventHandler)(System.Delegate.Combine(this.GetRevGeoInfoCompletedEvent, value)));
            }
            remove {
                this.GetRevGeoInfoCompletedEvent =
                    ((GetRevGeoInfoCompletedEventHandler)(System.Delegate.Remove(this.GetRevGeoInfoCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetGeozoneInfoCompletedEvent, kept separate from the geozone entries list in GetGeoZoneEntriesCompletedEvent.
        /// </summary>
        public event GetGeozoneInfoCompletedEventHandler GetGeozoneInfoCompleted {
            add {
                this.GetGeozoneInfoCompletedEvent =
                    ((GetGeozoneInfoCompletedEventHandler)(System.Delegate.Combine(this.GetGeozoneInfoCompletedEvent, value)));
            }
            remove {
                // Remove uses the same equality as the other accessors: if the handler was added
                // twice, one removal leaves one copy still attached.
                this.GetGeozoneInfoCompletedEvent =
                    ((GetGeozoneInfoCompletedEventHandler)(System.Delegate.Remove(this.GetGeozoneInfoCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetClientLastMsgCompletedEvent. The four last-message events each have their own field: GetClientLastMsgCompletedEvent, GetClientLastMessagesCompletedEvent, GetClientLastMsgDiffCompletedEvent and
        /// GetClientLastMsgByFilterCompletedEvent.
        /// </summary>
        public event GetClientLastMsgCompletedEventHandler GetClientLastMsgCompleted {
            add {
                this.GetClientLastMsgCompletedEvent =
                    ((GetClientLastMsgCompletedEventHandler)(System.Delegate.Combine(this.GetClientLastMsgCompletedEvent, value)));
            }
            remove {
                this.GetClientLastMsgCompletedEvent =
                    ((GetClientLastMsgCompletedEventHandler)(System.Delegate.Remove(this.GetClientLastMsgCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the GetClientLastMessages completion, stored apart from
        /// GetClientLastMsgCompletedEvent although the names are close.
        /// </summary>
        public event GetClientLastMessagesCompletedEventHandler GetClientLastMessagesCompleted {
            add {
                this.GetClientLastMessagesCompletedEvent =
                    ((GetClientLastMessagesCompletedEventHandler)(System.Delegate.Combine(this.GetClientLastMessagesCompletedEvent, value)));
            }
            remove {
                this.GetClientLastMessagesCompletedEvent =
                    ((GetClientLastMessagesCompletedEventHandler)(System.Delegate.Remove(this.GetClientLastMessagesCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the GetClientLastMsgDiff completion, stored in
        /// GetClientLastMsgDiffCompletedEvent.
        /// </summary>
        public event GetClientLastMsgDiffCompletedEventHandler GetClientLastMsgDiffCompleted {
            add {
                this.GetClientLastMsgDiffCompletedEvent =
                    ((GetClientLastMsgDiffCompletedEventHandler)(System.Delegate.Combine(this.GetClientLastMsgDiffCompletedEvent, value)));
            }
            remove {
                this.GetClientLastMsgDiffCompletedEvent =
                    ((GetClientLastMsgDiffCompletedEventHandler)(System.Delegate.Remove(this.GetClientLastMsgDiffCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the filtered last-message completion; removing one here has no effect on
        /// the other three last-message fields.
        /// </summary>
        public event GetClientLastMsgByFilterCompletedEventHandler GetClientLastMsgByFilterCompleted {
            add {
                this.GetClientLastMsgByFilterCompletedEvent =
                    ((GetClientLastMsgByFilterCompletedEventHandler)(System.Delegate.Combine(this.GetClientLastMsgByFilterCompletedEvent, value)));
            }
            remove {
                this.GetClientLastMsgByFilterCompletedEvent =
                    ((GetClientLastMsgByFilterCompletedEventHandler)(System.Delegate.Remove(this.GetClientLastMsgByFilterCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetClientListCompletedEvent. The client list, client and client id completions use GetClientListCompletedEvent, GetClientCompletedEvent and GetClientIdCompletedEvent.
        /// </summary>
        public event GetClientListCompletedEventHandler GetClientListCompleted {
            add {
                this.GetClientListCompletedEvent =
                    ((GetClientListCompletedEventHandler)(System.Delegate.Combine(this.GetClientListCompletedEvent, value)));
            }
            remove {
                this.GetClientListCompletedEvent =
                    ((GetClientListCompletedEventHandler)(System.Delegate.Remove(this.GetClientListCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the single-client completion in GetClientCompletedEvent, separate from the
        /// client list completion above.
        /// </summary>
        public event GetClientCompletedEventHandler GetClientCompleted {
            add {
                this.GetClientCompletedEvent =
                    ((GetClientCompletedEventHandler)(System.Delegate.Combine(this.GetClientCompletedEvent, value)));
            }
            remove {
                this.GetClientCompletedEvent =
                    ((GetClientCompletedEventHandler)(System.Delegate.Remove(this.GetClientCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the client id completion, kept in GetClientIdCompletedEvent with the same
        /// add and remove rules.
        /// </summary>
        public event GetClientIdCompletedEventHandler GetClientIdCompleted {
            add {
                this.GetClientIdCompletedEvent =
                    ((GetClientIdCompletedEventHandler)(System.Delegate.Combine(this.GetClientIdCompletedEvent, value)));
            }
            remove {
                this.GetClientIdCompletedEvent =
                    ((GetClientIdCompletedEventHandler)(System.Delegate.Remove(this.GetClientIdCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in EnterCompletedEvent. The login, logout and ping completions are kept apart in EnterCompletedEvent, EndLoginSessionCompletedEvent and
        /// PingCompletedEvent.
        /// </summary>
        public event EnterCompletedEventHandler EnterCompleted {
            add {
                // The field is read, combined and written back in a single assignment; outside
                // code can change it only through these two accessors.
                this.EnterCompletedEvent =
                    ((EnterCompletedEventHandler)(System.Delegate.Combine(this.EnterCompletedEvent, value)));
            }
            remove {
                this.EnterCompletedEvent =
                    ((EnterCompletedEventHandler)(System.Delegate.Remove(this.EnterCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the logout completion, stored in EndLoginSessionCompletedEvent; subscribing
        /// to EnterCompleted does not subscribe here.
        /// </summary>
        public event EndLoginSessionCompletedEventHandler EndLoginSessionCompleted {
            add {
                this.EndLoginSessionCompletedEvent =
                    ((EndLoginSessionCompletedEventHandler)(System.Delegate.Combine(this.EndLoginSessionCompletedEvent, value)));
            }
            remove {
                this.EndLoginSessionCompletedEvent =
                    ((EndLoginSessionCompletedEventHandler)(System.Delegate.Remove(this.EndLoginSessionCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the ping completion, stored in PingCompletedEvent and changed only by these
        /// two accessors.
        /// </summary>
        public event PingCompletedEventHandler PingCompleted {
            add {
                this.PingCompletedEvent =
                    ((PingCompletedEventHandler)(System.Delegate.Combine(this.PingCompletedEvent, value)));
            }
            remove {
                this.PingCompletedEvent =
                    ((PingCompletedEventHandler)(System.Delegate.Remove(this.PingCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in ReadClientStaticCompletedEvent, the handler list for ReadClientStatic completions.
        /// </summary>
        public event ReadClientStaticCompletedEventHandler ReadClientStaticCompleted {
            add {
                this.ReadClientStaticCompletedEvent =
                    ((ReadClientStaticCompletedEventHandler)(System.Delegate.Combine(this.ReadClientStaticCompletedEvent, value)));
            }
            remove {
                this.ReadClientStaticCompletedEvent =
                    ((ReadClientStaticCompletedEventHandler)(System.Delegate.Remove(this.ReadClientStaticCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in GetObjectGeofencingCompletedEvent. The get and set geofencing events and their "2" variants each keep their
        /// own list, GetObjectGeofencingCompletedEvent through SetObjectGeofencing2CompletedEvent, so a handler is called only for the exact request it was
        /// added to.
        /// </summary>
        public event GetObjectGeofencingCompletedEventHandler GetObjectGeofencingCompleted {
            add {
                this.GetObjectGeofencingCompletedEvent =
                    ((GetObjectGeofencingCompletedEventHandler)(System.Delegate.Combine(this.GetObjectGeofencingCompletedEvent, value)));
            }
            remove {
                this.GetObjectGeofencingCompletedEvent =
                    ((GetObjectGeofencingCompletedEventHandler)(System.Delegate.Remove(this.GetObjectGeofencingCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the GetObjectGeofencing2 completion; a handler wanted for both geofencing
        /// reads must be added to this event and to GetObjectGeofencingCompleted.
        /// </summary>
        public event GetObjectGeofencing2CompletedEventHandler GetObjectGeofencing2Completed {
            add {
                this.GetObjectGeofencing2CompletedEvent =
                    ((GetObjectGeofencing2CompletedEventHandler)(System.Delegate.Combine(this.GetObjectGeofencing2CompletedEvent, value)));
            }
            remove {
                this.GetObjectGeofencing2CompletedEvent =
                    ((GetObjectGeofencing2CompletedEventHandler)(System.Delegate.Remove(this.GetObjectGeofencing2CompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Stored in SetObjectGeofencingCompletedEvent. A handler added here is called only when SetObjectGeofencing completes,
        /// not when SetObjectGeofencing2 does.
        /// </summary>
        public event SetObjectGeofencingCompletedEventHandler SetObjectGeofencingCompleted {
            add {
                this.SetObjectGeofencingCompletedEvent =
                    ((SetObjectGeofencingCompletedEventHandler)(System.Delegate.Combine(this.SetObjectGeofencingCompletedEvent, value)));
            }
            remove {
                this.SetObjectGeofencingCompletedEvent =
                    ((SetObjectGeofencingCompletedEventHandler)(System.Delegate.Remove(this.SetObjectGeofencingCompletedEvent, value)));
            }
        }
        
        /// <summary>
        /// Handlers for the SetObjectGeofencing2 completion, the last of the four geofencing lists.
        /// </summary>
        public event SetObjectGeofencing2CompletedEventHandler SetObjectGeofencing2Completed {
            add {
                this.SetObjectGeofencing2CompletedEvent =
                    ((SetObjectGeofencing2CompletedEventHandler)(System.Delegate.Combine(this.SetObjectGeofencing2CompletedEvent, value)));
            }
            remove {
                // As in every remove accessor here, the result is written back even when value was
                // not found, which stores the same delegate again and changes nothing.
                this.SetObjectGeofencing2CompletedEvent =
                    ((SetObjectGeofencing2CompletedEventHandler)(System.Delegate.Remove(this.SetObjectGeofencing2CompletedEvent, value)));
            }
        }
    }
}
