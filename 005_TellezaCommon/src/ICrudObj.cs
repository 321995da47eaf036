/*
 * DataSet-based create, read, update and delete contracts. One set uses int ids and the other a
 * struct key type, and the relation variants add reads that include related data.
 */
using System.Data;

namespace Telleza.Common
{
	public interface ICrudObj
	{
		DataSet ReadList();
		DataSet ReadItem(int id);
		int InsertItem(DataSet ds);
		void UpdateItem(DataSet ds);
		/// <summary>
		/// ref lets an implementation hand a different DataSet or DataTable instance back to the
		/// caller.
		/// </summary>
		int UpdateDataSet(ref DataSet dataSet);
		int UpdateDataTable(ref DataTable dataTable);
		void DeleteItem(int id);
	}

	public interface ICrudObjWithRelations
		: ICrudObj
	{
		DataSet ReadListWithRelations();
		DataSet ReadItemWithRelations(int id);
	}

	public interface ICrudObjWithRelations<TKey>
		: ICrudObj<TKey>
		where TKey : struct
	{
		DataSet ReadListWithRelations();
		DataSet ReadItemWithRelations(TKey id);
	}

	public interface ICrudObj<TKey>
		where TKey : struct
	{
		DataSet ReadList();
		DataSet ReadItem(TKey id);
		int InsertItem(DataSet ds);
		void UpdateItem(DataSet ds);
		int UpdateDataSet(ref DataSet dataSet);
		void DeleteItem(TKey id);
	}
}
