using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tavl.Properties;
using Jalterex.IO;

namespace tavl.DataExplorer
{
    /// <summary>
    /// Provides functionality for working with data, usually 
    /// associated with some data-aware control. Provides <see cref="BindingSource"/> object
    /// for access to data and default implementation of basic CRUD operations. However for real-use
    /// particular implementation must be derived.
    /// </summary>
    public abstract class DataSourceBase : IDataSource
    {
        /// <summary>
        /// Sorting the id column descending puts the largest id first, so the first selected row
        /// gives the current maximum.
        /// </summary>
        private const string SortByIdFormat = "{0} DESC";
        private readonly string _dataMember;
        private readonly BindingSource _bindingSource;

        /// <summary>
        /// Initializes DataSourceBase object.
        /// </summary>
        protected DataSourceBase(string dataMember)
        {
            _dataMember = dataMember;
            // The data member is kept so it can be applied again after the data source is
            // replaced.
            _bindingSource = new BindingSource { DataMember = dataMember };
        }

        #region Membership
        /// <summary>
        /// Gets the type of the business object that the BindingSource 
        /// component is bound to.
        /// </summary>
        public BindingSource BindingSource { get { return _bindingSource; } }

        /// <summary>
        /// Gets the source data set which backing the <see cref="BindingSource"/> object.
        /// </summary>
        public DataSet SourceDataSet { get; set; }
        #endregion

        #region Data operations
        /// <summary>
        /// Reads data by the given identifier.
        /// </summary>
        /// <param name="id">Data identifier.</param>
        public virtual void ReadDataById(int id)
        {
            ApplyRelations();
        }

        /// <summary>
        /// Reads unit entries for the specified client.
        /// </summary>
        /// <param name="clientId">Client identifier.</param>
        public virtual void ReadDataByClient(int clientId)
        {
            ApplyRelations();
        }

        /// <summary>
        /// Creates newly added object and/or persists modified existing object.
        /// </summary>
        /// <remarks>The method will handle data objects with child entries. 
        /// If parent entry is modified, then all its child entries will also be modified.</remarks>
        /// <param name="row">Row of data to be saved.</param>
        public virtual void Save(DataRow row)
        {
            // A parent with only child edits is still Unchanged; marking it Modified makes the
            // Update branch below run so child changes are persisted.
            if (row.RowState == DataRowState.Unchanged && ChildRowsHasChanges(row))
            {
                row.SetModified();
            }
            // The copy is taken before AcceptChanges, so it still carries the row states and
            // original versions the service needs.
            var originalDataSet = CopyRowWithChildRows(SourceDataSet, row);
            if (row.RowState == DataRowState.Added)
            {
                int id = Create(originalDataSet);
                // The id returned by the service replaces the locally generated one, so the key is
                // set before changes are accepted.
                row[row.Table.PrimaryKey[0]] = id;
                // Accepting changes on the whole set also clears the Added and Modified states of
                // every other row and child row.
                SourceDataSet.AcceptChanges();
            }
            else if (row.RowState == DataRowState.Modified)
            {
                Update(originalDataSet);
                // Only Added and Modified rows reach the service; Deleted and Detached rows are
                // ignored here.
                SourceDataSet.AcceptChanges();
            }
        }

        /// <summary>
        /// Deletes the given row of data.
        /// </summary>
        /// <param name="row">Row of data to be deleted.</param>
        public virtual void Delete(DataRow row)
        {
            throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
        }
        #endregion

        #region Events
        /// <summary>Called when default values for new data row need to be provided.</summary>
        /// <param name="e">The event data.</param>
        public virtual void DefaultValuesNeeded(DataOperationEventArgs e)
        {
            throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
        }

        public virtual int Create(DataSet dataSet)
        {
            throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
        }

        public virtual void Update(DataSet dataSet)
        {
            throw new Exception(Resources.TheMethodOrOperationIsNotImplemented);
        }
        #endregion

        #region Other member
        /// <summary>
        /// Applies relation between parent and child data sets.
        /// </summary>
        protected abstract void ApplyRelations();

        /// <summary>
        /// Sets the source data set of the binding source.
        /// </summary>
        /// <param name="sourceDataSet">Source data set which must be used.</param>
        protected virtual void SetSourceDataSet(DataSet sourceDataSet)
        {
            // The table must be assigned before the binding source is rebound, because
            // ApplyRelations in derived classes reads SourceDataSet.
            SourceDataSet = sourceDataSet;
            _bindingSource.DataSource = sourceDataSet;
            // Setting DataSource can reset the member, so the data member is assigned again
            // afterwards.
            _bindingSource.DataMember = _dataMember;
        }

        /// <summary>
        /// Gets the next identifier which suitable for new data item.
        /// </summary>
        /// <param name="dataTable">Data table which contains identifier's from.</param>
        /// <returns>Next available identifier value.</returns>
        public static int GetNextId(DataTable dataTable, string idColumnName)
        {
            var rows = dataTable.Select(string.Empty,
                string.Format(CultureInfo.InvariantCulture, SortByIdFormat, idColumnName));
            // An empty table or a null maximum gives 1; otherwise the result is the maximum plus
            // one, e.g. ids 3, 7 and 5 give 8.
            return rows.Length == 0 || rows[0][idColumnName] == DBNull.Value ? 1 : (int) rows[0][idColumnName] + 1;
        }

        #region Data copying

        /// <summary>
        /// Copies the row with child rows form parent <see cref="DataSet"/> to a child <see cref="DataSet"/>.
        /// </summary>
        /// <param name="sourceDataSet">Set of data from which row must be copied.</param>
        /// <param name="row">Row which must be copied.</param>
        /// <returns>New child <see cref="DataSet"/> with
        /// all original rows and columns.</returns>
        public static DataSet CopyRowWithChildRows(DataSet sourceDataSet, DataRow row)
        {
            // Clone copies the schema and relations without rows, so only the given row and its
            // children end up in the result.
            var dataSet = sourceDataSet.Clone();
            dataSet.Tables[row.Table.TableName].ImportRow(row);

            var importedRows = new List<DataRow>();
            DataRow[] childRows;
            foreach (DataRelation relation in sourceDataSet.Relations)
            {
                try
                {
                    // Current children cover added and modified rows; deleted rows have no current
                    // version and are picked up by the Original pass.
                    childRows = row.GetChildRows(relation, DataRowVersion.Current);
                    importedRows.AddRange(childRows);
                    foreach (var childRow in childRows)
                    {
                        // Import keeps each child's row state, so the receiver can tell added,
                        // modified and deleted children apart.
                        dataSet.Tables[relation.ChildTable.TableName].ImportRow(childRow);
                    }
                }
                catch (VersionNotFoundException)
                {
                    /* do nothing */
                }
                catch (InvalidConstraintException)
                {
                    /* do nothing */
                }

                try
                {
                    // Original children include deleted rows; rows already imported from the
                    // current pass are skipped to avoid duplicates.
                    childRows = row.GetChildRows(relation, DataRowVersion.Original);
                    foreach (var childRow in childRows)
                    {
                        if (!importedRows.Contains(childRow))
                        {
                            dataSet.Tables[relation.ChildTable.TableName].ImportRow(childRow);
                        }
                    }
                }
                catch (VersionNotFoundException)
                {
                    /* do nothing */
                }
                catch (InvalidConstraintException)
                {
                    /* do nothing */
                }
            }

            return dataSet;
        }

        /// <summary>
        /// Checks if parent row has its child entries are changed.
        /// </summary>
        /// <param name="parentRow">Parent row.</param>
        /// <returns><c>True</c> if at least one child row has changes, <c>false</c> otherwise.</returns>
        private static bool ChildRowsHasChanges(DataRow parentRow)
        {
            // Every relation in the set is checked, including those where this row's table is not
            // the parent.
            foreach (DataRelation relation in parentRow.Table.DataSet.Relations)
            {
                try
                {
                    // Both the current and original versions are checked so that deleted children,
                    // which only have an original version, still count.
                    if (parentRow.GetChildRows(relation, DataRowVersion.Current).Select(x => x.RowState).Any(
                        x => x == DataRowState.Added || x == DataRowState.Modified || x == DataRowState.Deleted))
                    {
                        return true;
                    }
                }
                catch (VersionNotFoundException)
                {
                    // Do nothing.
                }
                catch (InvalidConstraintException)
                {
                    // Do nothing.
                }

                try
                {
                    if (parentRow.GetChildRows(relation, DataRowVersion.Original).Select(x => x.RowState).Any(
                        x => x == DataRowState.Added || x == DataRowState.Modified || x == DataRowState.Deleted))
                    {
                        return true;
                    }
                }
                catch (VersionNotFoundException)
                {
                    // Do nothing.
                }
                catch (InvalidConstraintException)
                {
                    // Do nothing.
                }
            }
            return false;
        }
        #endregion
    }
    #endregion
}
