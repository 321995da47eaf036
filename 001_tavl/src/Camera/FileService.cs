/*
 * Reads and writes byte files addressed by paths relative to one base directory fixed at
 * construction, and creates parent directories on write. MakeBasePath builds such a base under a
 * system special folder.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Jalterex.IO.DirectoryHelpers;

namespace tavl.Camera
{
	public sealed class FileService
	{
		private readonly string _basePath;

		public FileService(string basePath)
		{
			_basePath = basePath;
		}

		public static FileService Create(string basePath)
		{
			return new FileService(basePath);
		}

		public static string MakeBasePath(System.Environment.SpecialFolder specialFolder, params string[] paths)
		{
			var specialPath = System.Environment.GetFolderPath(specialFolder);
			// The segments are escaped through DirectoryUtils before being appended to the special
			// folder path.
			var temp = Path.Combine(specialPath, DirectoryUtils.EscapePathSegments(paths));

			return temp;
		}

		public bool Contains(string path)
		{
			var fileName = GetFileName(path);

			return File.Exists(fileName);
		}

		public async Task<byte[]> Read(string path, CancellationToken cancellationToken = default(CancellationToken))
		{
			var fileName = GetFileName(path);
			if (!File.Exists(fileName))
			{
				// Checked up front so that a missing file surfaces as FileNotFoundException
				// carrying the full combined name.
				throw new FileNotFoundException(null, fileName);
			}

			using var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);

			var buffer = await stream.ReadAllBytesAsync(4096, cancellationToken);

			return buffer;
		}

		public async Task Write(string path, byte[] buffer,
			CancellationToken cancellationToken = default(CancellationToken))
		{
			var fileName = GetFileName(path);
			var directoryName = Path.GetDirectoryName(fileName);
			// File.Open does not create directories, so the parent chain is created first.
			CreateDirectory(directoryName);

			// FileMode.Create overwrites an existing file, so saving to the same path twice keeps
			// only the last buffer.
			using var stream = File.Open(fileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);

			await stream.WriteAsync(buffer, 0, buffer.Length);
		}

		private static void CreateDirectory(string directoryPath)
		{
			var directoryInfo = new DirectoryInfo(directoryPath);
			DirectoryUtils.CreateDirectory(directoryInfo);
		}

		private string GetFileName(string path)
		{
			// If path is rooted, Path.Combine returns it unchanged and _basePath is not applied.
			return Path.Combine(_basePath, path);
		}
	}
}
