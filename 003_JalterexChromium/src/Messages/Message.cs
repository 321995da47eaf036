namespace Jalterex.Chromium.Messages
{
	using System.IO;
	using System.Threading;
	using ProtoBuf;
	using Xilium.CefGlue;

	/// <summary>
	/// A message between the browser process and a render process, carried as the protobuf bytes of
	/// one process message argument. Tags 1 to 6 belong to this class; subclasses start at 7.
	/// </summary>
	[ProtoContract]
	[ProtoInclude(2, typeof(InitializeMessage))]
	[ProtoInclude(3, typeof(ExecuteMessage))]
	[ProtoInclude(4, typeof(ResponseMessage))]
	public abstract class Message
	{
		private const string ProcessMessageName = "Jalterex.Chromium.Message";

		private static int _lastMessageId;

		/// <summary>
		/// A new message takes the next id; protobuf-net then overwrites it with the id received.
		/// </summary>
		protected Message()
		{
			this.MessageId = Interlocked.Increment(ref _lastMessageId);
		}

		/// <summary>
		/// A reply carries the id of the message it answers.
		/// </summary>
		protected Message(int messageId)
		{
			this.MessageId = messageId;
		}

		[ProtoMember(1, IsRequired = true)]
		public int MessageId { get; set; }

		public CefProcessMessage ToProcessMessage()
		{
			using (var stream = new MemoryStream())
			{
				Serializer.Serialize(stream, this);

				var message = CefProcessMessage.Create(ProcessMessageName);
				message.Arguments.SetBinary(0, CefBinaryValue.Create(stream.ToArray()));
				return message;
			}
		}

		/// <summary>
		/// Null for a process message that is not one of these.
		/// </summary>
		public static Message FromProcessMessage(CefProcessMessage message)
		{
			if (message == null || message.Name != ProcessMessageName)
				return null;

			var binary = message.Arguments.GetBinary(0);
			if (binary == null)
				return null;

			using (var stream = new MemoryStream(binary.ToArray()))
				return Serializer.Deserialize<Message>(stream);
		}
	}
}
