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
            add {
                // Take one snapshot of the list before the loop. Each later pass starts from the
                // value CompareExchange returned, not from a fresh read, so no pass can pair an
                // old list with a newer compare.
                GetUserFeaturesCompletedEventHandler latest = this.an;
				GetUserFeaturesCompletedEventHandler current;
				do {
					current = latest;
					// Delegate.Combine never changes current; it builds a new invocation list. If
					// current is null, updated is just value. If value is null, updated is
					// current. The same handler added twice appears twice and will be invoked
					// twice.
					GetUserFeaturesCompletedEventHandler updated = (GetUserFeaturesCompletedEventHandler)System.Delegate.Combine(current, value);
					// CompareExchange writes updated into this.an only if this.an still holds
					// current, and it returns what it found either way. If another thread added or
					// removed a handler after current was read, the write is skipped and the loop
					// retries with the newer list. A plain assignment here would silently drop
					// that other thread's change.
					latest = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.an, updated, current);
				}
				while ((object)latest != (object)current);
            }
            // Unsubscribing mirrors add: snapshot, build a new list without value, then publish
            // only if nothing changed meanwhile.
            remove {
				GetUserFeaturesCompletedEventHandler latest = this.an;
				GetUserFeaturesCompletedEventHandler current;
				do
				{
					current = latest;
					// Delegate.Remove drops the last occurrence of value's invocation list and
					// returns a new delegate. If value is not subscribed, updated is current
					// unchanged, so the exchange succeeds and removal is a no-op. Removing the
					// only handler yields null.
					GetUserFeaturesCompletedEventHandler updated = (GetUserFeaturesCompletedEventHandler)System.Delegate.Remove(current, value);
					// Same compare-and-swap as in add. A removal racing with an add on another
					// thread is retried, so neither change overwrites the other.
					latest = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.an, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }

        /// <summary>
        /// EnableUserFeatureCompleted uses the same compare-and-swap pattern over this.ao. Handlers
        /// run in the order they were added, because Combine appends.
        /// </summary>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted {
            add {
                EnableUserFeatureCompletedEventHandler latest = this.ao;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// Retry until the value read back equals the snapshot used to build updated;
					// only then is updated the stored list.
					latest = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.ao, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				EnableUserFeatureCompletedEventHandler latest = this.ao;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					// Removing a handler not present, or a null value, leaves this.ao unchanged
					// after one pass.
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.ao, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// DisableUserFeatureCompleted subscribes and unsubscribes over this.ap with the same
        /// retrying exchange.
        /// </summary>
        public event DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted {
            add {
                DisableUserFeatureCompletedEventHandler latest = this.ap;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// A failed exchange hands back the newer list, which becomes current on the
					// next pass.
					latest = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.ap, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				DisableUserFeatureCompletedEventHandler latest = this.ap;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = latest;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.ap, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationCompleted keeps its handlers in this.aq, updated only through
        /// CompareExchange so concurrent subscribers are not lost.
        /// </summary>
        public event GetConfigurationCompletedEventHandler GetConfigurationCompleted {
            add {
                GetConfigurationCompletedEventHandler latest = this.aq;
				GetConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.aq, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationCompletedEventHandler latest = this.aq;
				GetConfigurationCompletedEventHandler current;
				do
				{
					// Each retry recomputes the removal against the latest list, so a handler
					// added meanwhile by another thread is kept.
					current = latest;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.aq, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfiguration2Completed uses this.ar with the same add and remove loop.
        /// </summary>
        public event GetConfiguration2CompletedEventHandler GetConfiguration2Completed {
            add {
                GetConfiguration2CompletedEventHandler latest = this.ar;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					// Equality below is tested by reference. Delegate's == operator compares
					// invocation lists by value, so two distinct but equal lists would stop the
					// loop too early; the casts to object avoid that.
					latest = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.ar, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfiguration2CompletedEventHandler latest = this.ar;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.ar, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationCompleted over this.at follows the same rules: duplicates allowed,
        /// removal of an absent handler is a no-op.
        /// </summary>
        public event SaveConfigurationCompletedEventHandler SaveConfigurationCompleted {
            add {
                SaveConfigurationCompletedEventHandler latest = this.at;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.at, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfigurationCompletedEventHandler latest = this.at;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.at, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfiguration2Completed over this.au, same retrying exchange.
        /// </summary>
        public event SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed {
            add {
                SaveConfiguration2CompletedEventHandler latest = this.au;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.au, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfiguration2CompletedEventHandler latest = this.au;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.au, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveFm4ConfigurationCompleted over this.av, same retrying exchange.
        /// </summary>
        public event SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted {
            add {
                SaveFm4ConfigurationCompletedEventHandler latest = this.av;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.av, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveFm4ConfigurationCompletedEventHandler latest = this.av;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					// Remove matches by target and method, so a handler created from the same
					// instance method on the same object is removed even if it is a different
					// delegate instance.
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.av, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveBulkConfigurationCompleted over this.aw, same pattern.
        /// </summary>
        public event SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted {
            add {
                SaveBulkConfigurationCompletedEventHandler latest = this.aw;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.aw, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveBulkConfigurationCompletedEventHandler latest = this.aw;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.aw, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// RenameConfigurationTemplateCompleted over this.ax, same pattern.
        /// </summary>
        public event RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted {
            add {
                RenameConfigurationTemplateCompletedEventHandler latest = this.ax;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.ax, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				RenameConfigurationTemplateCompletedEventHandler latest = this.ax;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.ax, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// DeleteConfigurationTemplateCompleted over this.ay, same pattern.
        /// </summary>
        public event DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted {
            add {
                DeleteConfigurationTemplateCompletedEventHandler latest = this.ay;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.ay, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				DeleteConfigurationTemplateCompletedEventHandler latest = this.ay;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.ay, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationListCompleted over this.az, same pattern.
        /// </summary>
        public event GetConfigurationListCompletedEventHandler GetConfigurationListCompleted {
            add {
                GetConfigurationListCompletedEventHandler latest = this.az;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.az, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationListCompletedEventHandler latest = this.az;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.az, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsTemplateCompleted over this.ba, same pattern.
        /// </summary>
        public event SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted {
            add {
                SaveConfigurationAsTemplateCompletedEventHandler latest = this.ba;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.ba, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfigurationAsTemplateCompletedEventHandler latest = this.ba;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.ba, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsGlobalTemplateCompleted over this.bb, same pattern.
        /// </summary>
        public event SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted {
            add {
                SaveConfigurationAsGlobalTemplateCompletedEventHandler latest = this.bb;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.bb, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				SaveConfigurationAsGlobalTemplateCompletedEventHandler latest = this.bb;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = latest;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.bb, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetGlobalConfigurationCompleted over this.bc, same pattern.
        /// </summary>
        public event GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted {
            add {
                GetGlobalConfigurationCompletedEventHandler latest = this.bc;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.bc, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetGlobalConfigurationCompletedEventHandler latest = this.bc;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = latest;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.bc, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersCompleted over this.bd, same pattern.
        /// </summary>
        public event GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted {
            add {
                GetConfigurationParametersCompletedEventHandler latest = this.bd;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.bd, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationParametersCompletedEventHandler latest = this.bd;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.bd, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersByModuleTypeCompleted over this.be, same pattern.
        /// </summary>
        public event GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted {
            add {
                GetConfigurationParametersByModuleTypeCompletedEventHandler latest = this.be;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.be, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetConfigurationParametersByModuleTypeCompletedEventHandler latest = this.be;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = latest;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.be, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectKeySaveCompleted over this.bf, same pattern.
        /// </summary>
        public event ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted {
            add {
                ObjectKeySaveCompletedEventHandler latest = this.bf;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.bf, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				ObjectKeySaveCompletedEventHandler latest = this.bf;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.bf, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// KeySaveCompleted over this.bg, same pattern.
        /// </summary>
        public event KeySaveCompletedEventHandler KeySaveCompleted {
            add {
                KeySaveCompletedEventHandler latest = this.bg;
				KeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.bg, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				KeySaveCompletedEventHandler latest = this.bg;
				KeySaveCompletedEventHandler current;
				do
				{
					current = latest;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.bg, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectUpdateCompleted over this.bh, same pattern.
        /// </summary>
        public event ObjectUpdateCompletedEventHandler ObjectUpdateCompleted {
            add {
                ObjectUpdateCompletedEventHandler latest = this.bh;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.bh, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				ObjectUpdateCompletedEventHandler latest = this.bh;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = latest;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.bh, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsCompleted over this.bi, same pattern.
        /// </summary>
        public event GetClientObjectsCompletedEventHandler GetClientObjectsCompleted {
            add {
                GetClientObjectsCompletedEventHandler latest = this.bi;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.bi, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetClientObjectsCompletedEventHandler latest = this.bi;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.bi, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsExtCompleted over this.bj, same pattern.
        /// </summary>
        public event GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted {
            add {
                GetClientObjectsExtCompletedEventHandler latest = this.bj;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.bj, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetClientObjectsExtCompletedEventHandler latest = this.bj;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = latest;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.bj, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsCompleted over this.bk, same pattern.
        /// </summary>
        public event GetObjectsCompletedEventHandler GetObjectsCompleted {
            add {
                GetObjectsCompletedEventHandler latest = this.bk;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.bk, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetObjectsCompletedEventHandler latest = this.bk;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.bk, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsIdListBySmsCommandCompleted over this.bl, same pattern.
        /// </summary>
        public event GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted {
            add {
                GetObjectsIdListBySmsCommandCompletedEventHandler latest = this.bl;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.bl, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetObjectsIdListBySmsCommandCompletedEventHandler latest = this.bl;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = latest;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.bl, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// UpdateObjectGroupsCompleted over this.bm, same pattern.
        /// </summary>
        public event UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted {
            add {
                UpdateObjectGroupsCompletedEventHandler latest = this.bm;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = latest;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.bm, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				UpdateObjectGroupsCompletedEventHandler latest = this.bm;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = latest;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.bm, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// GetLoginObjectsCompleted over this.bn, same pattern.
        /// </summary>
        public event GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted {
            add {
                GetLoginObjectsCompletedEventHandler latest = this.bn;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.bn, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				GetLoginObjectsCompletedEventHandler latest = this.bn;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = latest;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.bn, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
        
        /// <summary>
        /// AttachLoginObjectCompleted over this.bo, same pattern. Each event here owns exactly one
        /// field; pointing two accessors at the same field would merge their subscriber lists.
        /// </summary>
        public event AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted {
            add {
                AttachLoginObjectCompletedEventHandler latest = this.bo;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = latest;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Combine(current, value);
					// The loop ends only when no other thread changed this.bo between the read and
					// the exchange; under contention it may run several passes but each pass does
					// bounded work.
					latest = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.bo, updated, current);
				}
				while ((object)latest != (object)current);
            }
            remove {
				AttachLoginObjectCompletedEventHandler latest = this.bo;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = latest;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Remove(current, value);
					latest = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.bo, updated, current);
				}
				while ((object)latest != (object)current);
            }
        }
    }
}
