namespace Jalterex.Chromium
{
	using Jalterex.Chromium.Handlers;
	using Xilium.CefGlue;

	/// <summary>
	/// The Chromium application of this process; it gives the render side its handler.
	/// </summary>
	public sealed class ChromiumApplication : CefApp
	{
		/// <summary>
		/// Asked once by each render process, so each one gets its own handler.
		/// </summary>
		protected override CefRenderProcessHandler GetRenderProcessHandler()
		{
			return new RenderProcessHandler();
		}
	}
}
