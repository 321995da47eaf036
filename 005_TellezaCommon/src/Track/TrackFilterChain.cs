/*
 * Runs track rows, sorted by DateTime, through a chain of filters that is used once. Each Using
 * call wraps the current enumerator in a lazy filtering iterator, so no filter runs until
 * ToDataTable or GetEnumerator pulls the rows through. TakeEnumerator hands the enumerator over
 * and clears the field. Any later Using, ToDataTable or GetEnumerator call on the same chain
 * therefore throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Telleza.Common.Track
{
	public sealed class TrackFilterChain : IFilterChain<ITrackFilter>
	{
		private IEnumerator<DataRow> _enumerator;

		public TrackFilterChain(IEnumerable<DataRow> dataRows)
		{
			// OrderBy is deferred, so the rows are sorted at the first MoveNext, by the boxed
			// DateTime values.
			_enumerator = dataRows.OrderBy(x => x["DateTime"]).GetEnumerator();
		}

		private IEnumerator<DataRow> TakeEnumerator()
		{
			var enumerator = _enumerator;
			if (enumerator == null)
				throw new InvalidOperationException("The track filter chaing has already been processed.");

			_enumerator = null;
			return enumerator;
		}

		public IFilterChain<ITrackFilter> Using(ITrackFilter filter)
		{
			_enumerator = FilterUsingCore(TakeEnumerator(), filter)
				.GetEnumerator();

			return this;
		}

		private static IEnumerable<DataRow> FilterUsingCore(IEnumerator<DataRow> enumerator, ITrackFilter filter)
		{
			// An empty source never calls Initialize or Dispose on the filter.
			if (enumerator.MoveNext())
			{
				DataRow current = null;
				DataRow next = enumerator.Current;

				if (next != null)
				{
					filter.Initialize(next.Table);
				}

				while (next != null)
				{
					var previous = current;
					current = next;
					// Reading one row ahead tells the filter whether current is the last row. For
					// rows A, B and C the calls are Filter(null, A, false), Filter(A, B, false)
					// and Filter(B, C, true).
					next = enumerator.MoveNext() ? enumerator.Current : null;

					// The previous row passed in is the last row read from upstream, whether or
					// not this filter kept it.
					bool include = filter.Filter(previous, current, (next == null));

					if (include)
						yield return current;
				}

				// Dispose runs only once the last row has been processed.
				filter.Dispose();
			}
		}

		public IFilterChain<ITrackFilter> Using<TFilter>()
			where TFilter : ITrackFilter, new()
		{
			return Using(new TFilter());
		}

		public DataTable ToDataTable()
		{
			DataTable resultTable = null;

			var enumerator = TakeEnumerator();
			while (enumerator.MoveNext())
			{
				DataRow row = enumerator.Current;
				if (resultTable == null)
				{
					// The result table copies the schema of the first surviving row's table. When
					// no row survives, null is returned instead of an empty table.
					resultTable = row.Table.Clone();
					resultTable.BeginLoadData();
				}

				resultTable.ImportRow(row);
			}

			if (resultTable != null)
			{
				resultTable.EndLoadData();
			}

			return resultTable;
		}

		public IEnumerator<DataRow> GetEnumerator()
		{
			return TakeEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
