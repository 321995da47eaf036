/*
 * Keeps a cache of values per column and per object, fills it from an asynchronous fetch that
 * subclasses supply, and writes it into a registered DataSourceTable. The volatile _userState
 * field marks the one request in flight. GetDataAsync sets it with a compare-exchange, and
 * Complete or CancelAsync clear it. Received data is merged into the cache, DataReceived is raised
 * with the whole cache, and each cached column found in the table is rewritten row by row by
 * ObjectId. Until Register supplies a table, updates write nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using tavl.Formatting;
using Jalterex.Logging;

namespace tavl
{
	public abstract class ColumnsProviderBase : IObjectColumnsProvider
	{
		public event EventHandler<ColumnsDataReceivedEventArgs> DataReceived;

		/// <summary>
		/// Outer keys are column names compared case-insensitively and inner keys are object ids;
		/// merging, event arguments and table updates all share this one instance.
		/// </summary>
		private readonly IDictionary<string, IDictionary<int, object>> _values = new Dictionary<string, IDictionary<int, object>>(StringComparer.OrdinalIgnoreCase);
		private ILog _log;

		/// <summary>
		/// Non-null means a request is running, and its identity is how a completion is matched to
		/// the request that started it.
		/// </summary>
		private volatile UserState _userState;

		protected abstract IEnumerable<string> Columns { get; }

		protected ILog Log
		{
			get
			{
				return _log ?? (_log = LogManager.GetLogger(GetType()));
			}
		}

		protected bool IsUpdating
		{
			get
			{
				return _userState != null;
			}
		}

		private DataSourceTable _dataSourceTable;
		private ICollection<string> _visibleColumns;

		protected virtual object NullValue
		{
			get
			{
				return DBNull.Value;
			}
		}

		protected IDictionary<int, object> GetValues(string columnName)
		{
			IDictionary<int, object> objectValues;
			if (!_values.TryGetValue(columnName, out objectValues))
			{
				return null;
			}

			return objectValues;
		}

		protected object GetValue(string column, int objectId)
		{
			if (column == null)
			{
				return null;
			}

			IDictionary<int, object> objectValues;
			if (!_values.TryGetValue(column, out objectValues) || objectValues == null)
			{
				return null;
			}

			object value;
			if (!objectValues.TryGetValue(objectId, out value))
			{
				return null;
			}

			return value;
		}

		/// <summary>
		/// Nothing is fetched when Columns is empty or another request already holds _userState;
		/// the compare-exchange installs the new state only if the field was null, so concurrent
		/// calls start at most one fetch.
		/// </summary>
		public async Task GetDataAsync(int? clientId, int? groupId)
		{
			if (Columns.Any())
			{
				var userState = new UserState(backgroundTask: false);

				if (Interlocked.CompareExchange(ref _userState, userState, null) == null)
				{
					await GetDataAsync(clientId, groupId, userState);
				}
			}
		}

		/// <summary>
		/// Returns true only when this state is still the stored one, so a completion arriving
		/// after CancelAsync, or for an older request, is ignored by Complete.
		/// </summary>
		private bool CompleteOperation(object userState)
		{
			var operationState = userState as UserState;
			if (operationState == null)
			{
				return false;
			}

			var old = Interlocked.CompareExchange(ref _userState, null, (UserState) userState);
			if (!Equals(old, userState))
			{
				return false;
			}

			MainForm.Instance.RemoveAsyncOperation((UserState) userState);

			return true;
		}

		protected abstract Task GetDataAsync(int? clientId, int? groupId, UserState userState);

		/// <summary>
		/// Errors and cancellations are only reported and leave the cache untouched; with no
		/// callback, OnDataReceived(null) merges nothing but still raises the event and refreshes
		/// the table.
		/// </summary>
		protected virtual async Task Complete(AsyncCompletedEventArgs e, Action callback)
		{
			if (CompleteOperation(e.UserState))
			{
				if (e.Error != null)
				{
					OnError(e.Error);
				}
				else if (e.Cancelled)
				{
					OnCancelled();
				}
				else
				{
					if (callback != null) callback();
					else await OnDataReceived(null);
				}
			}
		}

		protected virtual async Task Complete(UserState userState, Action callback = null)
		{
			if (CompleteOperation(userState))
			{
				if (callback != null) callback();
				else await OnDataReceived(null);
			}
		}

		/// <summary>
		/// The state seen on entry is cleared afterwards only if it is still stored, so a request
		/// started during the awaited update is not wiped.
		/// </summary>
		protected virtual async Task OnDataReceived(IDictionary<string, IDictionary<int, object>> columns)
		{
			var currentState = _userState;
			Merge(_values, columns);

			var dataReceived = DataReceived;
			if (dataReceived != null)
			{
				dataReceived(this, new ColumnsDataReceivedEventArgs(_values));
			}

			await UpdateValues(_dataSourceTable, _values);

			Interlocked.CompareExchange(ref _userState, null, currentState);
		}

		protected virtual void OnCancelled()
		{
			if (Log.IsDebugEnabled) Log.Debug("Cancelled");
		}

		protected virtual void OnError(Exception error)
		{
			if (Log.IsErrorEnabled) Log.Error("", error);
		}

		public virtual void CancelAsync()
		{
			// Taking and clearing in one step means a later Complete for this state finds no match
			// and does nothing.
			var userState = Interlocked.Exchange(ref _userState, null);
			if (userState != null)
			{
				SessionData.Service.CancelAsync(userState);

				MainForm.Instance.RemoveAsyncOperation(userState);
			}
		}

		/// <summary>
		/// Inner dictionaries are emptied but column keys stay, so later merges write into the same
		/// instances.
		/// </summary>
		public virtual void Clear()
		{
			foreach (var objectValues in _values.Values)
			{
				objectValues.Clear();
			}
		}

		public virtual void Register(DataSourceTable dataSourceTable, ICollection<string> visibleColumns)
		{
			_dataSourceTable = dataSourceTable;
			_visibleColumns = visibleColumns;
		}

		public Task Update()
		{
			return UpdateValues(_dataSourceTable, _values);
		}

		private async Task UpdateValues(DataSourceTable dataSourceTable, IDictionary<string, IDictionary<int, object>> values)
		{
			if (dataSourceTable != null && values != null)
			{
				foreach (var pair in values)
				{
					var dataColumnName = pair.Key;
					var objectValues = pair.Value;
					// Cached columns with no matching DataColumn are skipped.
					var dataColumn = dataSourceTable.Columns[dataColumnName];
					if (dataColumn != null)
					{
						await dataSourceTable.Update(dataColumn, x =>
															{
																var objectId = x.Field<int>("ObjectId");
																object objectValue;
																if (!objectValues.TryGetValue(objectId, out objectValue))
																{
																	// A row whose ObjectId has no cached value, or whose
																	// value is null, gets NullValue, which is DBNull by
																	// default.
																	return NullValue;
																}

																return objectValue ?? NullValue;
															});
					}
				}
			}
		}

		protected virtual void Merge(IDictionary<string, IDictionary<int, object>> cachedValues, IDictionary<string, IDictionary<int, object>> newValues)
		{
			if (newValues == null)
			{
				return;
			}

			foreach (var pair in newValues)
			{
				var dataColumnName = pair.Key;
				var objectValues = pair.Value;
				IDictionary<int, object> cachedObjectValues;
				if (!cachedValues.TryGetValue(dataColumnName, out cachedObjectValues))
				{
					// An unseen column adopts the incoming dictionary instance itself, so later
					// merges write into that object.
					cachedValues[dataColumnName] = objectValues;
				}
				else
				{
					Merge(cachedObjectValues, objectValues);
				}
			}
		}

		/// <summary>
		/// Incoming values overwrite per object id, and ids absent from newValues keep their cached
		/// values.
		/// </summary>
		protected virtual void Merge(IDictionary<int, object> cachedValues, IDictionary<int, object> newValues)
		{
			if (newValues == null)
			{
				return;
			}

			foreach (var pair in newValues)
			{
				cachedValues[pair.Key] = pair.Value;
			}
		}

		/// <summary>
		/// Every name in Columns gets an entry even if no row carries it. The ordinal map is built
		/// from the first row's table and reused for later rows; e.g. with table columns ObjectId,
		/// Speed and "speed" in Columns, ordinal 1 feeds the speed dictionary. A repeated ObjectId
		/// keeps the last row's value.
		/// </summary>
		protected virtual IDictionary<string, IDictionary<int, object>> CollectValues(IEnumerable<DataRow> dataRows = null)
		{
			if (dataRows == null)
			{
				return null;
			}
			var results = new Dictionary<string, IDictionary<int, object>>(StringComparer.OrdinalIgnoreCase);
			foreach (var column in Columns)
			{
				results.Add(column, new Dictionary<int, object>());
			}

			IDictionary<int, IDictionary<int, object>> columnResults = null;
			foreach (var dataRow in dataRows)
			{
				var objectId = dataRow.Field<int>("ObjectId");
				if (columnResults == null)
				{
					columnResults = dataRow.Table.Columns.Cast<DataColumn>().Where(x => results.ContainsKey(x.ColumnName)).ToDictionary(x => x.Ordinal, x => results[x.ColumnName]);
				}

				foreach (var pair in columnResults)
				{
					var columnIndex = pair.Key;
					var values = pair.Value;
					values[objectId] = dataRow[columnIndex];
				}
			}

			return results;
		}

		/// <summary>
		/// Works on a copy of the MESSAGE table inside a new DataSet with relations cleared, so the
		/// form's own data is not changed. Returns null when there are no messages or no MESSAGE
		/// table. When ObjectIdsToUpdate is set, rows for other ids are removed, and i-- keeps the
		/// index on the row that shifted into place.
		/// </summary>
		protected DataSet GetObjectMessageDataSet()
		{
			var objectMessages = MainForm.Instance.ObjectsForm.LastObjectMessages;
			if (objectMessages == null)
			{
				return null;
			}
			var messageTable = objectMessages.Tables["MESSAGE"];
			if (messageTable == null)
			{
				return null;
			}

			messageTable = messageTable.Copy();
			objectMessages = messageTable.ToDataSet();
			objectMessages.Relations.Clear();

			messageTable.BeginLoadData();
			try
			{
				var ids = MainForm.Instance.ObjectsForm.ObjectIdsToUpdate;
				if (ids != null)
				{
					var set = ids.ToHashSet();

					for (var i = 0; i < messageTable.Rows.Count; i++)
					{
						var messageRow = messageTable.Rows[i];
						var objectId = messageRow.Field<int>("ObjectId");
						if (!set.Contains(objectId))
						{
							messageTable.Rows.RemoveAt(i);
							i--;
						}
					}
				}
			}
			finally
			{
				// Runs in finally so load mode always ends and the removals are accepted even if
				// filtering throws.
				messageTable.EndLoadData();
				messageTable.AcceptChanges();
				objectMessages.AcceptChanges();
			}

			return objectMessages;
		}
	}
}
