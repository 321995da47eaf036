namespace Telleza.Common.Track {
	using System;
	using System.Data;

	/// <summary>
	/// Track <typeparamref name="T"/> filter mapping.
	/// </summary>
	/// <typeparam name="T">Track filter mapping type.</typeparam>
	public interface IFilterMapping<out T>: IDisposable {
		/// <summary>
		/// Initializes track filter mapping in the data table.
		/// </summary>
		/// <param name="dataTable">Track data table.</param>
		void Initialize(DataTable dataTable);

		/// <summary>
		/// Maps track data row to <typeparamref name="T"/>.
		/// </summary>
		/// <param name="dataRow0">Current row.</param>
		/// <param name="dataRow1">Next row.</param>
		/// <returns>Filter map.</returns>
		T Map(DataRow dataRow0, DataRow dataRow1);
	}
}
