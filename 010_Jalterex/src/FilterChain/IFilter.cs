namespace Jalterex.FilterChain
{
	///<summary>
	/// General purpose component interface.
	///</summary>
	public interface IFilter<T>
	{
        /// <summary>
        /// The output has the same type as the input, so one filter's result can be passed straight
        /// to the next filter in a chain.
        /// </summary>
        T Execute(T input);
	}
}
