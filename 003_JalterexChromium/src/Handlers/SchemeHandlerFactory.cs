namespace Jalterex.Chromium.Handlers
{
	using Xilium.CefGlue;

	/// <summary>
	/// Makes one resource handler for each request of a registered scheme.
	/// </summary>
	internal sealed class SchemeHandlerFactory : CefSchemeHandlerFactory
	{
		private readonly CreateSchemeHandler _create;

		public SchemeHandlerFactory(CreateSchemeHandler create)
		{
			_create = create;
		}

		protected override CefResourceHandler Create(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request)
		{
			return _create(browser, frame, schemeName, request);
		}
	}
}
