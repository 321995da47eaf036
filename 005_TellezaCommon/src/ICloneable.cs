/*
 * A typed Clone over System.ICloneable; T is constrained to the implementing class itself.
 */
using System;

namespace Telleza.Common
{
	public interface ICloneable<out T> : ICloneable
		where T : class, ICloneable<T>
	{
		new T Clone();
	}
}
