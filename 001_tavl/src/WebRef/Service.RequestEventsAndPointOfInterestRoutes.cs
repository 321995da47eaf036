#pragma warning disable 1591

namespace tavl.WebRef {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    public partial class Service : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Subscription takes no lock. The accessor builds a new immutable delegate and publishes
        /// it only if the backing field still holds the snapshot it was built from. A plain read,
        /// combine and write could let two threads that subscribe at once overwrite each other, so
        /// one handler would never be called.
        /// </summary>
        public event GetClientLastRequestCompletedEventHandler GetClientLastRequestCompleted {
            add {
                // This is a snapshot of the field. It is null when nobody has subscribed yet.
                GetClientLastRequestCompletedEventHandler latest = this.GetClientLastRequestCompletedEvent;
                GetClientLastRequestCompletedEventHandler current;
                do {
                    // Each pass starts from the value the last CompareExchange saw, so a retry
                    // never works on a stale invocation list.
                    current = latest;
                    // Delegates are immutable, so Combine returns a new multicast delegate with
                    // value appended and leaves current unchanged, which keeps current valid if
                    // the swap fails. When current is null the result is value itself, and when
                    // value is null the result is current.
                    GetClientLastRequestCompletedEventHandler updated = (GetClientLastRequestCompletedEventHandler)System.Delegate.Combine(current, value);
                    // CompareExchange writes updated only if the field still references current,
                    // and it always returns what the field held just before. For example, the
                    // field holds A, thread 1 builds A+B, and thread 2 builds A+C and swaps first.
                    // Thread 1 then gets back A+C, which is not current, so it loops, rebuilds
                    // A+C+B and succeeds.
                    latest = System.Threading.Interlocked.CompareExchange(ref this.GetClientLastRequestCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            // Unsubscription uses the same retry loop, so a remove that races with an add on
            // another thread cannot undo that add.
            remove {
                GetClientLastRequestCompletedEventHandler latest = this.GetClientLastRequestCompletedEvent;
                GetClientLastRequestCompletedEventHandler current;
                do {
                    current = latest;
                    // Delegate.Remove takes off the last occurrence of value's invocation list. If
                    // value is not present, the result is current unchanged. Removing the only
                    // handler gives null, which leaves the event with no subscribers.
                    GetClientLastRequestCompletedEventHandler updated = (GetClientLastRequestCompletedEventHandler)System.Delegate.Remove(current, value);
                    // The loop test casts both sides to object so that it compares references.
                    // Delegate equality compares invocation lists, so an equal but distinct list
                    // could end the loop even though the swap had failed.
                    latest = System.Threading.Interlocked.CompareExchange(ref this.GetClientLastRequestCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern as above, backing field GetClientLastRequestByObjCompletedEvent.
        /// </summary>
        public event GetClientLastRequestByObjCompletedEventHandler GetClientLastRequestByObjCompleted {
            // Unlike the first event, this accessor names the backing field without this., but it
            // reads and writes the same kind of instance field.
            add {
                GetClientLastRequestByObjCompletedEventHandler latest = GetClientLastRequestByObjCompletedEvent;
                GetClientLastRequestByObjCompletedEventHandler current;
                do {
                    current = latest;
                    // Adding the same handler twice puts it in the list twice. It then runs twice
                    // per completion and needs two removals.
                    GetClientLastRequestByObjCompletedEventHandler updated = (GetClientLastRequestByObjCompletedEventHandler)System.Delegate.Combine(current, value);
                    // When no other thread interferes, CompareExchange succeeds at once and the
                    // loop makes one pass. It repeats only when the field changed between the read
                    // and the swap.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetClientLastRequestByObjCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetClientLastRequestByObjCompletedEventHandler latest = GetClientLastRequestByObjCompletedEvent;
                GetClientLastRequestByObjCompletedEventHandler current;
                do {
                    current = latest;
                    // Removing a handler that was never added makes updated the same reference as
                    // current. The swap then writes that value back and the loop exits after one
                    // pass without an error.
                    GetClientLastRequestByObjCompletedEventHandler updated = (GetClientLastRequestByObjCompletedEventHandler)System.Delegate.Remove(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref GetClientLastRequestByObjCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field SendRequestCommandCompletedEvent.
        /// </summary>
        public event SendRequestCommandCompletedEventHandler SendRequestCommandCompleted {
            // No lock is held, so a thread that subscribes here never waits on another thread that
            // is raising or changing the event.
            add {
                SendRequestCommandCompletedEventHandler latest = SendRequestCommandCompletedEvent;
                SendRequestCommandCompletedEventHandler current;
                do {
                    current = latest;
                    // Passing a null handler makes Combine return current, so subscribing null
                    // leaves the event unchanged.
                    SendRequestCommandCompletedEventHandler updated = (SendRequestCommandCompletedEventHandler)System.Delegate.Combine(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref SendRequestCommandCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                SendRequestCommandCompletedEventHandler latest = SendRequestCommandCompletedEvent;
                SendRequestCommandCompletedEventHandler current;
                do {
                    current = latest;
                    // Remove matches delegates by target and method. A new delegate created from
                    // the same method and object therefore unsubscribes the handler that was added
                    // earlier.
                    SendRequestCommandCompletedEventHandler updated = (SendRequestCommandCompletedEventHandler)System.Delegate.Remove(current, value);
                    // If another thread changed the field, latest holds that newer list, and the
                    // next pass removes value from it instead.
                    latest = System.Threading.Interlocked.CompareExchange(ref SendRequestCommandCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field SendSpecifiedRequestCommandCompletedEvent.
        /// </summary>
        public event SendSpecifiedRequestCommandCompletedEventHandler SendSpecifiedRequestCommandCompleted {
            // The client keeps a handler's target alive for as long as the handler stays in this
            // list, so a short-lived subscriber must remove itself before it can be collected.
            add {
                SendSpecifiedRequestCommandCompletedEventHandler latest = SendSpecifiedRequestCommandCompletedEvent;
                SendSpecifiedRequestCommandCompletedEventHandler current;
                do {
                    current = latest;
                    // Combine appends value after the handlers already present, so handlers run in
                    // the order they were subscribed.
                    SendSpecifiedRequestCommandCompletedEventHandler updated = (SendSpecifiedRequestCommandCompletedEventHandler)System.Delegate.Combine(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref SendSpecifiedRequestCommandCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                SendSpecifiedRequestCommandCompletedEventHandler latest = SendSpecifiedRequestCommandCompletedEvent;
                SendSpecifiedRequestCommandCompletedEventHandler current;
                do {
                    current = latest;
                    // When value is itself a multicast delegate, Remove takes off that whole
                    // sequence only where it appears contiguously in current. Otherwise current is
                    // returned unchanged.
                    SendSpecifiedRequestCommandCompletedEventHandler updated = (SendSpecifiedRequestCommandCompletedEventHandler)System.Delegate.Remove(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref SendSpecifiedRequestCommandCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field SendSpecifiedRequestCommandsCompletedEvent.
        /// </summary>
        public event SendSpecifiedRequestCommandsCompletedEventHandler SendSpecifiedRequestCommandsCompleted {
            // A delegate that is already being invoked keeps the list it was read with. A handler
            // added during a raise therefore runs from the next raise on.
            add {
                SendSpecifiedRequestCommandsCompletedEventHandler latest = SendSpecifiedRequestCommandsCompletedEvent;
                SendSpecifiedRequestCommandsCompletedEventHandler current;
                do {
                    current = latest;
                    // Combine returns System.Delegate, hence the cast. Both inputs are of this
                    // handler type, so the combined result is too and the cast cannot fail.
                    SendSpecifiedRequestCommandsCompletedEventHandler updated = (SendSpecifiedRequestCommandsCompletedEventHandler)System.Delegate.Combine(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref SendSpecifiedRequestCommandsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                SendSpecifiedRequestCommandsCompletedEventHandler latest = SendSpecifiedRequestCommandsCompletedEvent;
                SendSpecifiedRequestCommandsCompletedEventHandler current;
                do {
                    current = latest;
                    // Removing from a null field returns null, so unsubscribing from an event with
                    // no handlers is harmless.
                    SendSpecifiedRequestCommandsCompletedEventHandler updated = (SendSpecifiedRequestCommandsCompletedEventHandler)System.Delegate.Remove(current, value);
                    latest = System.Threading.Interlocked.CompareExchange(ref SendSpecifiedRequestCommandsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetParametersCompletedEvent.
        /// </summary>
        public event GetParametersCompletedEventHandler GetParametersCompleted {
            // As with every event here, add and remove may be called from any thread in any order.
            // The final list matches what some serial order of those calls would produce.
            add {
                GetParametersCompletedEventHandler latest = GetParametersCompletedEvent;
                GetParametersCompletedEventHandler current;
                do {
                    current = latest;
                    GetParametersCompletedEventHandler updated = (GetParametersCompletedEventHandler)System.Delegate.Combine(current, value);
                    // On failure, latest carries the newer value back into the loop, so the field
                    // does not need to be read again.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetParametersCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetParametersCompletedEventHandler latest = GetParametersCompletedEvent;
                GetParametersCompletedEventHandler current;
                do {
                    current = latest;
                    GetParametersCompletedEventHandler updated = (GetParametersCompletedEventHandler)System.Delegate.Remove(current, value);
                    // A single remove call takes off at most one occurrence of value, even when
                    // several are subscribed.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetParametersCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field SaveParametersCompletedEvent.
        /// </summary>
        public event SaveParametersCompletedEventHandler SaveParametersCompleted {
            // The retry loop has no limit on passes. It ends as soon as a swap lands, which
            // requires only a short window with no competing write.
            add {
                SaveParametersCompletedEventHandler latest = SaveParametersCompletedEvent;
                SaveParametersCompletedEventHandler current;
                do {
                    current = latest;
                    SaveParametersCompletedEventHandler updated = (SaveParametersCompletedEventHandler)System.Delegate.Combine(current, value);
                    // Each successful swap replaces the whole delegate in one reference write, so
                    // a thread reading the field sees either the old list or the new one, never a
                    // partial list.
                    latest = System.Threading.Interlocked.CompareExchange(ref SaveParametersCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                SaveParametersCompletedEventHandler latest = SaveParametersCompletedEvent;
                SaveParametersCompletedEventHandler current;
                do {
                    current = latest;
                    SaveParametersCompletedEventHandler updated = (SaveParametersCompletedEventHandler)System.Delegate.Remove(current, value);
                    // A failed swap leaves updated unreferenced, and it is rebuilt on the next
                    // pass.
                    latest = System.Threading.Interlocked.CompareExchange(ref SaveParametersCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetObjectInfoCompletedEvent.
        /// </summary>
        public event GetObjectInfoCompletedEventHandler GetObjectInfoCompleted {
            // An exception thrown by one handler during a raise stops the handlers after it in
            // this list, because a multicast delegate invokes them in sequence.
            add {
                GetObjectInfoCompletedEventHandler latest = GetObjectInfoCompletedEvent;
                GetObjectInfoCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectInfoCompletedEventHandler updated = (GetObjectInfoCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The snapshot taken at the start of this pass is the only value the swap
                    // compares against.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectInfoCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetObjectInfoCompletedEventHandler latest = GetObjectInfoCompletedEvent;
                GetObjectInfoCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectInfoCompletedEventHandler updated = (GetObjectInfoCompletedEventHandler)System.Delegate.Remove(current, value);
                    // After the last handler is removed, the field returns to null, just as before
                    // any subscription.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectInfoCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetDriverInfoCompletedEvent.
        /// </summary>
        public event GetDriverInfoCompletedEventHandler GetDriverInfoCompleted {
            // The accessors only manage the list. Raising the event is done elsewhere, by reading
            // the backing field.
            add {
                GetDriverInfoCompletedEventHandler latest = GetDriverInfoCompletedEvent;
                GetDriverInfoCompletedEventHandler current;
                do {
                    current = latest;
                    GetDriverInfoCompletedEventHandler updated = (GetDriverInfoCompletedEventHandler)System.Delegate.Combine(current, value);
                    // When the field was null and value is a handler, updated is value itself, so
                    // the field then references the caller's delegate directly.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetDriverInfoCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetDriverInfoCompletedEventHandler latest = GetDriverInfoCompletedEvent;
                GetDriverInfoCompletedEventHandler current;
                do {
                    current = latest;
                    GetDriverInfoCompletedEventHandler updated = (GetDriverInfoCompletedEventHandler)System.Delegate.Remove(current, value);
                    // Two threads removing the same single handler at once both compute null. One
                    // swap wins, and the other retries on null and removes nothing.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetDriverInfoCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetSmsCommandsCompletedEvent.
        /// </summary>
        public event GetSmsCommandsCompletedEventHandler GetSmsCommandsCompleted {
            // Subscribe before starting the matching asynchronous call; a handler added after the
            // completion has been raised does not see that completion.
            add {
                GetSmsCommandsCompletedEventHandler latest = GetSmsCommandsCompletedEvent;
                GetSmsCommandsCompletedEventHandler current;
                do {
                    current = latest;
                    GetSmsCommandsCompletedEventHandler updated = (GetSmsCommandsCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The swap is atomic per field, so subscribing to this event never interferes
                    // with any of the other events' fields.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetSmsCommandsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetSmsCommandsCompletedEventHandler latest = GetSmsCommandsCompletedEvent;
                GetSmsCommandsCompletedEventHandler current;
                do {
                    current = latest;
                    GetSmsCommandsCompletedEventHandler updated = (GetSmsCommandsCompletedEventHandler)System.Delegate.Remove(current, value);
                    // If value's list does not occur in current, Remove returns current itself,
                    // and the loop ends after writing the same reference back.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetSmsCommandsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetObjectsFilterNoDataCompletedEvent.
        /// </summary>
        public event GetObjectsFilterNoDataCompletedEventHandler GetObjectsFilterNoDataCompleted {
            // The loop structure is identical here, so any change to the subscription logic has to
            // be repeated in every accessor of this class.
            add {
                GetObjectsFilterNoDataCompletedEventHandler latest = GetObjectsFilterNoDataCompletedEvent;
                GetObjectsFilterNoDataCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterNoDataCompletedEventHandler updated = (GetObjectsFilterNoDataCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The exchange returns the prior value whether or not it succeeded, and the
                    // loop test alone decides whether to retry.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterNoDataCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetObjectsFilterNoDataCompletedEventHandler latest = GetObjectsFilterNoDataCompletedEvent;
                GetObjectsFilterNoDataCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterNoDataCompletedEventHandler updated = (GetObjectsFilterNoDataCompletedEventHandler)System.Delegate.Remove(current, value);
                    // Removal never throws for a missing handler, so callers can unsubscribe
                    // defensively.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterNoDataCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetObjectsByLastRecordInPeriodOfTimeCompletedEvent.
        /// </summary>
        public event GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler GetObjectsByLastRecordInPeriodOfTimeCompleted {
            // Handlers run on whatever thread the raising code uses; the accessors themselves
            // place no constraint on threads.
            add {
                GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler latest = GetObjectsByLastRecordInPeriodOfTimeCompletedEvent;
                GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler updated = (GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler)System.Delegate.Combine(current, value);
                    // Retries happen only when another add or remove on this same field lands
                    // between the read and the exchange.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsByLastRecordInPeriodOfTimeCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler latest = GetObjectsByLastRecordInPeriodOfTimeCompletedEvent;
                GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler updated = (GetObjectsByLastRecordInPeriodOfTimeCompletedEventHandler)System.Delegate.Remove(current, value);
                    // A removal that loses a race recomputes from the newer list, so it cannot
                    // restore a handler that another thread just removed.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsByLastRecordInPeriodOfTimeCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetObjectsFilterNoSmsCompletedEvent.
        /// </summary>
        public event GetObjectsFilterNoSmsCompletedEventHandler GetObjectsFilterNoSmsCompleted {
            // A handler registered twice runs twice for each completion, and each of its two
            // removals takes off one copy.
            add {
                GetObjectsFilterNoSmsCompletedEventHandler latest = GetObjectsFilterNoSmsCompletedEvent;
                GetObjectsFilterNoSmsCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterNoSmsCompletedEventHandler updated = (GetObjectsFilterNoSmsCompletedEventHandler)System.Delegate.Combine(current, value);
                    // When the swap succeeds, latest equals current by reference, and that exits
                    // the loop.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterNoSmsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetObjectsFilterNoSmsCompletedEventHandler latest = GetObjectsFilterNoSmsCompletedEvent;
                GetObjectsFilterNoSmsCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterNoSmsCompletedEventHandler updated = (GetObjectsFilterNoSmsCompletedEventHandler)System.Delegate.Remove(current, value);
                    // Removing the only handler leaves null in the field, which makes a later null
                    // check see no subscribers.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterNoSmsCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetObjectsFilterLessDataCompletedEvent.
        /// </summary>
        public event GetObjectsFilterLessDataCompletedEventHandler GetObjectsFilterLessDataCompleted {
            // Adds and removes may interleave freely with the other events' accessors, because
            // each event has its own backing field.
            add {
                GetObjectsFilterLessDataCompletedEventHandler latest = GetObjectsFilterLessDataCompletedEvent;
                GetObjectsFilterLessDataCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterLessDataCompletedEventHandler updated = (GetObjectsFilterLessDataCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The prior value returned here is the value the loop test compares against
                    // the snapshot.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterLessDataCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetObjectsFilterLessDataCompletedEventHandler latest = GetObjectsFilterLessDataCompletedEvent;
                GetObjectsFilterLessDataCompletedEventHandler current;
                do {
                    current = latest;
                    GetObjectsFilterLessDataCompletedEventHandler updated = (GetObjectsFilterLessDataCompletedEventHandler)System.Delegate.Remove(current, value);
                    // Any list that another thread published in between is respected, because
                    // Remove is applied to the fresh value on the next pass.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetObjectsFilterLessDataCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetGoogleMapsCommonKeyCompletedEvent.
        /// </summary>
        public event GetGoogleMapsCommonKeyCompletedEventHandler GetGoogleMapsCommonKeyCompleted {
            // The accessors treat value as opaque. Any handler of this delegate type, static or
            // bound to an instance, is stored as given.
            add {
                GetGoogleMapsCommonKeyCompletedEventHandler latest = GetGoogleMapsCommonKeyCompletedEvent;
                GetGoogleMapsCommonKeyCompletedEventHandler current;
                do {
                    current = latest;
                    GetGoogleMapsCommonKeyCompletedEventHandler updated = (GetGoogleMapsCommonKeyCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The field is written only here and in the matching remove, each time through
                    // CompareExchange.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetGoogleMapsCommonKeyCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetGoogleMapsCommonKeyCompletedEventHandler latest = GetGoogleMapsCommonKeyCompletedEvent;
                GetGoogleMapsCommonKeyCompletedEventHandler current;
                do {
                    current = latest;
                    GetGoogleMapsCommonKeyCompletedEventHandler updated = (GetGoogleMapsCommonKeyCompletedEventHandler)System.Delegate.Remove(current, value);
                    // Unsubscribing a handler that another thread already removed finds nothing to
                    // remove, and the loop exits without changing the field.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetGoogleMapsCommonKeyCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// Same compare-and-swap subscription pattern, backing field GetMessagesByInputTypesCompletedEvent.
        /// </summary>
        public event GetMessagesByInputTypesCompletedEventHandler GetMessagesByInputTypesCompleted {
            // The last event in this group follows the same rules: lock-free, order-preserving,
            // and tolerant of null and duplicate handlers.
            add {
                GetMessagesByInputTypesCompletedEventHandler latest = GetMessagesByInputTypesCompletedEvent;
                GetMessagesByInputTypesCompletedEventHandler current;
                do {
                    current = latest;
                    GetMessagesByInputTypesCompletedEventHandler updated = (GetMessagesByInputTypesCompletedEventHandler)System.Delegate.Combine(current, value);
                    // The swap publishes the new list in one reference write, so threads raising
                    // the event see either the old list or the new one.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetMessagesByInputTypesCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
            remove {
                GetMessagesByInputTypesCompletedEventHandler latest = GetMessagesByInputTypesCompletedEvent;
                GetMessagesByInputTypesCompletedEventHandler current;
                do {
                    current = latest;
                    GetMessagesByInputTypesCompletedEventHandler updated = (GetMessagesByInputTypesCompletedEventHandler)System.Delegate.Remove(current, value);
                    // On contention, the loop retries with the newer list just as in add.
                    latest = System.Threading.Interlocked.CompareExchange(ref GetMessagesByInputTypesCompletedEvent, updated, current);
                } while ((object)latest != (object)current);
            }
        }
        /// <summary>
        /// These attributes bind the method to its SOAP action and to the request and response
        /// namespaces. Document/literal wrapped style puts the arguments inside one element named
        /// after the operation. AuthHeaderValue is sent with the request only, while
        /// SessionHeaderValue goes out and is overwritten from the response, so the client's header
        /// object carries the session from one call to the next.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeletePointOfInterest", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeletePointOfInterest(int pointId) {
            // Invoke serializes the argument array by position against this method's parameters,
            // sends the request and blocks until the reply arrives. The returned array is dropped
            // because the operation has no result, and a SOAP fault surfaces as an exception from
            // this call.
            this.Invoke("DeletePointOfInterest", new object[] {
                        pointId});
        }
        
        public void DeletePointOfInterestAsync(int pointId) {
            // This overload passes a null user state. InvokeAsync rejects a second overlapping
            // call with the same user state, null included, so concurrent deletes need distinct
            // state objects.
            this.DeletePointOfInterestAsync(pointId, null);
        }
        
        public void DeletePointOfInterestAsync(int pointId, object userState) {
            // The callback delegate is created on the first async call and kept in the field, so
            // later calls reuse the same instance.
            if ((this.DeletePointOfInterestOperationCompleted == null)) {
                this.DeletePointOfInterestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePointOfInterestOperationCompleted);
            }
            // InvokeAsync returns at once. When the call finishes, the cached callback is posted
            // to the synchronization context that was current when this call was made, such as a
            // UI thread, and receives an InvokeCompletedEventArgs.
            this.InvokeAsync("DeletePointOfInterest", new object[] {
                        pointId}, this.DeletePointOfInterestOperationCompleted, userState);
        }
        
        private void OnDeletePointOfInterestOperationCompleted(object arg) {
            // This handler runs only through that callback. With no subscribers the outcome,
            // including any error, is discarded.
            if ((this.DeletePointOfInterestCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so plain AsyncCompletedEventArgs carries only the
                // error, the cancel flag and the caller's state.
                this.DeletePointOfInterestCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The header pairing matches the delete call: authentication goes in, and the session goes
        /// in and out. The order in which the attributes are listed has no effect.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetPointOfInterestRoutes", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetPointOfInterestRoutes(int clientId) {
            // The service's return value arrives as element 0 of the results array.
            object[] results = this.Invoke("GetPointOfInterestRoutes", new object[] {
                        clientId});
            // The cast throws InvalidCastException if that element is not a DataSet. A null
            // element passes through as a null result.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetPointOfInterestRoutesAsync(int clientId) {
            // This overload uses a null user state, with the same limit on overlapping calls as
            // the other async overloads.
            this.GetPointOfInterestRoutesAsync(clientId, null);
        }
        
        public void GetPointOfInterestRoutesAsync(int clientId, object userState) {
            // The callback is created on first use and then reused for every later asynchronous
            // request for routes.
            if ((this.GetPointOfInterestRoutesOperationCompleted == null)) {
                this.GetPointOfInterestRoutesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPointOfInterestRoutesOperationCompleted);
            }
            // The caller's userState comes back unchanged in the completion event args, which lets
            // overlapping requests be told apart.
            this.InvokeAsync("GetPointOfInterestRoutes", new object[] {
                        clientId}, this.GetPointOfInterestRoutesOperationCompleted, userState);
        }
        
        private void OnGetPointOfInterestRoutesOperationCompleted(object arg) {
            // Nothing is raised when no handler is subscribed, and the returned DataSet is then
            // dropped.
            if ((this.GetPointOfInterestRoutesCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, these typed event args also receive
                // invokeArgs.Results, the same array that the blocking method indexes.
                this.GetPointOfInterestRoutesCompletedEvent(this, new GetPointOfInterestRoutesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The whole DataSet passed in is serialized into the request body, so its size determines
        /// the size of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/CreatePointOfInterestRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int CreatePointOfInterestRoute(System.Data.DataSet dataSet) {
            // The DataSet is sent as the single wrapped argument, and the reply's element 0 holds
            // the int result.
            object[] results = this.Invoke("CreatePointOfInterestRoute", new object[] {
                        dataSet});
            // This is an unboxing cast: element 0 must be a boxed int. A null there throws
            // NullReferenceException, and any other type throws InvalidCastException.
            return ((int)(results[0]));
        }
        
        public void CreatePointOfInterestRouteAsync(System.Data.DataSet dataSet) {
            // The call is forwarded with a null user state to the overload that accepts one.
            this.CreatePointOfInterestRouteAsync(dataSet, null);
        }
        
        public void CreatePointOfInterestRouteAsync(System.Data.DataSet dataSet, object userState) {
            // The completion callback is created lazily and cached, just as in the other async
            // operations.
            if ((this.CreatePointOfInterestRouteOperationCompleted == null)) {
                this.CreatePointOfInterestRouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePointOfInterestRouteOperationCompleted);
            }
            // The DataSet reference is handed over for serialization, so it should not be modified
            // until the request has been sent.
            this.InvokeAsync("CreatePointOfInterestRoute", new object[] {
                        dataSet}, this.CreatePointOfInterestRouteOperationCompleted, userState);
        }
        
        private void OnCreatePointOfInterestRouteOperationCompleted(object arg) {
            // The int result reaches subscribers only through the typed args built from
            // invokeArgs.Results.
            if ((this.CreatePointOfInterestRouteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // An error or cancellation is passed on in the same args, so handlers should check
                // Error before reading any result.
                this.CreatePointOfInterestRouteCompletedEvent(this, new CreatePointOfInterestRouteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The attribute order differs from that of the other methods, but the binding is the same:
        /// document/literal wrapped, with authentication in and session in and out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/UpdatePointOfInterestRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void UpdatePointOfInterestRoute(System.Data.DataSet dataSet) {
            // The changed DataSet is sent and the call blocks until the reply. There is no result
            // to return, but a fault is thrown.
            this.Invoke("UpdatePointOfInterestRoute", new object[] {
                        dataSet});
        }
        
        public void UpdatePointOfInterestRouteAsync(System.Data.DataSet dataSet) {
            // The call is forwarded with a null user state, so overlapping updates need the
            // overload that takes a state object.
            this.UpdatePointOfInterestRouteAsync(dataSet, null);
        }
        
        public void UpdatePointOfInterestRouteAsync(System.Data.DataSet dataSet, object userState) {
            // The callback is cached after the first asynchronous update and reused afterwards.
            if ((this.UpdatePointOfInterestRouteOperationCompleted == null)) {
                this.UpdatePointOfInterestRouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePointOfInterestRouteOperationCompleted);
            }
            // The request is queued without waiting, and completion is reported through the
            // callback field set just above.
            this.InvokeAsync("UpdatePointOfInterestRoute", new object[] {
                        dataSet}, this.UpdatePointOfInterestRouteOperationCompleted, userState);
        }
        
        private void OnUpdatePointOfInterestRouteOperationCompleted(object arg) {
            // Without subscribers, a failed update goes unnoticed when it is started
            // asynchronously.
            if ((this.UpdatePointOfInterestRouteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs is used because the update has no result.
                this.UpdatePointOfInterestRouteCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/DeletePointOfInterestRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        public void DeletePointOfInterestRoute(int customerRouteId) {
            // The int identifier is the only argument in the wrapped request, and the blocking
            // call throws if the service returns a fault.
            this.Invoke("DeletePointOfInterestRoute", new object[] {
                        customerRouteId});
        }
        
        public void DeletePointOfInterestRouteAsync(int customerRouteId) {
            // The call is forwarded with a null user state to the overload that accepts one.
            this.DeletePointOfInterestRouteAsync(customerRouteId, null);
        }
        
        public void DeletePointOfInterestRouteAsync(int customerRouteId, object userState) {
            // The callback field is filled on first use so that every later async delete shares
            // it.
            if ((this.DeletePointOfInterestRouteOperationCompleted == null)) {
                this.DeletePointOfInterestRouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePointOfInterestRouteOperationCompleted);
            }
            // The customerRouteId value travels in the argument array, and userState is returned
            // to the handler untouched.
            this.InvokeAsync("DeletePointOfInterestRoute", new object[] {
                        customerRouteId}, this.DeletePointOfInterestRouteOperationCompleted, userState);
        }
        
        private void OnDeletePointOfInterestRouteOperationCompleted(object arg) {
            // Completion is raised only when at least one handler is registered.
            if ((this.DeletePointOfInterestRouteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is expected, so only the error, the cancel flag and the state reach
                // the handler.
                this.DeletePointOfInterestRouteCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same header and SOAP binding as the other route operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/GetPointOfInterestRoutePointsByRoute", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public System.Data.DataSet GetPointOfInterestRoutePointsByRoute(int routeId) {
            // The routeId is sent as the single argument, and the point data returns as element 0.
            object[] results = this.Invoke("GetPointOfInterestRoutePointsByRoute", new object[] {
                        routeId});
            // Same cast as for the route list: a non-DataSet element throws, and null passes
            // through.
            return ((System.Data.DataSet)(results[0]));
        }
        
        public void GetPointOfInterestRoutePointsByRouteAsync(int routeId) {
            // A null user state is used, so only one such request with null state can be pending
            // at a time.
            this.GetPointOfInterestRoutePointsByRouteAsync(routeId, null);
        }
        
        public void GetPointOfInterestRoutePointsByRouteAsync(int routeId, object userState) {
            // The callback is created once and then reused for every asynchronous request for
            // route points.
            if ((this.GetPointOfInterestRoutePointsByRouteOperationCompleted == null)) {
                this.GetPointOfInterestRoutePointsByRouteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPointOfInterestRoutePointsByRouteOperationCompleted);
            }
            // The call returns immediately, and the DataSet arrives later through the typed
            // completion args.
            this.InvokeAsync("GetPointOfInterestRoutePointsByRoute", new object[] {
                        routeId}, this.GetPointOfInterestRoutePointsByRouteOperationCompleted, userState);
        }
        
        private void OnGetPointOfInterestRoutePointsByRouteOperationCompleted(object arg) {
            // If nobody has subscribed, the fetched points are discarded.
            if ((this.GetPointOfInterestRoutePointsByRouteCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array goes into the typed args alongside the error, the cancel flag
                // and the state.
                this.GetPointOfInterestRoutePointsByRouteCompletedEvent(this, new GetPointOfInterestRoutePointsByRouteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same authentication and session headers and the same document/literal wrapped binding as
        /// the route calls above.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("SessionHeaderValue", Direction=System.Web.Services.Protocols.SoapHeaderDirection.InOut)]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://localhost/webservices/map2/RewritePointOfInterestRoutePoints", RequestNamespace="http://localhost/webservices/map2", ResponseNamespace="http://localhost/webservices/map2", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        public void RewritePointOfInterestRoutePoints(int routeId, System.Data.DataSet routePoints) {
            // The arguments must stay in the order routeId, then routePoints, because Invoke maps
            // them by position to this method's parameters. The call returns nothing and throws on
            // a fault.
            this.Invoke("RewritePointOfInterestRoutePoints", new object[] {
                        routeId,
                        routePoints});
        }
        
        public void RewritePointOfInterestRoutePointsAsync(int routeId, System.Data.DataSet routePoints) {
            // The call is forwarded with a null user state to the three-argument overload.
            this.RewritePointOfInterestRoutePointsAsync(routeId, routePoints, null);
        }
    }
}

#pragma warning restore 1591
