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
                GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted2 = this.an;
				GetUserFeaturesCompletedEventHandler current;
				do {
					current = GetUserFeaturesCompleted2;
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
					GetUserFeaturesCompleted2 = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.an, updated, current);
				}
				while ((object)GetUserFeaturesCompleted2 != (object)current);
            }
            // Unsubscribing mirrors add: snapshot, build a new list without value, then publish
            // only if nothing changed meanwhile.
            remove {
				GetUserFeaturesCompletedEventHandler GetUserFeaturesCompleted2 = this.an;
				GetUserFeaturesCompletedEventHandler current;
				do
				{
					current = GetUserFeaturesCompleted2;
					// Delegate.Remove drops the last occurrence of value's invocation list and
					// returns a new delegate. If value is not subscribed, updated is current
					// unchanged, so the exchange succeeds and removal is a no-op. Removing the
					// only handler yields null.
					GetUserFeaturesCompletedEventHandler updated = (GetUserFeaturesCompletedEventHandler)System.Delegate.Remove(current, value);
					// Same compare-and-swap as in add. A removal racing with an add on another
					// thread is retried, so neither change overwrites the other.
					GetUserFeaturesCompleted2 = System.Threading.Interlocked.CompareExchange<GetUserFeaturesCompletedEventHandler>(ref this.an, updated, current);
				}
				while ((object)GetUserFeaturesCompleted2 != (object)current);
            }
        }

        /// <summary>
        /// EnableUserFeatureCompleted uses the same compare-and-swap pattern over this.ao. Handlers
        /// run in the order they were added, because Combine appends.
        /// </summary>
        public event EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted {
            add {
                EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted2 = this.ao;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = EnableUserFeatureCompleted2;
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// Retry until the value read back equals the snapshot used to build updated;
					// only then is updated the stored list.
					EnableUserFeatureCompleted2 = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.ao, updated, current);
				}
				while ((object)EnableUserFeatureCompleted2 != (object)current);
            }
            remove {
				EnableUserFeatureCompletedEventHandler EnableUserFeatureCompleted2 = this.ao;
				EnableUserFeatureCompletedEventHandler current;
				do
				{
					current = EnableUserFeatureCompleted2;
					// Removing a handler not present, or a null value, leaves this.ao unchanged
					// after one pass.
					EnableUserFeatureCompletedEventHandler updated = (EnableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					EnableUserFeatureCompleted2 = System.Threading.Interlocked.CompareExchange<EnableUserFeatureCompletedEventHandler>(ref this.ao, updated, current);
				}
				while ((object)EnableUserFeatureCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// DisableUserFeatureCompleted subscribes and unsubscribes over this.ap with the same
        /// retrying exchange.
        /// </summary>
        public event DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted {
            add {
                DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted2 = this.ap;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = DisableUserFeatureCompleted2;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Combine(current, value);
					// A failed exchange hands back the newer list, which becomes current on the
					// next pass.
					DisableUserFeatureCompleted2 = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.ap, updated, current);
				}
				while ((object)DisableUserFeatureCompleted2 != (object)current);
            }
            remove {
				DisableUserFeatureCompletedEventHandler DisableUserFeatureCompleted2 = this.ap;
				DisableUserFeatureCompletedEventHandler current;
				do
				{
					current = DisableUserFeatureCompleted2;
					DisableUserFeatureCompletedEventHandler updated = (DisableUserFeatureCompletedEventHandler)System.Delegate.Remove(current, value);
					DisableUserFeatureCompleted2 = System.Threading.Interlocked.CompareExchange<DisableUserFeatureCompletedEventHandler>(ref this.ap, updated, current);
				}
				while ((object)DisableUserFeatureCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationCompleted keeps its handlers in this.aq, updated only through
        /// CompareExchange so concurrent subscribers are not lost.
        /// </summary>
        public event GetConfigurationCompletedEventHandler GetConfigurationCompleted {
            add {
                GetConfigurationCompletedEventHandler GetConfigurationCompleted2 = this.aq;
				GetConfigurationCompletedEventHandler current;
				do
				{
					current = GetConfigurationCompleted2;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					GetConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.aq, updated, current);
				}
				while ((object)GetConfigurationCompleted2 != (object)current);
            }
            remove {
				GetConfigurationCompletedEventHandler GetConfigurationCompleted2 = this.aq;
				GetConfigurationCompletedEventHandler current;
				do
				{
					// Each retry recomputes the removal against the latest list, so a handler
					// added meanwhile by another thread is kept.
					current = GetConfigurationCompleted2;
					GetConfigurationCompletedEventHandler updated = (GetConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					GetConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationCompletedEventHandler>(ref this.aq, updated, current);
				}
				while ((object)GetConfigurationCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfiguration2Completed uses this.ar with the same add and remove loop.
        /// </summary>
        public event GetConfiguration2CompletedEventHandler GetConfiguration2Completed {
            add {
                GetConfiguration2CompletedEventHandler GetConfiguration2Completed2 = this.ar;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = GetConfiguration2Completed2;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					// Equality below is tested by reference. Delegate's == operator compares
					// invocation lists by value, so two distinct but equal lists would stop the
					// loop too early; the casts to object avoid that.
					GetConfiguration2Completed2 = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.ar, updated, current);
				}
				while ((object)GetConfiguration2Completed2 != (object)current);
            }
            remove {
				GetConfiguration2CompletedEventHandler GetConfiguration2Completed2 = this.ar;
				GetConfiguration2CompletedEventHandler current;
				do
				{
					current = GetConfiguration2Completed2;
					GetConfiguration2CompletedEventHandler updated = (GetConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					GetConfiguration2Completed2 = System.Threading.Interlocked.CompareExchange<GetConfiguration2CompletedEventHandler>(ref this.ar, updated, current);
				}
				while ((object)GetConfiguration2Completed2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationCompleted over this.at follows the same rules: duplicates allowed,
        /// removal of an absent handler is a no-op.
        /// </summary>
        public event SaveConfigurationCompletedEventHandler SaveConfigurationCompleted {
            add {
                SaveConfigurationCompletedEventHandler SaveConfigurationCompleted2 = this.at;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = SaveConfigurationCompleted2;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					SaveConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.at, updated, current);
				}
				while ((object)SaveConfigurationCompleted2 != (object)current);
            }
            remove {
				SaveConfigurationCompletedEventHandler SaveConfigurationCompleted2 = this.at;
				SaveConfigurationCompletedEventHandler current;
				do
				{
					current = SaveConfigurationCompleted2;
					SaveConfigurationCompletedEventHandler updated = (SaveConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					SaveConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationCompletedEventHandler>(ref this.at, updated, current);
				}
				while ((object)SaveConfigurationCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfiguration2Completed over this.au, same retrying exchange.
        /// </summary>
        public event SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed {
            add {
                SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed2 = this.au;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = SaveConfiguration2Completed2;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Combine(current, value);
					SaveConfiguration2Completed2 = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.au, updated, current);
				}
				while ((object)SaveConfiguration2Completed2 != (object)current);
            }
            remove {
				SaveConfiguration2CompletedEventHandler SaveConfiguration2Completed2 = this.au;
				SaveConfiguration2CompletedEventHandler current;
				do
				{
					current = SaveConfiguration2Completed2;
					SaveConfiguration2CompletedEventHandler updated = (SaveConfiguration2CompletedEventHandler)System.Delegate.Remove(current, value);
					SaveConfiguration2Completed2 = System.Threading.Interlocked.CompareExchange<SaveConfiguration2CompletedEventHandler>(ref this.au, updated, current);
				}
				while ((object)SaveConfiguration2Completed2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveFm4ConfigurationCompleted over this.av, same retrying exchange.
        /// </summary>
        public event SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted {
            add {
                SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted2 = this.av;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = SaveFm4ConfigurationCompleted2;
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					SaveFm4ConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.av, updated, current);
				}
				while ((object)SaveFm4ConfigurationCompleted2 != (object)current);
            }
            remove {
				SaveFm4ConfigurationCompletedEventHandler SaveFm4ConfigurationCompleted2 = this.av;
				SaveFm4ConfigurationCompletedEventHandler current;
				do
				{
					current = SaveFm4ConfigurationCompleted2;
					// Remove matches by target and method, so a handler created from the same
					// instance method on the same object is removed even if it is a different
					// delegate instance.
					SaveFm4ConfigurationCompletedEventHandler updated = (SaveFm4ConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					SaveFm4ConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveFm4ConfigurationCompletedEventHandler>(ref this.av, updated, current);
				}
				while ((object)SaveFm4ConfigurationCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveBulkConfigurationCompleted over this.aw, same pattern.
        /// </summary>
        public event SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted {
            add {
                SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted2 = this.aw;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = SaveBulkConfigurationCompleted2;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					SaveBulkConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.aw, updated, current);
				}
				while ((object)SaveBulkConfigurationCompleted2 != (object)current);
            }
            remove {
				SaveBulkConfigurationCompletedEventHandler SaveBulkConfigurationCompleted2 = this.aw;
				SaveBulkConfigurationCompletedEventHandler current;
				do
				{
					current = SaveBulkConfigurationCompleted2;
					SaveBulkConfigurationCompletedEventHandler updated = (SaveBulkConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					SaveBulkConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<SaveBulkConfigurationCompletedEventHandler>(ref this.aw, updated, current);
				}
				while ((object)SaveBulkConfigurationCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// RenameConfigurationTemplateCompleted over this.ax, same pattern.
        /// </summary>
        public event RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted {
            add {
                RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted2 = this.ax;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = RenameConfigurationTemplateCompleted2;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					RenameConfigurationTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.ax, updated, current);
				}
				while ((object)RenameConfigurationTemplateCompleted2 != (object)current);
            }
            remove {
				RenameConfigurationTemplateCompletedEventHandler RenameConfigurationTemplateCompleted2 = this.ax;
				RenameConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = RenameConfigurationTemplateCompleted2;
					RenameConfigurationTemplateCompletedEventHandler updated = (RenameConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					RenameConfigurationTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<RenameConfigurationTemplateCompletedEventHandler>(ref this.ax, updated, current);
				}
				while ((object)RenameConfigurationTemplateCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// DeleteConfigurationTemplateCompleted over this.ay, same pattern.
        /// </summary>
        public event DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted {
            add {
                DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted2 = this.ay;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = DeleteConfigurationTemplateCompleted2;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					DeleteConfigurationTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.ay, updated, current);
				}
				while ((object)DeleteConfigurationTemplateCompleted2 != (object)current);
            }
            remove {
				DeleteConfigurationTemplateCompletedEventHandler DeleteConfigurationTemplateCompleted2 = this.ay;
				DeleteConfigurationTemplateCompletedEventHandler current;
				do
				{
					current = DeleteConfigurationTemplateCompleted2;
					DeleteConfigurationTemplateCompletedEventHandler updated = (DeleteConfigurationTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					DeleteConfigurationTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<DeleteConfigurationTemplateCompletedEventHandler>(ref this.ay, updated, current);
				}
				while ((object)DeleteConfigurationTemplateCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationListCompleted over this.az, same pattern.
        /// </summary>
        public event GetConfigurationListCompletedEventHandler GetConfigurationListCompleted {
            add {
                GetConfigurationListCompletedEventHandler GetConfigurationListCompleted2 = this.az;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = GetConfigurationListCompleted2;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Combine(current, value);
					GetConfigurationListCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.az, updated, current);
				}
				while ((object)GetConfigurationListCompleted2 != (object)current);
            }
            remove {
				GetConfigurationListCompletedEventHandler GetConfigurationListCompleted2 = this.az;
				GetConfigurationListCompletedEventHandler current;
				do
				{
					current = GetConfigurationListCompleted2;
					GetConfigurationListCompletedEventHandler updated = (GetConfigurationListCompletedEventHandler)System.Delegate.Remove(current, value);
					GetConfigurationListCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationListCompletedEventHandler>(ref this.az, updated, current);
				}
				while ((object)GetConfigurationListCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsTemplateCompleted over this.ba, same pattern.
        /// </summary>
        public event SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted {
            add {
                SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted2 = this.ba;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = SaveConfigurationAsTemplateCompleted2;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					SaveConfigurationAsTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.ba, updated, current);
				}
				while ((object)SaveConfigurationAsTemplateCompleted2 != (object)current);
            }
            remove {
				SaveConfigurationAsTemplateCompletedEventHandler SaveConfigurationAsTemplateCompleted2 = this.ba;
				SaveConfigurationAsTemplateCompletedEventHandler current;
				do
				{
					current = SaveConfigurationAsTemplateCompleted2;
					SaveConfigurationAsTemplateCompletedEventHandler updated = (SaveConfigurationAsTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					SaveConfigurationAsTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsTemplateCompletedEventHandler>(ref this.ba, updated, current);
				}
				while ((object)SaveConfigurationAsTemplateCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// SaveConfigurationAsGlobalTemplateCompleted over this.bb, same pattern.
        /// </summary>
        public event SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted {
            add {
                SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted2 = this.bb;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = SaveConfigurationAsGlobalTemplateCompleted2;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Combine(current, value);
					SaveConfigurationAsGlobalTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.bb, updated, current);
				}
				while ((object)SaveConfigurationAsGlobalTemplateCompleted2 != (object)current);
            }
            remove {
				SaveConfigurationAsGlobalTemplateCompletedEventHandler SaveConfigurationAsGlobalTemplateCompleted2 = this.bb;
				SaveConfigurationAsGlobalTemplateCompletedEventHandler current;
				do
				{
					current = SaveConfigurationAsGlobalTemplateCompleted2;
					SaveConfigurationAsGlobalTemplateCompletedEventHandler updated = (SaveConfigurationAsGlobalTemplateCompletedEventHandler)System.Delegate.Remove(current, value);
					SaveConfigurationAsGlobalTemplateCompleted2 = System.Threading.Interlocked.CompareExchange<SaveConfigurationAsGlobalTemplateCompletedEventHandler>(ref this.bb, updated, current);
				}
				while ((object)SaveConfigurationAsGlobalTemplateCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetGlobalConfigurationCompleted over this.bc, same pattern.
        /// </summary>
        public event GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted {
            add {
                GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted2 = this.bc;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = GetGlobalConfigurationCompleted2;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Combine(current, value);
					GetGlobalConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.bc, updated, current);
				}
				while ((object)GetGlobalConfigurationCompleted2 != (object)current);
            }
            remove {
				GetGlobalConfigurationCompletedEventHandler GetGlobalConfigurationCompleted2 = this.bc;
				GetGlobalConfigurationCompletedEventHandler current;
				do
				{
					current = GetGlobalConfigurationCompleted2;
					GetGlobalConfigurationCompletedEventHandler updated = (GetGlobalConfigurationCompletedEventHandler)System.Delegate.Remove(current, value);
					GetGlobalConfigurationCompleted2 = System.Threading.Interlocked.CompareExchange<GetGlobalConfigurationCompletedEventHandler>(ref this.bc, updated, current);
				}
				while ((object)GetGlobalConfigurationCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersCompleted over this.bd, same pattern.
        /// </summary>
        public event GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted {
            add {
                GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted2 = this.bd;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = GetConfigurationParametersCompleted2;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Combine(current, value);
					GetConfigurationParametersCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.bd, updated, current);
				}
				while ((object)GetConfigurationParametersCompleted2 != (object)current);
            }
            remove {
				GetConfigurationParametersCompletedEventHandler GetConfigurationParametersCompleted2 = this.bd;
				GetConfigurationParametersCompletedEventHandler current;
				do
				{
					current = GetConfigurationParametersCompleted2;
					GetConfigurationParametersCompletedEventHandler updated = (GetConfigurationParametersCompletedEventHandler)System.Delegate.Remove(current, value);
					GetConfigurationParametersCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersCompletedEventHandler>(ref this.bd, updated, current);
				}
				while ((object)GetConfigurationParametersCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetConfigurationParametersByModuleTypeCompleted over this.be, same pattern.
        /// </summary>
        public event GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted {
            add {
                GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted2 = this.be;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = GetConfigurationParametersByModuleTypeCompleted2;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Combine(current, value);
					GetConfigurationParametersByModuleTypeCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.be, updated, current);
				}
				while ((object)GetConfigurationParametersByModuleTypeCompleted2 != (object)current);
            }
            remove {
				GetConfigurationParametersByModuleTypeCompletedEventHandler GetConfigurationParametersByModuleTypeCompleted2 = this.be;
				GetConfigurationParametersByModuleTypeCompletedEventHandler current;
				do
				{
					current = GetConfigurationParametersByModuleTypeCompleted2;
					GetConfigurationParametersByModuleTypeCompletedEventHandler updated = (GetConfigurationParametersByModuleTypeCompletedEventHandler)System.Delegate.Remove(current, value);
					GetConfigurationParametersByModuleTypeCompleted2 = System.Threading.Interlocked.CompareExchange<GetConfigurationParametersByModuleTypeCompletedEventHandler>(ref this.be, updated, current);
				}
				while ((object)GetConfigurationParametersByModuleTypeCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectKeySaveCompleted over this.bf, same pattern.
        /// </summary>
        public event ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted {
            add {
                ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted2 = this.bf;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = ObjectKeySaveCompleted2;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					ObjectKeySaveCompleted2 = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.bf, updated, current);
				}
				while ((object)ObjectKeySaveCompleted2 != (object)current);
            }
            remove {
				ObjectKeySaveCompletedEventHandler ObjectKeySaveCompleted2 = this.bf;
				ObjectKeySaveCompletedEventHandler current;
				do
				{
					current = ObjectKeySaveCompleted2;
					ObjectKeySaveCompletedEventHandler updated = (ObjectKeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					ObjectKeySaveCompleted2 = System.Threading.Interlocked.CompareExchange<ObjectKeySaveCompletedEventHandler>(ref this.bf, updated, current);
				}
				while ((object)ObjectKeySaveCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// KeySaveCompleted over this.bg, same pattern.
        /// </summary>
        public event KeySaveCompletedEventHandler KeySaveCompleted {
            add {
                KeySaveCompletedEventHandler KeySaveCompleted2 = this.bg;
				KeySaveCompletedEventHandler current;
				do
				{
					current = KeySaveCompleted2;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Combine(current, value);
					KeySaveCompleted2 = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.bg, updated, current);
				}
				while ((object)KeySaveCompleted2 != (object)current);
            }
            remove {
				KeySaveCompletedEventHandler KeySaveCompleted2 = this.bg;
				KeySaveCompletedEventHandler current;
				do
				{
					current = KeySaveCompleted2;
					KeySaveCompletedEventHandler updated = (KeySaveCompletedEventHandler)System.Delegate.Remove(current, value);
					KeySaveCompleted2 = System.Threading.Interlocked.CompareExchange<KeySaveCompletedEventHandler>(ref this.bg, updated, current);
				}
				while ((object)KeySaveCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// ObjectUpdateCompleted over this.bh, same pattern.
        /// </summary>
        public event ObjectUpdateCompletedEventHandler ObjectUpdateCompleted {
            add {
                ObjectUpdateCompletedEventHandler ObjectUpdateCompleted2 = this.bh;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = ObjectUpdateCompleted2;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Combine(current, value);
					ObjectUpdateCompleted2 = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.bh, updated, current);
				}
				while ((object)ObjectUpdateCompleted2 != (object)current);
            }
            remove {
				ObjectUpdateCompletedEventHandler ObjectUpdateCompleted2 = this.bh;
				ObjectUpdateCompletedEventHandler current;
				do
				{
					current = ObjectUpdateCompleted2;
					ObjectUpdateCompletedEventHandler updated = (ObjectUpdateCompletedEventHandler)System.Delegate.Remove(current, value);
					ObjectUpdateCompleted2 = System.Threading.Interlocked.CompareExchange<ObjectUpdateCompletedEventHandler>(ref this.bh, updated, current);
				}
				while ((object)ObjectUpdateCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsCompleted over this.bi, same pattern.
        /// </summary>
        public event GetClientObjectsCompletedEventHandler GetClientObjectsCompleted {
            add {
                GetClientObjectsCompletedEventHandler GetClientObjectsCompleted2 = this.bi;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = GetClientObjectsCompleted2;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					GetClientObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.bi, updated, current);
				}
				while ((object)GetClientObjectsCompleted2 != (object)current);
            }
            remove {
				GetClientObjectsCompletedEventHandler GetClientObjectsCompleted2 = this.bi;
				GetClientObjectsCompletedEventHandler current;
				do
				{
					current = GetClientObjectsCompleted2;
					GetClientObjectsCompletedEventHandler updated = (GetClientObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					GetClientObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetClientObjectsCompletedEventHandler>(ref this.bi, updated, current);
				}
				while ((object)GetClientObjectsCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetClientObjectsExtCompleted over this.bj, same pattern.
        /// </summary>
        public event GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted {
            add {
                GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted2 = this.bj;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = GetClientObjectsExtCompleted2;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Combine(current, value);
					GetClientObjectsExtCompleted2 = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.bj, updated, current);
				}
				while ((object)GetClientObjectsExtCompleted2 != (object)current);
            }
            remove {
				GetClientObjectsExtCompletedEventHandler GetClientObjectsExtCompleted2 = this.bj;
				GetClientObjectsExtCompletedEventHandler current;
				do
				{
					current = GetClientObjectsExtCompleted2;
					GetClientObjectsExtCompletedEventHandler updated = (GetClientObjectsExtCompletedEventHandler)System.Delegate.Remove(current, value);
					GetClientObjectsExtCompleted2 = System.Threading.Interlocked.CompareExchange<GetClientObjectsExtCompletedEventHandler>(ref this.bj, updated, current);
				}
				while ((object)GetClientObjectsExtCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsCompleted over this.bk, same pattern.
        /// </summary>
        public event GetObjectsCompletedEventHandler GetObjectsCompleted {
            add {
                GetObjectsCompletedEventHandler GetObjectsCompleted2 = this.bk;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = GetObjectsCompleted2;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					GetObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.bk, updated, current);
				}
				while ((object)GetObjectsCompleted2 != (object)current);
            }
            remove {
				GetObjectsCompletedEventHandler GetObjectsCompleted2 = this.bk;
				GetObjectsCompletedEventHandler current;
				do
				{
					current = GetObjectsCompleted2;
					GetObjectsCompletedEventHandler updated = (GetObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					GetObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetObjectsCompletedEventHandler>(ref this.bk, updated, current);
				}
				while ((object)GetObjectsCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetObjectsIdListBySmsCommandCompleted over this.bl, same pattern.
        /// </summary>
        public event GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted {
            add {
                GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted2 = this.bl;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = GetObjectsIdListBySmsCommandCompleted2;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Combine(current, value);
					GetObjectsIdListBySmsCommandCompleted2 = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.bl, updated, current);
				}
				while ((object)GetObjectsIdListBySmsCommandCompleted2 != (object)current);
            }
            remove {
				GetObjectsIdListBySmsCommandCompletedEventHandler GetObjectsIdListBySmsCommandCompleted2 = this.bl;
				GetObjectsIdListBySmsCommandCompletedEventHandler current;
				do
				{
					current = GetObjectsIdListBySmsCommandCompleted2;
					GetObjectsIdListBySmsCommandCompletedEventHandler updated = (GetObjectsIdListBySmsCommandCompletedEventHandler)System.Delegate.Remove(current, value);
					GetObjectsIdListBySmsCommandCompleted2 = System.Threading.Interlocked.CompareExchange<GetObjectsIdListBySmsCommandCompletedEventHandler>(ref this.bl, updated, current);
				}
				while ((object)GetObjectsIdListBySmsCommandCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// UpdateObjectGroupsCompleted over this.bm, same pattern.
        /// </summary>
        public event UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted {
            add {
                UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted2 = this.bm;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = UpdateObjectGroupsCompleted2;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Combine(current, value);
					UpdateObjectGroupsCompleted2 = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.bm, updated, current);
				}
				while ((object)UpdateObjectGroupsCompleted2 != (object)current);
            }
            remove {
				UpdateObjectGroupsCompletedEventHandler UpdateObjectGroupsCompleted2 = this.bm;
				UpdateObjectGroupsCompletedEventHandler current;
				do
				{
					current = UpdateObjectGroupsCompleted2;
					UpdateObjectGroupsCompletedEventHandler updated = (UpdateObjectGroupsCompletedEventHandler)System.Delegate.Remove(current, value);
					UpdateObjectGroupsCompleted2 = System.Threading.Interlocked.CompareExchange<UpdateObjectGroupsCompletedEventHandler>(ref this.bm, updated, current);
				}
				while ((object)UpdateObjectGroupsCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// GetLoginObjectsCompleted over this.bn, same pattern.
        /// </summary>
        public event GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted {
            add {
                GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted2 = this.bn;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = GetLoginObjectsCompleted2;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Combine(current, value);
					GetLoginObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.bn, updated, current);
				}
				while ((object)GetLoginObjectsCompleted2 != (object)current);
            }
            remove {
				GetLoginObjectsCompletedEventHandler GetLoginObjectsCompleted2 = this.bn;
				GetLoginObjectsCompletedEventHandler current;
				do
				{
					current = GetLoginObjectsCompleted2;
					GetLoginObjectsCompletedEventHandler updated = (GetLoginObjectsCompletedEventHandler)System.Delegate.Remove(current, value);
					GetLoginObjectsCompleted2 = System.Threading.Interlocked.CompareExchange<GetLoginObjectsCompletedEventHandler>(ref this.bn, updated, current);
				}
				while ((object)GetLoginObjectsCompleted2 != (object)current);
            }
        }
        
        /// <summary>
        /// AttachLoginObjectCompleted over this.bo, same pattern. Each event here owns exactly one
        /// field; pointing two accessors at the same field would merge their subscriber lists.
        /// </summary>
        public event AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted {
            add {
                AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted2 = this.bo;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = AttachLoginObjectCompleted2;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Combine(current, value);
					// The loop ends only when no other thread changed this.bo between the read and
					// the exchange; under contention it may run several passes but each pass does
					// bounded work.
					AttachLoginObjectCompleted2 = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.bo, updated, current);
				}
				while ((object)AttachLoginObjectCompleted2 != (object)current);
            }
            remove {
				AttachLoginObjectCompletedEventHandler AttachLoginObjectCompleted2 = this.bo;
				AttachLoginObjectCompletedEventHandler current;
				do
				{
					current = AttachLoginObjectCompleted2;
					AttachLoginObjectCompletedEventHandler updated = (AttachLoginObjectCompletedEventHandler)System.Delegate.Remove(current, value);
					AttachLoginObjectCompleted2 = System.Threading.Interlocked.CompareExchange<AttachLoginObjectCompletedEventHandler>(ref this.bo, updated, current);
				}
				while ((object)AttachLoginObjectCompleted2 != (object)current);
            }
        }
    }
}
