// Stand-in for Xilium.CefGlue (the .NET binding of the Chromium Embedded Framework): script values
// and contexts. The blank page defines no functions of its own: a script run in its context is
// kept by the frame and gives undefined. A function the application gives the page (its host
// object's callbacks) is called as the page's scripts would call it (GetValue, ExecuteFunction).
namespace Xilium.CefGlue
{
    using System;
    using System.Collections.Generic;

    public sealed class CefV8Context
    {
        private readonly CefFrame _frame;
        private readonly CefV8Value _global = CefV8Value.CreateObject(null);

        internal CefV8Context(CefFrame frame)
        {
            _frame = frame;
        }

        public CefV8Value GetGlobal()
        {
            return _global;
        }

        public bool TryEval(string code, out CefV8Value returnValue, out CefV8Exception exception)
        {
            _frame.Keep(code);
            // The script is only kept and never run: this stub always returns true and a null
            // exception, while CEF evaluates the code in the page and returns false with a
            // CefV8Exception when the script throws.
            returnValue = CefV8Value.CreateUndefined();
            exception = null;
            return true;
        }
    }

    public sealed class CefV8Exception
    {
        public string Message { get; private set; }
    }

    public sealed class CefV8StackTrace
    {
    }

    [Flags]
    public enum CefV8PropertyAttribute
    {
        None = 0,
        ReadOnly = 1,
        DontEnum = 2,
        DontDelete = 4,
    }

    public abstract class CefV8Handler
    {
        protected abstract bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception);

        internal bool Run(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception)
        {
            return Execute(name, obj, arguments, out returnValue, out exception);
        }
    }

    public abstract class CefV8Accessor
    {
        protected abstract bool Get(string name, CefV8Value obj, out CefV8Value returnValue, out string exception);

        protected abstract bool Set(string name, CefV8Value obj, CefV8Value value, out string exception);
    }

    public sealed class CefV8Value
    {
        private enum Kind
        {
            Undefined,
            Null,
            Bool,
            Int,
            UInt,
            Double,
            Date,
            String,
            Array,
            Object,
            Function,
        }

        private readonly Kind _kind;
        private readonly object _value;
        private readonly CefV8Value[] _items;
        private readonly Dictionary<string, CefV8Value> _properties;
        private string _name;

        private CefV8Value(Kind kind, object value)
        {
            _kind = kind;
            _value = value;
            if (kind == Kind.Object || kind == Kind.Function)
                _properties = new Dictionary<string, CefV8Value>();
        }

        private CefV8Value(int length)
            : this(Kind.Array, null)
        {
            _items = new CefV8Value[length];
        }

        public static CefV8Value CreateUndefined() { return new CefV8Value(Kind.Undefined, null); }
        public static CefV8Value CreateNull() { return new CefV8Value(Kind.Null, null); }
        public static CefV8Value CreateBool(bool value) { return new CefV8Value(Kind.Bool, value); }
        public static CefV8Value CreateInt(int value) { return new CefV8Value(Kind.Int, value); }
        public static CefV8Value CreateUInt(uint value) { return new CefV8Value(Kind.UInt, value); }
        public static CefV8Value CreateDouble(double value) { return new CefV8Value(Kind.Double, value); }
        public static CefV8Value CreateDate(DateTime value) { return new CefV8Value(Kind.Date, value); }
        public static CefV8Value CreateString(string value) { return new CefV8Value(Kind.String, value); }
        public static CefV8Value CreateArray(int length) { return new CefV8Value(length); }
        public static CefV8Value CreateObject(CefV8Accessor accessor) { return new CefV8Value(Kind.Object, accessor); }
        public static CefV8Value CreateFunction(string name, CefV8Handler handler) { return new CefV8Value(Kind.Function, handler) { _name = name }; }

        /// <summary>
        /// Always true in this stub. In CEF a value stops being valid once its context is released,
        /// or when it is used off its thread.
        /// </summary>
        public bool IsValid { get { return true; } }
        public bool IsUndefined { get { return _kind == Kind.Undefined; } }
        public bool IsNull { get { return _kind == Kind.Null; } }
        public bool IsBool { get { return _kind == Kind.Bool; } }
        public bool IsDate { get { return _kind == Kind.Date; } }
        public bool IsString { get { return _kind == Kind.String; } }

        /// <summary>
        /// Script numbers are doubles; a whole number that fits is an int or uint as well.
        /// </summary>
        public bool IsDouble { get { return _kind == Kind.Int || _kind == Kind.UInt || _kind == Kind.Double; } }
        public bool IsInt { get { return IsDouble && IsWhole(int.MinValue, int.MaxValue); } }
        public bool IsUInt { get { return IsDouble && IsWhole(uint.MinValue, uint.MaxValue); } }

        public bool GetBoolValue() { return (bool)_value; }
        public DateTime GetDateValue() { return (DateTime)_value; }
        public string GetStringValue() { return (string)_value; }
        public double GetDoubleValue() { return Convert.ToDouble(_value); }
        public int GetIntValue() { return Convert.ToInt32(_value); }
        public uint GetUIntValue() { return Convert.ToUInt32(_value); }

        public bool SetValue(int index, CefV8Value value)
        {
            if (_items == null || index < 0 || index >= _items.Length)
                return false;
            _items[index] = value;
            return true;
        }

        public bool SetValue(string key, CefV8Value value, CefV8PropertyAttribute attribute)
        {
            if (_properties == null)
                return false;
            // The attribute is ignored here, so a ReadOnly or DontDelete property can still be
            // overwritten. V8 enforces these attributes.
            _properties[key] = value;
            return true;
        }

        /// <summary>
        /// The property of that name of an object (undefined when it has none).
        /// </summary>
        public CefV8Value GetValue(string key)
        {
            CefV8Value value;
            return _properties != null && _properties.TryGetValue(key, out value) ? value : CreateUndefined();
        }

        /// <summary>
        /// Calls a function as a page script calls it: a function given by the application runs
        /// its handler; its return value (or undefined) comes back.
        /// </summary>
        public CefV8Value ExecuteFunction(CefV8Value obj, CefV8Value[] arguments)
        {
            var handler = _value as CefV8Handler;
            CefV8Value returnValue = null;
            string exception;
            // When the handler fails, its exception text is dropped and undefined comes back. CEF
            // instead raises the text as a script exception and returns null.
            if (_kind == Kind.Function && handler != null)
                handler.Run(_name, obj, arguments ?? new CefV8Value[0], out returnValue, out exception);
            return returnValue ?? CreateUndefined();
        }

        private bool IsWhole(double min, double max)
        {
            var value = GetDoubleValue();
            return Math.Floor(value) == value && value >= min && value <= max;
        }
    }
}
