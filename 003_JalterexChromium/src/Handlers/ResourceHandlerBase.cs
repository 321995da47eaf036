/*
 * Serves a Chromium resource request from a byte array that the subclass's Load fills in one go.
 * ProcessRequest loads the bytes and resets the read position. GetResponseHeaders reports them as
 * a 200 response of their full length. ReadResponse then copies them out in chunks until none
 * remain.
 */
namespace Jalterex.Chromium.Handlers
{
	using System;
	using System.IO;
	using Xilium.CefGlue;

	/// <summary>
	/// Answers a request with bytes that a subclass loads in full; a request it cannot load is
	/// refused.
	/// </summary>
	public abstract class ResourceHandlerBase : CefResourceHandler
	{
		private byte[] _data;
		private string _mimeType;
		private int _offset;

		protected abstract bool Load(CefRequest request, out byte[] data, out string mimeType);

		protected override bool ProcessRequest(CefRequest request, CefCallback callback)
		{
			if (!this.Load(request, out _data, out _mimeType))
				return false;

			_offset = 0;
			callback.Continue();
			return true;
		}

		protected override void GetResponseHeaders(CefResponse response, out long responseLength, out string redirectUrl)
		{
			response.Status = 200;
			response.StatusText = "OK";
			response.MimeType = _mimeType;
			responseLength = _data.Length;
			redirectUrl = null;
		}

		protected override bool ReadResponse(Stream response, int bytesToRead, out int bytesRead, CefCallback callback)
		{
			// With 10 bytes and reads of 4, this yields 4, 4, 2 and then 0; returning false on 0
			// ends the response.
			bytesRead = Math.Min(bytesToRead, _data.Length - _offset);
			response.Write(_data, _offset, bytesRead);
			_offset += bytesRead;
			return bytesRead > 0;
		}

		protected override void Cancel()
		{
		}
	}
}
