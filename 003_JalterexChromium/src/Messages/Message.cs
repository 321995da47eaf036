namespace Jalterex.Chromium.Messages
{
	using ProtoBuf;
	using Xilium.CefGlue;
}
