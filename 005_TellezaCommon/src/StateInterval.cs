/*
 * Pairs an Interval with a state value of any type T and compares pairs by value. The non-generic
 * class only adds factories that infer T, one of them building the Interval from two dates.
 * Equality needs both the intervals and the states to match, and the hash code combines the same
 * two parts.
 */
using System;
using System.Collections.Generic;

namespace Telleza.Common
{
	public static class StateInterval
	{
		public static StateInterval<T> Create<T>(Interval interval, T state)
		{
			return new StateInterval<T>(interval, state);
		}

		public static StateInterval<T> Create<T>(DateTime dateFrom, DateTime dateTo, T state)
		{
			return new StateInterval<T>(Interval.Create(dateFrom, dateTo), state);
		}
	}

	public sealed class StateInterval<T> : IEquatable<StateInterval<T>>
	{
		private readonly Interval _interval;
		private readonly T _state;

		public StateInterval(Interval interval, T state)
		{
			_interval = interval;
			_state = state;
		}

		public Interval Interval
		{
			get { return _interval; }
		}

		public DateTime DateFrom
		{
			get { return _interval.DateFrom; }
		}

		public DateTime DateTo
		{
			get { return _interval.DateTo; }
		}

		public TimeSpan Duration
		{
			get { return _interval.Duration; }
		}

		public T State
		{
			get { return _state; }
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			return obj is StateInterval<T> && Equals((StateInterval<T>)obj);
		}

		public bool Equals(StateInterval<T> other)
		{
			if (ReferenceEquals(null, other)) return false;
			if (ReferenceEquals(this, other)) return true;
			// Comparing the states with EqualityComparer<T>.Default handles null states and value
			// types without boxing.
			return _interval.Equals(other._interval) && EqualityComparer<T>.Default.Equals(_state, other._state);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// The multiply by 397 makes swapped or shifted parts less likely to give the same
				// hash, and unchecked lets the product wrap on overflow instead of throwing.
				return (_interval.GetHashCode() * 397) ^ EqualityComparer<T>.Default.GetHashCode(_state);
			}
		}

		public static bool operator ==(StateInterval<T> left, StateInterval<T> right)
		{
			// The static object.Equals gives true for two nulls and false when only one side is
			// null; otherwise it calls the Equals(object) override above.
			return Equals(left, right);
		}

		public static bool operator !=(StateInterval<T> left, StateInterval<T> right)
		{
			return !Equals(left, right);
		}

		public override string ToString()
		{
			return string.Format("{0} {1}", Interval, State);
		}
	}
}
