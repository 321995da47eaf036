/*
 * Lazily merges a sequence of states sorted as the exception text requires, collapsing consecutive
 * entries with equal driver, object, value and type into one state. That state's end date is
 * extended while the gap to the next entry stays below maxDelta. Extending overwrites DateEnded on
 * the input instance that started the run. Unsorted or overlapping input throws ArgumentException
 * during enumeration, not at the call.
 */
using System;
using System.Collections.Generic;
using Telleza.Common.Domain;

namespace Telleza.Common
{
    using Jalterex.Logging;

    public static class ObjectDriverStateExtensions
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ObjectDriverState));

        /// <summary>
        /// Merges states 
        /// </summary>
        public static IEnumerable<ObjectDriverState> Merge(this IEnumerable<ObjectDriverState> states, TimeSpan maxDelta)
        {
            // Holds the last yielded state so the final step can avoid emitting the accumulated
            // state twice.
            ObjectDriverState oldState = null;
            ObjectDriverState newState = null, currentValue = null;

            foreach (var current in states)
            {
                currentValue = current;
                if (newState == null)
                {
                    // The first item seeds the run being accumulated.
                    newState = currentValue;
                    continue;
                }

                var sameDriverId = newState.DriverId == currentValue.DriverId;
                var sameObjectId = newState.ObjectId == currentValue.ObjectId;
                var sameDynamicState = newState.Value == currentValue.Value;
                var sameType = newState.Type == currentValue.Type;
                var entityEquals = sameDriverId && sameObjectId && sameDynamicState && sameType;

                if (!entityEquals)
                {
                    // On a change of entity the finished run is yielded as a copy, which is never
                    // reference-equal to the next run.
                    var stateClone = ObjectDriverState.Copy(newState);
                    newState = currentValue;
                    yield return oldState = stateClone;
                    continue;
                }

                // Gap between the accumulated end and the next start; a negative gap means the
                // next entry begins before the run ended.
                var delta = currentValue.DateStarted - newState.DateEnded;
                if (delta < TimeSpan.Zero)
                {
                    throw new ArgumentException("The states collection must be sorted by DriverId, DateStarted, DateEnded");
                }

                // Rejects an entry whose end falls before the accumulated end, or whose start
                // falls before the accumulated start.
                if (currentValue.DateStarted < newState.DateStarted || currentValue.DateEnded < newState.DateEnded)
                {
                    if (Log.IsWarnEnabled)
                    {
                        Log.WarnFormat("Object states overlap:\n\t1: {0}\n\t2: {1}", newState, currentValue);
                    }

                    throw new ArgumentException("The states collection containes invalid(overlapping) states.");
                }

                // A gap of at least maxDelta closes the run. For example, with maxDelta of 5
                // minutes and a run ending at 10:00, a start at 10:05 yields the run and begins a
                // new one, while a start at 10:04 extends it.
                if (maxDelta <= delta)
                {
                    yield return oldState = newState;
                    newState = currentValue;
                    continue;
                }

                // MaxDelta not greater -> update new state
                newState.DateEnded = currentValue.DateEnded;
            }

            // constraints aren't met for last item 
            if (newState != null && !ReferenceEquals(oldState, newState))
            {
                // The last run is emitted unless it is the very instance yielded last.
                yield return newState;
            }
            else if (currentValue != null)
            {
                // Reached only when the accumulated state is already the last yielded object; the
                // last input item is emitted instead.
                yield return currentValue;
            }
        }
    }
}
