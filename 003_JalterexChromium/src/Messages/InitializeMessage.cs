/*
 * Carries a list of method names as a required protobuf field.
 */
namespace Jalterex.Chromium.Messages
{
	using ProtoBuf;

	[ProtoContract]
	public sealed class InitializeMessage : Message
	{
		[ProtoMember(7, IsRequired = true)]
		public string[] Methods { get; set; }
	}
}
