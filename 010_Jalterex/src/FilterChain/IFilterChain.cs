namespace Jalterex.FilterChain
{
	///<summary>
	/// This is the interface for the chain holder. A chain holder uses the
	/// composition pattern to combine several filters into a chain
	///</summary>
	public interface IFilterChain<T>: IFilter<T>{
        /// <summary>
        /// Returns the chain itself, so Register calls can be chained. Because the chain is also an
        /// IFilter, a chain can be registered inside another chain.
        /// </summary>
        IFilterChain<T> Register(IFilter<T> filter);
	}
}
