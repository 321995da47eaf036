namespace Jalterex.Chromium.Handlers
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Web;
	using Xilium.CefGlue;

	/// <summary>
	/// Serves the resources embedded in the loaded assemblies: assembly://Assembly.Name/folder/file.ext
	/// gives the resource "Assembly.Name.folder.file.ext". Names are matched without regard to case,
	/// because Chromium lower-cases the host part of an address.
	/// </summary>
	public sealed class AssemblyResourceHandler : ResourceHandlerBase
	{
		public static ResourceHandlerBase Create(CefBrowser browser, CefFrame frame, string schemeName, CefRequest request)
		{
			return new AssemblyResourceHandler();
		}

		protected override bool Load(CefRequest request, out byte[] data, out string mimeType)
		{
			data = null;
			mimeType = null;

			var url = new Uri(request.Url);
			var assembly = AppDomain.CurrentDomain.GetAssemblies()
				.FirstOrDefault(x => string.Equals(x.GetName().Name, url.Host, StringComparison.OrdinalIgnoreCase));
			if (assembly == null)
				return false;

			var resourceName = assembly.GetName().Name + url.AbsolutePath.Replace('/', '.');
			var name = assembly.GetManifestResourceNames()
				.FirstOrDefault(x => string.Equals(x, resourceName, StringComparison.OrdinalIgnoreCase));
			if (name == null)
				return false;

			using (var stream = assembly.GetManifestResourceStream(name))
			using (var memory = new MemoryStream())
			{
				stream.CopyTo(memory);
				data = memory.ToArray();
			}

			mimeType = MimeMapping.GetMimeMapping(name);
			return true;
		}
	}
}
