/*
 * Cuts each state interval at every given time that falls strictly inside it, copying the state
 * into each piece. Both sequences must be in ascending order, because the cut points come from one
 * enumerator that is never rewound. For example, a state from 10:00 to 12:00 with cuts at 11:00
 * and 11:30 yields 10:00–11:00, 11:00–11:30 and 11:30–12:00.
 */
using System;
using System.Collections.Generic;

namespace Telleza.Common
{
	public static class StateIntervalExtensions
	{
		public static IEnumerable<StateInterval<T>> Split<T>(this IEnumerable<StateInterval<T>> states, IEnumerable<DateTime> dateTimes)
		{
			var dateTimeEnumerator = dateTimes.GetEnumerator();

			// Starting at MinValue makes the first state read its first cut point. MaxValue later
			// marks the cut points as used up, and from then on every state passes through
			// unchanged.
			var dateTime = DateTime.MinValue;
			foreach (var state in states)
			{
				while (dateTime < state.DateFrom && dateTime != DateTime.MaxValue)
				{
					if (!dateTimeEnumerator.MoveNext())
					{
						dateTime = DateTime.MaxValue;
						break;
					}

					dateTime = dateTimeEnumerator.Current;

					if (state.DateFrom < dateTime)
					{
						// Trivial case
						break;
					}
				}

				// A cut point equal to DateFrom or DateTo does not split the state.
				if (state.DateFrom < dateTime && dateTime < state.DateTo)
				{
					yield return StateInterval.Create(state.DateFrom, dateTime, state.State);
					var dateFrom = dateTime;

					while (dateTime < state.DateTo && dateTime != DateTime.MaxValue)
					{
						if (!dateTimeEnumerator.MoveNext())
						{
							dateTime = DateTime.MaxValue;
							break;
						}

						dateTime = dateTimeEnumerator.Current;

						// A cut point at or after DateTo stays in dateTime, so the next state can
						// still use it.
						if (state.DateTo <= dateTime)
						{
							// Trivial case
							break;
						}

						yield return StateInterval.Create(dateFrom, dateTime, state.State);
						dateFrom = dateTime;
					}

					yield return StateInterval.Create(dateFrom, state.DateTo, state.State);
				}
				else
				{
					yield return state;
				}
			}
		}
	}
}
