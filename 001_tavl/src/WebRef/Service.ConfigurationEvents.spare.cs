/*
 * Manages subscriptions to twenty-seven completion events of the partial Service class, a SOAP
 * client built on SoapHttpClientProtocol, one event per web operation. Each event has explicit add
 * and remove accessors that change a delegate field kept for that event alone, without taking a
 * lock. Each accessor reads the field, builds a combined or reduced delegate from that snapshot,
 * and stores it with Interlocked.CompareExchange only if the field still holds the snapshot. If
 * another thread got there first, it retries from the value it found. No accessor here invokes a
 * handler, and no event touches another event's field.
 */
namespace tavl.WebRef {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    
    
    /// <remarks/>
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted {
            // Subscribes a handler by swapping a new delegate into the
            // DisableUserFeatureCompletedEvent field. It reads the field, builds the combined
            // delegate and stores it only if the field still holds what was read. If another
            // thread changed the field in between, the store is skipped and the pass repeats from
            // the newer value. The handler is therefore appended to whatever list is current when
            // the exchange finally lands.
            add {
                DisableUserFeatureCompletedEventHandler Handler;
                // The field is read directly only here. Every later pass takes its snapshot from
                // the value CompareExchange returns.
                DisableUserFeatureCompletedEventHandler currHandler = this.DisableUserFeatureCompletedEvent;
                do {
                    Handler = currHandler;
                    // Delegate.Combine returns value itself when the snapshot is null, which is
                    // how the first subscriber starts the list. Combining a snapshot with a null
                    // value returns the snapshot unchanged, so subscribing null adds nothing.
                    DisableUserFeatureCompletedEventHandler newHandler = ((DisableUserFeatureCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    // CompareExchange writes newHandler only if the field still references the
                    // very object held in Handler. It returns the field's prior content either
                    // way, and that value becomes the next pass's snapshot when the write did not
                    // happen.
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.DisableUserFeatureCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Unsubscribes with the same read, rebuild, exchange and retry steps as the add
            // accessor, but shrinks the list with Delegate.Remove instead of growing it.
            remove {
                DisableUserFeatureCompletedEventHandler Handler;
                DisableUserFeatureCompletedEventHandler currHandler = this.DisableUserFeatureCompletedEvent;
                do {
                    Handler = currHandler;
                    // Remove drops only the last occurrence of value. Example: with A, B, A
                    // registered, removing A leaves A, B, and a second removal is needed to leave
                    // B alone. If value is not in the list, the snapshot comes back unchanged and
                    // is written back as is.
                    DisableUserFeatureCompletedEventHandler newHandler = ((DisableUserFeatureCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.DisableUserFeatureCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfigurationCompletedEventHandler GetConfigurationCompleted {
            // A handler added twice is stored twice and runs twice whenever the stored delegate is
            // invoked. Each copy needs its own removal.
            add {
                GetConfigurationCompletedEventHandler Handler;
                GetConfigurationCompletedEventHandler currHandler = this.GetConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    // The existing list is the first argument and value the second, so the new
                    // handler goes to the end and the list keeps subscription order.
                    GetConfigurationCompletedEventHandler newHandler = ((GetConfigurationCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Retry example: this thread reads A+B, then another thread adds C so the field
            // becomes A+B+C. This thread's exchange against A+B then fails and returns A+B+C. The
            // next pass removes from A+B+C, so C survives.
            remove {
                GetConfigurationCompletedEventHandler Handler;
                GetConfigurationCompletedEventHandler currHandler = this.GetConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    // When the removed handler was the only entry, Remove returns null. After the
                    // last unsubscribe the field is therefore null again, the same state as before
                    // any subscription.
                    GetConfigurationCompletedEventHandler newHandler = ((GetConfigurationCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfiguration2CompletedEventHandler GetConfiguration2Completed {
            // Delegates are immutable, so each pass builds a fresh newHandler and a failed pass
            // simply discards it. The object that other code already read from the field is never
            // altered.
            add {
                GetConfiguration2CompletedEventHandler Handler;
                GetConfiguration2CompletedEventHandler currHandler = this.GetConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    // Adding the nth handler copies the n - 1 existing entries into a new
                    // invocation list, so each subscription costs time in proportion to the number
                    // already registered.
                    GetConfiguration2CompletedEventHandler newHandler = ((GetConfiguration2CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Removing from an empty event does nothing harmful. Remove with a null source returns
            // null, the exchange swaps null for null, and the loop exits after one pass.
            remove {
                GetConfiguration2CompletedEventHandler Handler;
                GetConfiguration2CompletedEventHandler currHandler = this.GetConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfiguration2CompletedEventHandler newHandler = ((GetConfiguration2CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfiguration3CompletedEventHandler GetConfiguration3Completed {
            // There is no lock object, so this accessor never blocks; under contention it only
            // loops. Each failed pass means some other thread's change to this field landed first.
            add {
                GetConfiguration3CompletedEventHandler Handler;
                GetConfiguration3CompletedEventHandler currHandler = this.GetConfiguration3CompletedEvent;
                do {
                    Handler = currHandler;
                    // Combine is declared to return Delegate, so the cast is needed. It holds
                    // because both operands share this delegate type; Combine throws on mismatched
                    // types, which these typed operands rule out.
                    GetConfiguration3CompletedEventHandler newHandler = ((GetConfiguration3CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfiguration3CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Remove matches entries by target object and method rather than by instance.
            // Unsubscribing therefore works with a new delegate built from the same method on the
            // same object, but a delegate over a different closure object does not match.
            remove {
                GetConfiguration3CompletedEventHandler Handler;
                GetConfiguration3CompletedEventHandler currHandler = this.GetConfiguration3CompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfiguration3CompletedEventHandler newHandler = ((GetConfiguration3CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfiguration3CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationCompletedEventHandler SaveConfigurationCompleted {
            // Each event owns its own field. A handler added to SaveConfigurationCompleted is
            // unaffected by adds or removals on any other event in this class, even when they run
            // at the same time.
            add {
                SaveConfigurationCompletedEventHandler Handler;
                SaveConfigurationCompletedEventHandler currHandler = this.SaveConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    // If value is itself multicast, Combine appends all of its entries in their
                    // order, so one call can register several handlers at once.
                    SaveConfigurationCompletedEventHandler newHandler = ((SaveConfigurationCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // A multicast value is removed only where its whole entry sequence appears
            // contiguously in the list, and then its last such run is taken out. Matches that are
            // scattered through the list leave it as it was.
            remove {
                SaveConfigurationCompletedEventHandler Handler;
                SaveConfigurationCompletedEventHandler currHandler = this.SaveConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationCompletedEventHandler newHandler = ((SaveConfigurationCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed {
            // Any edit must keep the initial read, the snapshot and the ref argument of
            // CompareExchange on the same field. Pointing the exchange at another field would
            // build from this event's list but store the result into the other event's field.
            add {
                SaveConfiguration2CompletedEventHandler Handler;
                SaveConfiguration2CompletedEventHandler currHandler = this.SaveConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfiguration2CompletedEventHandler newHandler = ((SaveConfiguration2CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // The do-while shape makes every call attempt the exchange at least once, even when no
            // other thread is touching the field.
            remove {
                SaveConfiguration2CompletedEventHandler Handler;
                SaveConfiguration2CompletedEventHandler currHandler = this.SaveConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    // Handler is the comparand and currHandler carries the value CompareExchange
                    // found. The loop ends once those two compare equal.
                    SaveConfiguration2CompletedEventHandler newHandler = ((SaveConfiguration2CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationWithPollParameterCompletedEventHandler SaveConfigurationWithPollParameterCompleted {
            // The field references each subscribed delegate and therefore its target object. A
            // subscriber stays reachable for as long as this Service instance keeps it in the
            // list, and only removal releases it.
            add {
                SaveConfigurationWithPollParameterCompletedEventHandler Handler;
                SaveConfigurationWithPollParameterCompletedEventHandler currHandler = this.SaveConfigurationWithPollParameterCompletedEvent;
                do {
                    Handler = currHandler;
                    // The combined delegate is built from the snapshot, not from a fresh read. It
                    // is only valid because the exchange confirms the field has not moved since
                    // that snapshot.
                    SaveConfigurationWithPollParameterCompletedEventHandler newHandler = ((SaveConfigurationWithPollParameterCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationWithPollParameterCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Other threads reading the field see either the old delegate or the new one whole,
            // because a reference write is atomic. There is no moment in which part of the list is
            // updated.
            remove {
                SaveConfigurationWithPollParameterCompletedEventHandler Handler;
                SaveConfigurationWithPollParameterCompletedEventHandler currHandler = this.SaveConfigurationWithPollParameterCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationWithPollParameterCompletedEventHandler newHandler = ((SaveConfigurationWithPollParameterCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationWithPollParameterCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted {
            // A null value leaves SaveFm4ConfigurationCompletedEvent as it was, since Combine with
            // a null second argument hands back the snapshot.
            add {
                SaveFm4ConfigurationCompletedEventHandler Handler;
                SaveFm4ConfigurationCompletedEventHandler currHandler = this.SaveFm4ConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveFm4ConfigurationCompletedEventHandler newHandler = ((SaveFm4ConfigurationCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveFm4ConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // A handler that was never added to this event is ignored: the list comes back
            // unchanged and no exception is thrown.
            remove {
                SaveFm4ConfigurationCompletedEventHandler Handler;
                SaveFm4ConfigurationCompletedEventHandler currHandler = this.SaveFm4ConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveFm4ConfigurationCompletedEventHandler newHandler = ((SaveFm4ConfigurationCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveFm4ConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted {
            // The number of passes has no fixed bound. However, a pass fails only when another add
            // or remove on this same field succeeded between the read and the exchange.
            add {
                SaveBulkConfigurationCompletedEventHandler Handler;
                SaveBulkConfigurationCompletedEventHandler currHandler = this.SaveBulkConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveBulkConfigurationCompletedEventHandler newHandler = ((SaveBulkConfigurationCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveBulkConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Removal does not stop a call already running on a delegate read earlier. That
            // delegate object keeps its old entries, because this accessor stores a new object
            // instead of editing it.
            remove {
                SaveBulkConfigurationCompletedEventHandler Handler;
                SaveBulkConfigurationCompletedEventHandler currHandler = this.SaveBulkConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveBulkConfigurationCompletedEventHandler newHandler = ((SaveBulkConfigurationCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveBulkConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted {
            // Handlers registered here are kept in registration order, which is the order in which
            // a multicast invocation of the stored delegate calls them.
            add {
                RenameConfigurationTemplateCompletedEventHandler Handler;
                RenameConfigurationTemplateCompletedEventHandler currHandler = this.RenameConfigurationTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    RenameConfigurationTemplateCompletedEventHandler newHandler = ((RenameConfigurationTemplateCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.RenameConfigurationTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Removing a handler that appears once shortens the list by one and keeps the rest in
            // order. Example: A, B, C minus B gives A, C.
            remove {
                RenameConfigurationTemplateCompletedEventHandler Handler;
                RenameConfigurationTemplateCompletedEventHandler currHandler = this.RenameConfigurationTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    RenameConfigurationTemplateCompletedEventHandler newHandler = ((RenameConfigurationTemplateCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.RenameConfigurationTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted {
            // The value passed is stored on its own only when the list was empty. Otherwise the
            // field receives a new combined delegate that contains it.
            add {
                DeleteConfigurationTemplateCompletedEventHandler Handler;
                DeleteConfigurationTemplateCompletedEventHandler currHandler = this.DeleteConfigurationTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    DeleteConfigurationTemplateCompletedEventHandler newHandler = ((DeleteConfigurationTemplateCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.DeleteConfigurationTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // After a successful pass, the field holds exactly the snapshot minus value, computed
            // against the list that was current at the moment of the exchange.
            remove {
                DeleteConfigurationTemplateCompletedEventHandler Handler;
                DeleteConfigurationTemplateCompletedEventHandler currHandler = this.DeleteConfigurationTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    DeleteConfigurationTemplateCompletedEventHandler newHandler = ((DeleteConfigurationTemplateCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.DeleteConfigurationTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfigurationListCompletedEventHandler GetConfigurationListCompleted {
            // Subscribing the same method on two different target objects adds two distinct
            // entries, because the entries differ by target.
            add {
                GetConfigurationListCompletedEventHandler Handler;
                GetConfigurationListCompletedEventHandler currHandler = this.GetConfigurationListCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationListCompletedEventHandler newHandler = ((GetConfigurationListCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationListCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Remove with a null value returns the snapshot unchanged, so unsubscribing null has
            // no effect on the list.
            remove {
                GetConfigurationListCompletedEventHandler Handler;
                GetConfigurationListCompletedEventHandler currHandler = this.GetConfigurationListCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationListCompletedEventHandler newHandler = ((GetConfigurationListCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationListCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted {
            // Nothing checks whether value is already present, and nothing is reported back. A
            // caller that wants a single registration must remove the handler before adding it.
            add {
                SaveConfigurationAsTemplateCompletedEventHandler Handler;
                SaveConfigurationAsTemplateCompletedEventHandler currHandler = this.SaveConfigurationAsTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsTemplateCompletedEventHandler newHandler = ((SaveConfigurationAsTemplateCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // A removal on one thread and an add on another can interleave freely. Whichever
            // exchange lands second retries against the first one's result.
            remove {
                SaveConfigurationAsTemplateCompletedEventHandler Handler;
                SaveConfigurationAsTemplateCompletedEventHandler currHandler = this.SaveConfigurationAsTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsTemplateCompletedEventHandler newHandler = ((SaveConfigurationAsTemplateCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationTemplateWithTypeCompletedEventHandler SaveConfigurationTemplateWithTypeCompleted {
            // The combine step allocates even when the exchange then fails. Heavy contention thus
            // produces discarded delegate objects but no change to the field.
            add {
                SaveConfigurationTemplateWithTypeCompletedEventHandler Handler;
                SaveConfigurationTemplateWithTypeCompletedEventHandler currHandler = this.SaveConfigurationTemplateWithTypeCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationTemplateWithTypeCompletedEventHandler newHandler = ((SaveConfigurationTemplateWithTypeCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationTemplateWithTypeCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Removal pairs with the duplicate behaviour of the add side: after A is added twice,
            // one removal here leaves exactly one A in the list.
            remove {
                SaveConfigurationTemplateWithTypeCompletedEventHandler Handler;
                SaveConfigurationTemplateWithTypeCompletedEventHandler currHandler = this.SaveConfigurationTemplateWithTypeCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationTemplateWithTypeCompletedEventHandler newHandler = ((SaveConfigurationTemplateWithTypeCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationTemplateWithTypeCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationAsGlobalTemplate2CompletedEventHandler SaveConfigurationAsGlobalTemplate2Completed {
            // SaveConfigurationAsGlobalTemplate2Completed and
            // SaveConfigurationAsGlobalTemplateCompleted use separate fields. Subscribing to one
            // is never seen through the other.
            add {
                SaveConfigurationAsGlobalTemplate2CompletedEventHandler Handler;
                SaveConfigurationAsGlobalTemplate2CompletedEventHandler currHandler = this.SaveConfigurationAsGlobalTemplate2CompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsGlobalTemplate2CompletedEventHandler newHandler = ((SaveConfigurationAsGlobalTemplate2CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsGlobalTemplate2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // When the list held A and B and B is removed, the field ends up holding a delegate
            // that calls only A.
            remove {
                SaveConfigurationAsGlobalTemplate2CompletedEventHandler Handler;
                SaveConfigurationAsGlobalTemplate2CompletedEventHandler currHandler = this.SaveConfigurationAsGlobalTemplate2CompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsGlobalTemplate2CompletedEventHandler newHandler = ((SaveConfigurationAsGlobalTemplate2CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsGlobalTemplate2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted {
            // Because the event has explicit accessors, code can only add or remove through this
            // event name. The delegate itself lives in the
            // SaveConfigurationAsGlobalTemplateCompletedEvent field.
            add {
                SaveConfigurationAsGlobalTemplateCompletedEventHandler Handler;
                SaveConfigurationAsGlobalTemplateCompletedEventHandler currHandler = this.SaveConfigurationAsGlobalTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsGlobalTemplateCompletedEventHandler newHandler = ((SaveConfigurationAsGlobalTemplateCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsGlobalTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Every -= on SaveConfigurationAsGlobalTemplateCompleted runs this block once, with
            // value set to the right-hand operand.
            remove {
                SaveConfigurationAsGlobalTemplateCompletedEventHandler Handler;
                SaveConfigurationAsGlobalTemplateCompletedEventHandler currHandler = this.SaveConfigurationAsGlobalTemplateCompletedEvent;
                do {
                    Handler = currHandler;
                    SaveConfigurationAsGlobalTemplateCompletedEventHandler newHandler = ((SaveConfigurationAsGlobalTemplateCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.SaveConfigurationAsGlobalTemplateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted {
            // Before any subscription the field is null, so the first successful pass here stores
            // value itself in GetGlobalConfigurationCompletedEvent.
            add {
                GetGlobalConfigurationCompletedEventHandler Handler;
                GetGlobalConfigurationCompletedEventHandler currHandler = this.GetGlobalConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfigurationCompletedEventHandler newHandler = ((GetGlobalConfigurationCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // If two threads remove the same single handler at once, one exchange lands and the
            // other retries against the list without it. Its Remove then finds nothing and writes
            // that list back unchanged, so the handler is removed once.
            remove {
                GetGlobalConfigurationCompletedEventHandler Handler;
                GetGlobalConfigurationCompletedEventHandler currHandler = this.GetGlobalConfigurationCompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfigurationCompletedEventHandler newHandler = ((GetGlobalConfigurationCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfigurationCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetGlobalConfiguration2CompletedEventHandler GetGlobalConfiguration2Completed {
            // When two threads add at once, both end up registered. The thread whose exchange
            // fails recombines its handler onto the list that already holds the other.
            add {
                GetGlobalConfiguration2CompletedEventHandler Handler;
                GetGlobalConfiguration2CompletedEventHandler currHandler = this.GetGlobalConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfiguration2CompletedEventHandler newHandler = ((GetGlobalConfiguration2CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // The removal result depends only on the snapshot and value, so a pass repeated after
            // a failed exchange gives the same answer for the same list.
            remove {
                GetGlobalConfiguration2CompletedEventHandler Handler;
                GetGlobalConfiguration2CompletedEventHandler currHandler = this.GetGlobalConfiguration2CompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfiguration2CompletedEventHandler newHandler = ((GetGlobalConfiguration2CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfiguration2CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetGlobalConfiguration3CompletedEventHandler GetGlobalConfiguration3Completed {
            // Adding a handler and then removing it restores an equal list. Example: A plus X
            // gives A, X, and removing X gives A again.
            add {
                GetGlobalConfiguration3CompletedEventHandler Handler;
                GetGlobalConfiguration3CompletedEventHandler currHandler = this.GetGlobalConfiguration3CompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfiguration3CompletedEventHandler newHandler = ((GetGlobalConfiguration3CompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfiguration3CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Removing a handler that another thread is adding at the same moment may find it or
            // not, depending on which exchange lands first. The order of the two calls decides the
            // final list.
            remove {
                GetGlobalConfiguration3CompletedEventHandler Handler;
                GetGlobalConfiguration3CompletedEventHandler currHandler = this.GetGlobalConfiguration3CompletedEvent;
                do {
                    Handler = currHandler;
                    GetGlobalConfiguration3CompletedEventHandler newHandler = ((GetGlobalConfiguration3CompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetGlobalConfiguration3CompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted {
            // Only delegates of GetConfigurationParametersCompletedEventHandler type can be passed
            // here, so the compiler rejects other handler types before Combine runs.
            add {
                GetConfigurationParametersCompletedEventHandler Handler;
                GetConfigurationParametersCompletedEventHandler currHandler = this.GetConfigurationParametersCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationParametersCompletedEventHandler newHandler = ((GetConfigurationParametersCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationParametersCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // An unsubscribe of GetConfigurationParametersCompleted leaves
            // GetConfigurationParametersByModuleTypeCompleted untouched, since each writes its own
            // field.
            remove {
                GetConfigurationParametersCompletedEventHandler Handler;
                GetConfigurationParametersCompletedEventHandler currHandler = this.GetConfigurationParametersCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationParametersCompletedEventHandler newHandler = ((GetConfigurationParametersCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationParametersCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted {
            // Subscribing inside a handler of this same event is allowed. It changes the field for
            // later invocations but not the delegate already being invoked.
            add {
                GetConfigurationParametersByModuleTypeCompletedEventHandler Handler;
                GetConfigurationParametersByModuleTypeCompletedEventHandler currHandler = this.GetConfigurationParametersByModuleTypeCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationParametersByModuleTypeCompletedEventHandler newHandler = ((GetConfigurationParametersByModuleTypeCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationParametersByModuleTypeCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Remove searches from the end of the list, which is why the most recently added copy
            // of a duplicated handler is the one taken out.
            remove {
                GetConfigurationParametersByModuleTypeCompletedEventHandler Handler;
                GetConfigurationParametersByModuleTypeCompletedEventHandler currHandler = this.GetConfigurationParametersByModuleTypeCompletedEvent;
                do {
                    Handler = currHandler;
                    GetConfigurationParametersByModuleTypeCompletedEventHandler newHandler = ((GetConfigurationParametersByModuleTypeCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetConfigurationParametersByModuleTypeCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted {
            // ObjectKeySaveCompleted and KeySaveCompleted keep independent lists, so the same
            // method can be registered on both and removed from each separately.
            add {
                ObjectKeySaveCompletedEventHandler Handler;
                ObjectKeySaveCompletedEventHandler currHandler = this.ObjectKeySaveCompletedEvent;
                do {
                    Handler = currHandler;
                    ObjectKeySaveCompletedEventHandler newHandler = ((ObjectKeySaveCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.ObjectKeySaveCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Unsubscribing from ObjectKeySaveCompleted with a delegate registered only on
            // KeySaveCompleted finds no match and leaves this list as it was.
            remove {
                ObjectKeySaveCompletedEventHandler Handler;
                ObjectKeySaveCompletedEventHandler currHandler = this.ObjectKeySaveCompletedEvent;
                do {
                    Handler = currHandler;
                    ObjectKeySaveCompletedEventHandler newHandler = ((ObjectKeySaveCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.ObjectKeySaveCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event KeySaveCompletedEventHandler KeySaveCompleted {
            // For KeySaveCompleted the first argument to Combine is always the latest snapshot, so
            // handlers added by concurrent callers are kept ahead of value.
            add {
                KeySaveCompletedEventHandler Handler;
                KeySaveCompletedEventHandler currHandler = this.KeySaveCompletedEvent;
                do {
                    Handler = currHandler;
                    KeySaveCompletedEventHandler newHandler = ((KeySaveCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.KeySaveCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // The loop leaves only after an exchange against the current list; a removal computed
            // from a stale list is never stored.
            remove {
                KeySaveCompletedEventHandler Handler;
                KeySaveCompletedEventHandler currHandler = this.KeySaveCompletedEvent;
                do {
                    Handler = currHandler;
                    KeySaveCompletedEventHandler newHandler = ((KeySaveCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.KeySaveCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event ObjectUpdateCompletedEventHandler ObjectUpdateCompleted {
            // Adding through this accessor returns no token. Unsubscribing later needs a delegate
            // equal to the one passed here, so a caller should keep that delegate.
            add {
                ObjectUpdateCompletedEventHandler Handler;
                ObjectUpdateCompletedEventHandler currHandler = this.ObjectUpdateCompletedEvent;
                do {
                    Handler = currHandler;
                    ObjectUpdateCompletedEventHandler newHandler = ((ObjectUpdateCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.ObjectUpdateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // Unsubscribing an anonymous method requires the same delegate instance or one over
            // the same target and method. A freshly written lambda with its own closure will not
            // match.
            remove {
                ObjectUpdateCompletedEventHandler Handler;
                ObjectUpdateCompletedEventHandler currHandler = this.ObjectUpdateCompletedEvent;
                do {
                    Handler = currHandler;
                    ObjectUpdateCompletedEventHandler newHandler = ((ObjectUpdateCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.ObjectUpdateCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetClientObjectsCompletedEventHandler GetClientObjectsCompleted {
            // GetClientObjectsCompleted starts empty, grows by one entry per add, and is copied
            // rather than edited on each change.
            add {
                GetClientObjectsCompletedEventHandler Handler;
                GetClientObjectsCompletedEventHandler currHandler = this.GetClientObjectsCompletedEvent;
                do {
                    Handler = currHandler;
                    GetClientObjectsCompletedEventHandler newHandler = ((GetClientObjectsCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetClientObjectsCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // When the list holds several entries and none matches value, the field keeps its
            // existing delegate object, because Remove returns the snapshot itself.
            remove {
                GetClientObjectsCompletedEventHandler Handler;
                GetClientObjectsCompletedEventHandler currHandler = this.GetClientObjectsCompletedEvent;
                do {
                    Handler = currHandler;
                    GetClientObjectsCompletedEventHandler newHandler = ((GetClientObjectsCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetClientObjectsCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted {
            // GetClientObjectsExtCompleted has its own field, separate from
            // GetClientObjectsCompleted, so handlers for the two operations never mix.
            add {
                GetClientObjectsExtCompletedEventHandler Handler;
                GetClientObjectsExtCompletedEventHandler currHandler = this.GetClientObjectsExtCompletedEvent;
                do {
                    Handler = currHandler;
                    GetClientObjectsExtCompletedEventHandler newHandler = ((GetClientObjectsExtCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetClientObjectsExtCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // A successful removal here affects only invocations that read the field afterwards; a
            // delegate read before the exchange still contains the removed handler.
            remove {
                GetClientObjectsExtCompletedEventHandler Handler;
                GetClientObjectsExtCompletedEventHandler currHandler = this.GetClientObjectsExtCompletedEvent;
                do {
                    Handler = currHandler;
                    GetClientObjectsExtCompletedEventHandler newHandler = ((GetClientObjectsExtCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetClientObjectsExtCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
        
        /// <remarks/>
        public event GetObjectsCompletedEventHandler GetObjectsCompleted {
            // GetObjectsCompleted follows the same lock-free add as every event in this class:
            // snapshot, combine, compare-and-exchange, repeat until the exchange lands.
            add {
                GetObjectsCompletedEventHandler Handler;
                GetObjectsCompletedEventHandler currHandler = this.GetObjectsCompletedEvent;
                do {
                    Handler = currHandler;
                    GetObjectsCompletedEventHandler newHandler = ((GetObjectsCompletedEventHandler)(System.Delegate.Combine(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetObjectsCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
            // After the last handler is removed, GetObjectsCompletedEvent is null again. Any code
            // that reads it must allow for an empty event.
            remove {
                GetObjectsCompletedEventHandler Handler;
                GetObjectsCompletedEventHandler currHandler = this.GetObjectsCompletedEvent;
                do {
                    Handler = currHandler;
                    GetObjectsCompletedEventHandler newHandler = ((GetObjectsCompletedEventHandler)(System.Delegate.Remove(Handler, value)));
                    currHandler = System.Threading.Interlocked.CompareExchange(ref this.GetObjectsCompletedEvent, newHandler, Handler);
                }
                while ((currHandler != Handler));
            }
        }
    }
}
