/*
 * Exposes a CLR object's public members to script by name and invokes its methods by reflection.
 * The constructor groups members by name and sends the names to the processor; Call then picks an
 * overload, converts the arguments and invokes it.
 */
namespace Jalterex.Chromium
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Reflection;
	using Jalterex.Logging;
	using Xilium.CefGlue;

	internal sealed class ScriptObjectHelper
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(ScriptObjectHelper));

		private readonly BrowserMessageProcessor _processor;
		private readonly object _scriptObject;
		private readonly IDictionary<String, IList<MemberInfo>> _members;

		public ScriptObjectHelper(BrowserMessageProcessor processor, object scriptObject)
		{
			_processor = processor;
			_scriptObject = scriptObject;

			var type = _scriptObject.GetType();

			// Keys cover every public member, including properties and inherited ones such as
			// ToString, and overloads share one entry.
			_members = type
				.GetMembers()
				.GroupBy(x => x.Name)
				.ToDictionary(x => x.Key, x => (IList<MemberInfo>)x.ToList());

			processor.Initialize(_members.Keys.ToArray());
		}

		public object ScriptObject
		{
			get { return _scriptObject; }
		}

		public void Register()
		{
			_processor.Initialize(_members.Keys.ToArray());
		}

		/// <summary>
		/// A value of the parameter's type or a subclass passes unchanged, for example an int for
		/// an object parameter. Otherwise the value type's TypeConverter is tried, giving null when
		/// it cannot convert.
		/// </summary>
		private static object ConvertParameterValue(ParameterInfo parameter, object value)
		{
			if (value == null)
				return null;

			var parameterType = parameter.ParameterType;

			var valueType = value.GetType();

			if (valueType == parameterType || valueType.IsSubclassOf(parameterType))
				return value;

			var converter = TypeDescriptor
				.GetConverter(valueType);

			if (!converter.CanConvertTo(parameterType))
				return null;

			return converter.ConvertTo(value, parameter.ParameterType);
		}

		public object Call(string method, params object[] values)
		{
			IList<MemberInfo> members;

			if (!_members.TryGetValue(method, out members))
				return null;

			// The method whose parameter count is nearest the value count wins, with ties going to
			// the first listed since OrderBy keeps input order. A name without any method returns
			// null.
			var pair = members
				.OfType<MethodInfo>()
				.Select(x => new { Method = x, Parameters = x.GetParameters() })
				.OrderBy(x => Math.Abs(x.Parameters.Length - values.Length))
				.FirstOrDefault();

			if (pair != null)
				return this.CallMethod(pair.Method, pair.Parameters, values);

			return null;
		}

		private object CallMethod(MethodInfo methodInfo, ParameterInfo[] parameters, object[] values)
		{
			var arguments = Enumerable.Range(0, parameters.Length)
				.Select(i => new { Parameter = parameters[i], Value = values[i] })
				.Select(x => ConvertParameterValue(x.Parameter, x.Value))
				.ToArray();

			return methodInfo.Invoke(_scriptObject, arguments);
		}
	}
}
