/*
 * Wraps single values in a typed, protobuf-serializable form so they can travel inside messages.
 * Value.Create maps a CLR object or a CEF V8 value onto a Value<T> subclass listed by
 * ProtoInclude. The name is tag 1 and the payload tag 2, so neither clashes with subtype tags 3 to
 * 17. Value<T> converts implicitly to and from T and exposes its payload untyped through GetValue.
 */
namespace Jalterex.Chromium.Messages
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using ProtoBuf;
	using Jalterex.Mapping;
	using Xilium.CefGlue;

	[ProtoContract]
	[ProtoInclude(3, typeof(Value<DateTime>))]
	[ProtoInclude(4, typeof(Value<String>))]
	[ProtoInclude(5, typeof(Value<SByte>))]
	[ProtoInclude(6, typeof(Value<Byte>))]
	[ProtoInclude(7, typeof(Value<Int16>))]
	[ProtoInclude(8, typeof(Value<UInt16>))]
	[ProtoInclude(9, typeof(Value<Int32>))]
	[ProtoInclude(10, typeof(Value<UInt32>))]
	[ProtoInclude(11, typeof(Value<Int64>))]
	[ProtoInclude(12, typeof(Value<UInt64>))]
	[ProtoInclude(13, typeof(Value<Single>))]
	[ProtoInclude(14, typeof(Value<Double>))]
	[ProtoInclude(15, typeof(Value<Decimal>))]
	[ProtoInclude(16, typeof(Value<Boolean>))]
	[ProtoInclude(17, typeof(Value<GeoFenceZoneType>))]
	public abstract class Value
	{
		[ProtoMember(1, IsRequired = false)]
		public string Name { get; set; }

		public static Value<T> Create<T>(T value)
		{
			return new Value<T> { Object = value };
		}

		public static Value<T> Create<T>(string name, T value)
		{
			return new Value<T> { Object = value, Name = name };
		}

		/// <summary>
		/// Tests runtime types in a fixed order. A null becomes a Value&lt;String&gt; holding null,
		/// and a type with no branch throws NotSupportedException.
		/// </summary>
		public static Value Create(object value)
		{
			if (value == null)
				return Create<String>(null);

			// Zone types are sent as their Int32 value, so this branch never produces a
			// Value<GeoFenceZoneType>.
			if (value is GeoFenceZoneType)
				return Create<Int32>((Int32)(GeoFenceZoneType)value);

			if (value is DateTime)
				return Create<DateTime>((DateTime)value);

			if (value is String)
				return Create<String>((String)value);

			if (value is Int32)
				return Create<Int32>((Int32)value);

			if (value is Single)
				return Create<Single>((Single)value);

			if (value is Double)
				return Create<Double>((Double)value);

			if (value is Boolean)
				return Create<Boolean>((Boolean)value);

			if (value is SByte)
				return Create<SByte>((SByte)value);

			if (value is Byte)
				return Create<Byte>((Byte)value);

			if (value is Int16)
				return Create<Int16>((Int16)value);

			if (value is UInt16)
				return Create<UInt16>((UInt16)value);

			if (value is UInt32)
				return Create<UInt32>((UInt32)value);

			if (value is Int64)
				return Create<Int64>((Int64)value);

			if (value is UInt64)
				return Create<UInt64>((UInt64)value);

			if (value is Decimal)
				return Create<Decimal>((Decimal)value);

			if (value is Color)
			{
				var color = (Color)value;

				// Opaque and fully transparent colours become hex without alpha, for example A
				// 255, R 255, G 0, B 128 gives #FF0080. Other alphas give a fraction, for example
				// A 51 gives rgba(255, 0, 128, 0.2).
				if (color.A == 255 || color.A == 0)
				{
					return Create<String>(
						String.Format(
							CultureInfo.InvariantCulture,
							"#{0:X2}{1:X2}{2:X2}",
							color.R,
							color.G,
							color.B));
				}
				else
				{
					return Create<String>(
						String.Format(
							CultureInfo.InvariantCulture,
							"rgba({0}, {1}, {2}, {3})",
							color.R,
							color.G,
							color.B,
							(float)color.A / 255));
				}
			}

			throw new NotSupportedException(String.Format("The type {0} is not supported.", value.GetType()));
		}

		/// <summary>
		/// V8 null and undefined become a Value&lt;String&gt; holding null. ToObject throws for an
		/// invalid value or for objects, arrays and functions.
		/// </summary>
		public static Value Create(CefV8Value value)
		{
			var current = value.ToObject();

			if (current == null)
				return Create<String>(null);

			return Create(current);
		}

		public static Value[] CreateArray(IEnumerable<object> values)
		{
			return values
				.Select(x => Value.Create(x))
				.ToArray();
		}

		public abstract object GetValue();

		protected abstract void SetValue(object value);
	}

	[ProtoContract]
	public sealed class Value<T> : Value
	{
		[ProtoMember(2, IsRequired = true)]
		public T Object { get; set; }

		public static implicit operator Value<T>(T value)
		{
			return Value.Create<T>(value);
		}

		public static implicit operator T(Value<T> value)
		{
			return value.Object;
		}

		public override object GetValue()
		{
			return this.Object;
		}

		/// <summary>
		/// Throws InvalidCastException when the object is not a T.
		/// </summary>
		protected override void SetValue(object value)
		{
			this.Object = (T)value;
		}
	}
}
