/*
 * Declares the completion events of the Service SOAP client for user features, configurations and
 * templates, keys, objects and login objects. Each event owns one delegate field and changes it
 * through the same loop. The loop snapshots the field, builds a new invocation list with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange only if
 * the field still holds the snapshot, retrying otherwise. The stored list is always replaced
 * whole, never edited in place, and events never share fields.
 */
namespace Telleza.Reporting.Reports.WebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Subscription to GetUserFeaturesCompleted goes through a lock-free retry loop instead of
        /// a lock, so add and remove from several threads each apply exactly once. Example: with
        /// handlers A, B subscribed and thread 1 adding C while thread 2 removes A, one exchange
        /// wins first and the other reruns against the result, ending as B, C.
        /// </summary>
        public event GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted {
            // Trace with no contention: the field holds A and value is B. latest and current are
            // both A, and updated is the new list A, B. CompareExchange finds A, stores A, B and
            // returns A. latest equals current, so the loop ends after one pass. Only a change by
            // another thread between the read and the exchange costs another pass.
            add {
                // Take one snapshot of the list before the loop. Each later pass starts from the
                // value CompareExchange returned, not from a fresh read, so no pass can pair an
                // old list with a newer compare.
                GetUserFeaturesCompletedEventHandler latest = this.GetUserFeaturesCompletedEvent;
				// current is declared outside the do block because the while condition, which runs
				// after the block, compares it with latest. A variable declared inside the block
				// would be out of scope there.
				GetUserFeaturesCompletedEventHandler current;
				// The read before the loop is an ordinary field read and may see an older list.
				// That costs at most one extra pass. CompareExchange compares against the field's
				// actual value, fails, and returns that value, which the next pass starts from. An
				// outdated list is never written back.
				do {
					current = latest;
					// Delegate.Combine never changes current; it builds a new invocation list. If
					// current is null, updated is just value. If value is null, updated is
					// current. The same handler added twice appears twice and will be invoked
					// twice.
					GetUserFeaturesCompletedEventHandler updated = (GetUserFeaturesCompletedEventHandler)System.Delegate.Combine(current, value);
					// CompareExchange writes updated into this.GetUserFeaturesCompletedEvent only if this.GetUserFeaturesCompletedEvent still holds
					// current, and it returns what it found either way. If another thread added or
					// removed a handler after current was read, the write is skipped and the loop
					// retries with the newer list. A plain assignment here would silently drop
					// that other thread's change.
					latest = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.GetUserFeaturesCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // Unsubscribing mirrors add: snapshot, build a new list without value, then publish
            // only if nothing changed meanwhile.
            remove {
				GetUserFeaturesCompletedEventHandler latest = this.GetUserFeaturesCompletedEvent;
				GetUserFeaturesCompletedEventHandler current;
				// Trace: the field holds A, B, A and value is A. Remove drops the last occurrence,
				// giving A, B. The exchange still finds A, B, A, stores A, B and the loop exits. A
				// second removal of A leaves B, and a third leaves B unchanged.
				do
				{
					// If the field is null, Delegate.Remove(null, value) returns null, so updated
					// and current are both null. CompareExchange stores null over null, returns
					// null, and the loop ends at once with no handlers.
					current = latest;
					// Delegate.Remove drops the last occurrence of value's invocation list and
					// returns a new delegate. If value is not subscribed, updated is current
					// unchanged, so the exchange succeeds and removal is a no-op. Removing the
					// only handler yields null.
					GetUserFeaturesCompletedEventHandler updated = (GetUserFeaturesCompletedEventHandler)System.Delegate.Remove(current, value);
					// Same compare-and-swap as in add. A removal racing with an add on another
					// thread is retried, so neither change overwrites the other.
					latest = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.GetUserFeaturesCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }

        /// <summary>
        /// EnableUserFeatureCompleted uses the same compare-and-swap pattern over this.EnableUserFeatureCompletedEvent. Handlers
        /// run in the order they were added, because Combine appends.
        /// </summary>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted {
            // Adding a multicast value appends its whole invocation list. With A stored and value
            // being B, C, the result is A, B, C, and the handlers run in that order.
            add {
                EnableUserFeatureCompletedEventHandler latest = this.EnableUserFeatureCompletedEvent;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					// Combine returns a plain Delegate, hence the cast back to
					// EnableUserFeatureCompletedEventHandler. Both operands already have that
					// type, so the result has it too. Combine throws ArgumentException for
					// operands of different delegate types, and that cannot happen here because
					// the event fixes the type of value.
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// Retry until the value read back equals the snapshot used to build updated;
					// only then is updated the stored list.
					latest = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.EnableUserFeatureCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // A multicast value is removed only as a contiguous run, taken at its last position.
            // A, B, C minus B, C gives A. A, B, C minus A, C stays A, B, C, because A and C are
            // not adjacent in the stored list.
            remove {
				EnableUserFeatureCompletedEventHandler latest = this.EnableUserFeatureCompletedEvent;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					// Removing a handler not present, or a null value, leaves this.EnableUserFeatureCompletedEvent unchanged
					// after one pass.
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					// The swap is a single reference write. A thread that copies the field at the
					// same moment therefore gets either the whole old list or the whole new one,
					// never a mix of the two.
					latest = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.EnableUserFeatureCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// DisableUserFeatureCompleted subscribes and unsubscribes over this.DisableUserFeatureCompletedEvent with the same
        /// retrying exchange.
        /// </summary>
        public event DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted {
            // Two threads add X and Y to a field that holds A. Both snapshot A, and thread 1's
            // exchange stores A, X first. Thread 2's exchange fails and returns A, X, so its next
            // pass builds A, X, Y and stores that. Both handlers end up stored, and neither
            // overwrites the other.
            add {
                DisableUserFeatureCompletedEventHandler latest = this.DisableUserFeatureCompletedEvent;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// A failed exchange hands back the newer list, which becomes current on the
					// next pass.
					latest = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.DisableUserFeatureCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // Two threads remove B from A, B at the same time. One produces A and wins. The other
            // retries against A, finds B absent, and exchanges A for A. B is removed once and A is
            // kept.
            remove {
				DisableUserFeatureCompletedEventHandler latest = this.DisableUserFeatureCompletedEvent;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.DisableUserFeatureCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationCompleted keeps its handlers in this.GetConfigurationCompletedEvent, updated only through
        /// CompareExchange so concurrent subscribers are not lost.
        /// </summary>
        public event GetConfigurationCompletedEventHandler GetConfigurationCompleted {
            // The comparison is by reference, so the exchange succeeds whenever the field holds
            // the same list instance as current, even if it changed away and back in between.
            // Invocation lists are immutable, so the same instance means the same handlers, and
            // updated built from it is still correct.
            add {
                GetConfigurationCompletedEventHandler latest = this.GetConfigurationCompletedEvent;
				GetConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.GetConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationCompletedEventHandler latest = this.GetConfigurationCompletedEvent;
				GetConfigurationCompletedEventHandler current;
				do
				{
					// Each retry recomputes the removal against the latest list, so a handler
					// added meanwhile by another thread is kept.
					current = latest;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.GetConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfiguration2Completed uses this.GetConfiguration2CompletedEvent with the same add and remove loop.
        /// </summary>
        public event GetConfiguration2CompletedEventHandler GetConfiguration2Completed {
            // Each pass allocates a new invocation list through Combine, even when the exchange
            // then fails. A list from a failed pass is never stored and is left for the garbage
            // collector.
            add {
                GetConfiguration2CompletedEventHandler latest = this.GetConfiguration2CompletedEvent;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					// Equality below is tested by reference. Delegate's == operator compares
					// invocation lists by value, so two distinct but equal lists would stop the
					// loop too early; the casts to object avoid that.
					latest = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.GetConfiguration2CompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // GetConfigurationCompleted keeps its own field, so removing a handler here does not
            // touch a copy of it subscribed there.
            remove {
				GetConfiguration2CompletedEventHandler latest = this.GetConfiguration2CompletedEvent;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.GetConfiguration2CompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationCompleted over this.SaveConfigurationCompletedEvent follows the same rules: duplicates allowed,
        /// removal of an absent handler is a no-op.
        /// </summary>
        public event SaveConfigurationCompletedEventHandler SaveConfigurationCompleted {
            // Subscribing the same method twice and then removing it once leaves one copy: A, A
            // minus A is A, because each Remove call takes out only the last occurrence.
            add {
                SaveConfigurationCompletedEventHandler latest = this.SaveConfigurationCompletedEvent;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.SaveConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfigurationCompletedEventHandler latest = this.SaveConfigurationCompletedEvent;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.SaveConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfiguration2Completed over this.SaveConfiguration2CompletedEvent, same retrying exchange.
        /// </summary>
        public event SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed {
            // SaveConfiguration2Completed and SaveConfigurationCompleted keep separate fields, so
            // each needs its own subscription.
            add {
                SaveConfiguration2CompletedEventHandler latest = this.SaveConfiguration2CompletedEvent;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.SaveConfiguration2CompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfiguration2CompletedEventHandler latest = this.SaveConfiguration2CompletedEvent;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.SaveConfiguration2CompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveFm4ConfigurationCompleted over this.SaveFm4ConfigurationCompletedEvent, same retrying exchange.
        /// </summary>
        public event SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted {
            // Nothing is written until CompareExchange runs. If building updated throws, the field
            // is left exactly as it was, and the exception reaches the caller of add.
            add {
                SaveFm4ConfigurationCompletedEventHandler latest = this.SaveFm4ConfigurationCompletedEvent;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.SaveFm4ConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveFm4ConfigurationCompletedEventHandler latest = this.SaveFm4ConfigurationCompletedEvent;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					// Remove matches by target and method, so a handler created from the same
					// instance method on the same object is removed even if it is a different
					// delegate instance.
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.SaveFm4ConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveBulkConfigurationCompleted over this.SaveBulkConfigurationCompletedEvent, same pattern.
        /// </summary>
        public event SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted {
            // Interlocked.CompareExchange<T> accepts only reference types. Delegate types are
            // reference types, so the generic overload works on the handler field directly,
            // without casts to object.
            add {
                SaveBulkConfigurationCompletedEventHandler latest = this.SaveBulkConfigurationCompletedEvent;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.SaveBulkConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveBulkConfigurationCompletedEventHandler latest = this.SaveBulkConfigurationCompletedEvent;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.SaveBulkConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// RenameConfigurationTemplateCompleted over this.RenameConfigurationTemplateCompletedEvent, same pattern.
        /// </summary>
        public event RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted {
            // With three or more threads adding at once, the loop still finishes. Every failed
            // exchange means another thread's exchange succeeded, so the field always moves
            // forward, and each adder finishes once its own exchange is the next one to land.
            add {
                RenameConfigurationTemplateCompletedEventHandler latest = this.RenameConfigurationTemplateCompletedEvent;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.RenameConfigurationTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				RenameConfigurationTemplateCompletedEventHandler latest = this.RenameConfigurationTemplateCompletedEvent;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.RenameConfigurationTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// DeleteConfigurationTemplateCompleted over this.DeleteConfigurationTemplateCompletedEvent, same pattern.
        /// </summary>
        public event DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted {
            // Each event carries its own copy of this loop, so a change to the retry logic applies
            // only to the accessor it is made in.
            add {
                DeleteConfigurationTemplateCompletedEventHandler latest = this.DeleteConfigurationTemplateCompletedEvent;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.DeleteConfigurationTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				DeleteConfigurationTemplateCompletedEventHandler latest = this.DeleteConfigurationTemplateCompletedEvent;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.DeleteConfigurationTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationListCompleted over this.GetConfigurationListCompletedEvent, same pattern.
        /// </summary>
        public event GetConfigurationListCompletedEventHandler GetConfigurationListCompleted {
            // The while condition tests latest, not the field. latest is the value CompareExchange
            // found, so comparing it with current tells exactly whether this pass's write
            // happened. A second read of the field could already show another thread's later
            // change.
            add {
                GetConfigurationListCompletedEventHandler latest = this.GetConfigurationListCompletedEvent;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.GetConfigurationListCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationListCompletedEventHandler latest = this.GetConfigurationListCompletedEvent;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.GetConfigurationListCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsTemplateCompleted over this.SaveConfigurationAsTemplateCompletedEvent, same pattern.
        /// </summary>
        public event SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted {
            add {
                SaveConfigurationAsTemplateCompletedEventHandler latest = this.SaveConfigurationAsTemplateCompletedEvent;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.SaveConfigurationAsTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // A remove that runs before any add sees a null field. It returns after one pass with
            // the field still null, so unsubscribing without a prior subscribe has no effect.
            remove {
				SaveConfigurationAsTemplateCompletedEventHandler latest = this.SaveConfigurationAsTemplateCompletedEvent;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.SaveConfigurationAsTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsGlobalTemplateCompleted over this.SaveConfigurationAsGlobalTemplateCompletedEvent, same pattern.
        /// </summary>
        public event SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted {
            add {
                SaveConfigurationAsGlobalTemplateCompletedEventHandler latest = this.SaveConfigurationAsGlobalTemplateCompletedEvent;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.SaveConfigurationAsGlobalTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // SaveConfigurationAsGlobalTemplateCompleted and SaveConfigurationAsTemplateCompleted
            // use different fields, so a handler on one is not removed by unsubscribing from the
            // other.
            remove {
				SaveConfigurationAsGlobalTemplateCompletedEventHandler latest = this.SaveConfigurationAsGlobalTemplateCompletedEvent;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.SaveConfigurationAsGlobalTemplateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetGlobalConfigurationCompleted over this.GetGlobalConfigurationCompletedEvent, same pattern.
        /// </summary>
        public event GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted {
            // A handler added and then removed on this event restores the earlier handlers: A plus
            // X gives A, X, and A, X minus X gives back A.
            add {
                GetGlobalConfigurationCompletedEventHandler latest = this.GetGlobalConfigurationCompletedEvent;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.GetGlobalConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetGlobalConfigurationCompletedEventHandler latest = this.GetGlobalConfigurationCompletedEvent;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.GetGlobalConfigurationCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersCompleted over this.GetConfigurationParametersCompletedEvent, same pattern.
        /// </summary>
        public event GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted {
            // GetConfigurationParametersCompleted and
            // GetConfigurationParametersByModuleTypeCompleted have separate fields and separate
            // subscriber lists.
            add {
                GetConfigurationParametersCompletedEventHandler latest = this.GetConfigurationParametersCompletedEvent;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.GetConfigurationParametersCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationParametersCompletedEventHandler latest = this.GetConfigurationParametersCompletedEvent;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.GetConfigurationParametersCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersByModuleTypeCompleted over this.GetConfigurationParametersByModuleTypeCompletedEvent, same pattern.
        /// </summary>
        public event GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted {
            add {
                GetConfigurationParametersByModuleTypeCompletedEventHandler latest = this.GetConfigurationParametersByModuleTypeCompletedEvent;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.GetConfigurationParametersByModuleTypeCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationParametersByModuleTypeCompletedEventHandler latest = this.GetConfigurationParametersByModuleTypeCompletedEvent;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.GetConfigurationParametersByModuleTypeCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectKeySaveCompleted over this.ObjectKeySaveCompletedEvent, same pattern.
        /// </summary>
        public event ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted {
            // ObjectKeySaveCompleted and KeySaveCompleted are distinct events over distinct
            // fields.
            add {
                ObjectKeySaveCompletedEventHandler latest = this.ObjectKeySaveCompletedEvent;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.ObjectKeySaveCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				ObjectKeySaveCompletedEventHandler latest = this.ObjectKeySaveCompletedEvent;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.ObjectKeySaveCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// KeySaveCompleted over this.KeySaveCompletedEvent, same pattern.
        /// </summary>
        public event KeySaveCompletedEventHandler KeySaveCompleted {
            add {
                KeySaveCompletedEventHandler latest = this.KeySaveCompletedEvent;
				KeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.KeySaveCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // When a remove's exchange fails, the next pass searches the newer list again. value
            // is then taken from wherever its last occurrence now sits, which may differ from the
            // first pass.
            remove {
				KeySaveCompletedEventHandler latest = this.KeySaveCompletedEvent;
				KeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.KeySaveCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectUpdateCompleted over this.ObjectUpdateCompletedEvent, same pattern.
        /// </summary>
        public event ObjectUpdateCompletedEventHandler ObjectUpdateCompleted {
            // Handlers run in the order their exchanges succeeded, not in the order add was
            // called. If two adds start together, the one whose exchange lands first comes first
            // in the list.
            add {
                ObjectUpdateCompletedEventHandler latest = this.ObjectUpdateCompletedEvent;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.ObjectUpdateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				ObjectUpdateCompletedEventHandler latest = this.ObjectUpdateCompletedEvent;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.ObjectUpdateCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsCompleted over this.GetClientObjectsCompletedEvent, same pattern.
        /// </summary>
        public event GetClientObjectsCompletedEventHandler GetClientObjectsCompleted {
            // GetClientObjectsCompleted and GetClientObjectsExtCompleted keep separate lists, so
            // subscribing to one does not subscribe to the other.
            add {
                GetClientObjectsCompletedEventHandler latest = this.GetClientObjectsCompletedEvent;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.GetClientObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetClientObjectsCompletedEventHandler latest = this.GetClientObjectsCompletedEvent;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.GetClientObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsExtCompleted over this.GetClientObjectsExtCompletedEvent, same pattern.
        /// </summary>
        public event GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted {
            add {
                GetClientObjectsExtCompletedEventHandler latest = this.GetClientObjectsExtCompletedEvent;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.GetClientObjectsExtCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetClientObjectsExtCompletedEventHandler latest = this.GetClientObjectsExtCompletedEvent;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.GetClientObjectsExtCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsCompleted over this.GetObjectsCompletedEvent, same pattern.
        /// </summary>
        public event GetObjectsCompletedEventHandler GetObjectsCompleted {
            // Adding the same handler from several threads gives one entry per call. Each call
            // appends on its own, and no pass checks for a copy already in the list.
            add {
                GetObjectsCompletedEventHandler latest = this.GetObjectsCompletedEvent;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.GetObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetObjectsCompletedEventHandler latest = this.GetObjectsCompletedEvent;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.GetObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsIdListBySmsCommandCompleted over this.GetObjectsIdListBySmsCommandCompletedEvent, same pattern.
        /// </summary>
        public event GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted {
            add {
                GetObjectsIdListBySmsCommandCompletedEventHandler latest = this.GetObjectsIdListBySmsCommandCompletedEvent;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.GetObjectsIdListBySmsCommandCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetObjectsIdListBySmsCommandCompletedEventHandler latest = this.GetObjectsIdListBySmsCommandCompletedEvent;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.GetObjectsIdListBySmsCommandCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// UpdateObjectGroupsCompleted over this.UpdateObjectGroupsCompletedEvent, same pattern.
        /// </summary>
        public event UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted {
            // A remove racing with the add of the same handler on another thread can land either
            // way. If the remove's exchange comes first, it finds value absent and changes
            // nothing, and the add then stores value.
            add {
                UpdateObjectGroupsCompletedEventHandler latest = this.UpdateObjectGroupsCompletedEvent;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = latest;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.UpdateObjectGroupsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				UpdateObjectGroupsCompletedEventHandler latest = this.UpdateObjectGroupsCompletedEvent;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = latest;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.UpdateObjectGroupsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetLoginObjectsCompleted over this.GetLoginObjectsCompletedEvent, same pattern.
        /// </summary>
        public event GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted {
            // GetLoginObjectsCompleted and AttachLoginObjectCompleted below each own their field.
            add {
                GetLoginObjectsCompletedEventHandler latest = this.GetLoginObjectsCompletedEvent;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.GetLoginObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetLoginObjectsCompletedEventHandler latest = this.GetLoginObjectsCompletedEvent;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.GetLoginObjectsCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// AttachLoginObjectCompleted over this.AttachLoginObjectCompletedEvent, same pattern. Each event here owns exactly one
        /// field; pointing two accessors at the same field would merge their subscriber lists.
        /// </summary>
        public event AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted {
            add {
                AttachLoginObjectCompletedEventHandler latest = this.AttachLoginObjectCompletedEvent;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = latest;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Combine(current, value);
					// The loop ends only when no other thread changed this.AttachLoginObjectCompletedEvent between the read and
					// the exchange; under contention it may run several passes but each pass does
					// bounded work.
					latest = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.AttachLoginObjectCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // This remove returns only after its own exchange has succeeded. At that point, the
            // last occurrence of value is gone from the list the remove last saw. A later add from
            // another thread may put value back.
            remove {
				AttachLoginObjectCompletedEventHandler latest = this.AttachLoginObjectCompletedEvent;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = latest;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.AttachLoginObjectCompletedEvent, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
    }
}
