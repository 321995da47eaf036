namespace tavl.FM4Configuration.FM55
{
	/// <summary>
	/// The COM2 parameter ids under the names GlobalCOM2Panel uses for them.
	/// </summary>
	internal static class ConfigurationParameters
	{
		public const int COM2Baudrate = ParameterId.Com2BaudrateId;
		public const int COM2Parity = ParameterId.Com2ParityId;
		public const int COM2 = ParameterId.Com2ModeId;
		public const int COM2BinaryTimeout = ParameterId.Com2BinaryTmoid;
		public const int COM2Prefix1 = ParameterId.Com2Prefix1Id;
		public const int COM2Prefix2 = ParameterId.Com2Prefix2Id;
		public const int COM2Prefix3 = ParameterId.Com2Prefix3Id;
	}
}
