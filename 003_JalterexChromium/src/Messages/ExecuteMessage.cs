/*
 * Carries a named function call and its arguments between processes, with a flag telling whether a
 * ResponseMessage is expected.
 */
namespace Jalterex.Chromium.Messages
{
	using System.Collections.Generic;
	using ProtoBuf;

	[ProtoContract]
	public sealed class ExecuteMessage : Message
	{
		public ExecuteMessage()
		{
		}

		public ExecuteMessage(string function, IEnumerable<object> args, bool isAnswerRequired)
		{
			this.Function = function;
			// Each argument is wrapped by Value.Create, which throws NotSupportedException for an
			// unsupported type.
			this.Arguments = Value.CreateArray(args);
			this.IsAnswerRequired = isAnswerRequired;
		}

		[ProtoMember(7, IsRequired = true)]
		public string Function { get; set; }

		[ProtoMember(8, IsRequired = true)]
		public Value[] Arguments { get; set; }

		[ProtoMember(9, IsRequired = false)]
		public bool IsAnswerRequired { get; set; }
	}
}
