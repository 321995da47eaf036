using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace tavl.Camera
{
	internal static class StreamExtensions
	{
		/// <summary>
		/// Reads the stream from its current position to its end, bufferSize bytes at a time.
		/// </summary>
		public static async Task<byte[]> ReadAllBytesAsync(this Stream stream, int bufferSize,
			CancellationToken cancellationToken = default(CancellationToken))
		{
			using var result = new MemoryStream();
			await stream.CopyToAsync(result, bufferSize, cancellationToken);
			return result.ToArray();
		}
	}
}
