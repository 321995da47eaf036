/*
 * Answers a request by reusing its message id, and carries the function name with either a result
 * value or an error text.
 */
namespace Jalterex.Chromium.Messages
{
	using ProtoBuf;

	[ProtoContract]
	public sealed class ResponseMessage : Message
	{
		/// <summary>
		/// Used by protobuf-net when it builds an instance to fill from received bytes.
		/// </summary>
		public ResponseMessage()
		{
		}

		public ResponseMessage(int messageId, string function, Value result) : base(messageId)
		{
			this.Function = function;
			this.Result = result;
		}

		public ResponseMessage(int messageId, string function, string error) : base(messageId)
		{
			this.Function = function;
			this.Error = error;
		}

		[ProtoMember(7, IsRequired = true)]
		public string Function { get; set; }

		[ProtoMember(8, IsRequired = false)]
		public Value Result { get; set; }

		[ProtoMember(9, IsRequired = false)]
		public string Error { get; set; }
	}
}
