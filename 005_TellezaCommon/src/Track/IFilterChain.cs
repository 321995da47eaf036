namespace Telleza.Common.Track {
	using System.Data;
	using System.Collections.Generic;

	/// <summary>
	/// Track <typeparamref name="TFilter"/> filter chain.
	/// </summary>
	/// <typeparam name="TFilter">Track filter type.</typeparam>
	public interface IFilterChain<in TFilter> : IEnumerable<DataRow> {

		/// <summary>
		///  Use track filter.
		/// </summary>
		/// <param name="filter">Track filter.</param>
		/// <returns>Track filter chain.</returns>
		IFilterChain<TFilter> Using(TFilter filter);

		/// <summary>
		///  Use track filter.
		/// </summary>
		/// <typeparam name="TSpecificFilter">Track filter type.</typeparam>
		/// <returns>Track filter chain.</returns>
		IFilterChain<TFilter> Using<TSpecificFilter>()
			where TSpecificFilter : TFilter, new();

		/// <summary>
		/// Converts track data chain to data table.
		/// </summary>
		/// <returns>Data table.</returns>
		DataTable ToDataTable();
	}
}
