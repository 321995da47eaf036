/*
 * Converts between CEF V8 values and CLR values in both directions. ToObject reads a V8 value by
 * testing its kinds in a fixed order. ToValue builds a V8 value by letting dynamic dispatch choose
 * the ToValueCore overload for the runtime type, recursing into arrays.
 */
namespace Jalterex.Chromium
{
	using System;
	using Xilium.CefGlue;

	public static class ScriptValueConverter
	{
		public static object ToObject(this CefV8Value value)
		{
			if (!value.IsValid)
				throw new ArgumentException("The value is not valid.", "value");

			if (value.IsBool)
				return value.GetBoolValue();
			if (value.IsDate)
				return value.GetDateValue();
			if (value.IsDouble)
				return value.GetDoubleValue();
			if (value.IsInt)
				return value.GetIntValue();
			if (value.IsUInt)
				return value.GetUIntValue();
			if (value.IsString)
				return value.GetStringValue();

			// Null and undefined both map to null; objects, arrays and functions reach the
			// NotSupportedException.
			if (value.IsNull || value.IsUndefined)
				return null;

			throw new NotSupportedException();
		}

		public static CefV8Value ToValue(this object value)
		{
			if (value == null)
				return CefV8Value.CreateNull();

			return ToValueInternal(value);
		}

		private static CefV8Value ToValueInternal(object value)
		{
			// Nested nulls come through here and pick the object overload, so new object[] { 1,
			// null } becomes [1, undefined]. A top-level null differs, because ToValue turns it
			// into V8 null.
			if (value == null)
				return ToValueCore((object)null);
			return ToValueCore(value as dynamic);
		}

		private static CefV8Value ToValueCore(Array value)
		{
			var array = CefV8Value.CreateArray(value.Length);
			for (var i = 0; i < value.Length; i++)
			{
				array.SetValue(i, ToValueInternal(value.GetValue(i)));
			}
			return array;
		}

		/// <summary>
		/// Any runtime type without its own overload, such as a class instance, becomes undefined.
		/// </summary>
		private static CefV8Value ToValueCore(object value)
		{
			return CefV8Value.CreateUndefined();
		}

		private static CefV8Value ToValueCore(DateTime value)
		{
			return CefV8Value.CreateDate(value);
		}

		private static CefV8Value ToValueCore(bool value)
		{
			return CefV8Value.CreateBool(value);
		}

		private static CefV8Value ToValueCore(string value)
		{
			return CefV8Value.CreateString(value);
		}

		private static CefV8Value ToValueCore(sbyte value)
		{
			return CefV8Value.CreateInt(value);
		}

		private static CefV8Value ToValueCore(byte value)
		{
			return CefV8Value.CreateUInt(value);
		}

		private static CefV8Value ToValueCore(short value)
		{
			return CefV8Value.CreateInt(value);
		}

		private static CefV8Value ToValueCore(ushort value)
		{
			return CefV8Value.CreateUInt(value);
		}

		private static CefV8Value ToValueCore(int value)
		{
			return CefV8Value.CreateInt(value);
		}

		private static CefV8Value ToValueCore(uint value)
		{
			return CefV8Value.CreateUInt(value);
		}

		private static CefV8Value ToValueCore(float value)
		{
			return CefV8Value.CreateDouble(value);
		}

		private static CefV8Value ToValueCore(double value)
		{
			return CefV8Value.CreateDouble(value);
		}

		/// <summary>
		/// Decimal is narrowed to double, so digits beyond double precision are lost.
		/// </summary>
		private static CefV8Value ToValueCore(decimal value)
		{
			return CefV8Value.CreateDouble((double)value);
		}
	}
}
