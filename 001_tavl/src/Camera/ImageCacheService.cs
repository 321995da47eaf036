/*
 * Caches camera images as JPEG files under the user's Pictures folder, with full images in
 * TAVL\Camera and thumbnails in its .Thumbnails subfolder, each held by its own FileService. The
 * public load, save and contains methods pick one of the two services and hand it to the shared
 * cores, which derive the same relative path from the metadata. That path is client name, object
 * name, then a date folder and a time-and-id file name. The names are looked up through
 * MainForm.Instance, so every path-building call needs that form and its ObjectsForm to exist.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Telleza.Common;
using Jalterex.IO.DirectoryHelpers;

namespace tavl.Camera
{
	public sealed class ImageCacheService
	{
		private static readonly string PathSeparator = Path.DirectorySeparatorChar.ToString(CultureInfo.InvariantCulture);
		private static readonly string ImageCacheBasePath = FileService.MakeBasePath(System.Environment.SpecialFolder.MyPictures,
			"TAVL", "Camera");
		private static readonly string PreviewImageCacheBasePath = FileService.MakeBasePath(System.Environment.SpecialFolder.MyPictures,
			"TAVL", "Camera", ".Thumbnails");

		private readonly FileService _imageFileService = FileService.Create(ImageCacheBasePath);
		private readonly FileService _imagePreviewFileService = FileService.Create(PreviewImageCacheBasePath);

		/// <summary>
		/// Declared after the static base paths, so those paths are already set when this
		/// instance's FileService fields are built.
		/// </summary>
		public static readonly ImageCacheService Instance = new ImageCacheService();

		public bool ContainsPreview(CameraImageMetadata metadata)
		{
			return _imagePreviewFileService.Contains(GetImagePath(metadata));
		}

		public bool Contains(CameraImageMetadata metadata)
		{
			return _imageFileService.Contains(GetImagePath(metadata));
		}

		public Task<Image> LoadPreviewImage(CameraImageMetadata metadata, CancellationToken cancellationToken)
		{
			return LoadImageCore(_imagePreviewFileService, metadata, cancellationToken);
		}

		public Task<Image> LoadImage(CameraImageMetadata metadata, CancellationToken cancellationToken)
		{
			return LoadImageCore(_imageFileService, metadata, cancellationToken);
		}

		public Task SavePreviewImage(CameraImageMetadata metadata, Image image, CancellationToken cancellationToken)
		{
			return SaveImageCore(_imagePreviewFileService, metadata, image, cancellationToken);
		}

		public Task SavePreviewImage(CameraImageMetadata metadata, byte[] image, CancellationToken cancellationToken = default(CancellationToken))
		{
			return SaveImageCore(_imagePreviewFileService, metadata, image, cancellationToken);
		}

		public Task SaveImage(CameraImageMetadata metadata, Image image, CancellationToken cancellationToken)
		{
			return SaveImageCore(_imageFileService, metadata, image, cancellationToken);
		}

		public Task SaveImage(CameraImageMetadata metadata, byte[] image, CancellationToken cancellationToken = default(CancellationToken))
		{
			return SaveImageCore(_imageFileService, metadata, image, cancellationToken);
		}

		public static string GetImagePath(bool previewFile, CameraImageMetadata metadata)
		{
			// Returns the absolute path the matching FileService would use, for callers that need
			// the file location itself.
			return Path.Combine(previewFile ? PreviewImageCacheBasePath : ImageCacheBasePath, GetImagePath(metadata));
		}

		private static async Task<Image> LoadImageCore(FileService fileService, CameraImageMetadata metadata,
			CancellationToken cancellationToken)
		{
			var path = GetImagePath(metadata);

			// Read throws FileNotFoundException when the file is absent; ContainsPreview and
			// Contains test the same relative path.
			var buffer = await fileService.Read(path, cancellationToken);

			// The stream is left open because Image.FromStream needs it for the lifetime of the
			// returned image.
			var stream = new MemoryStream(buffer);

			return Image.FromStream(stream);
		}

		private static async Task SaveImageCore(FileService fileService, CameraImageMetadata metadata, Image image,
			CancellationToken cancellationToken)
		{
			using var stream = new MemoryStream();

			// Whatever the source format, the image is re-encoded as JPEG to match the .jpg file
			// name.
			image.Save(stream, ImageFormat.Jpeg);

			await SaveImageCore(fileService, metadata, stream.ToArray(), cancellationToken);
		}

		private static Task SaveImageCore(FileService fileService, CameraImageMetadata metadata, byte[] image,
			CancellationToken cancellationToken)
		{
			var path = GetImagePath(metadata);

			return fileService.Write(path, image, cancellationToken);
		}

		private static string GetImagePath(CameraImageMetadata metadata)
		{
			// Client and object names are escaped as single segments; the file name part is not,
			// because it carries its own date folder separator.
			var clientDirectoryName = DirectoryUtils.EscapePathSegment(GetClientName(metadata));
			var objectDirectoryName = DirectoryUtils.EscapePathSegment(GetObjectName(metadata));
			var imageFileName = FormatImageFileName(metadata);

			var pathSegments = new[]
			{
				clientDirectoryName, objectDirectoryName, imageFileName
			};

			var result = String.Join(PathSeparator, pathSegments);

			return result;
		}

		private static string GetClientName(CameraImageMetadata metadata)
		{
			var row = MainForm.Instance.ObjectsForm.GetObjectInfo(metadata.ObjectId);
			if (row == null)
			{
				// When no object row is found, the client id is used instead, for example "#7".
				return string.Format("#{0}", metadata.ClientId);
			}

			return row.Field<string>("ClientName");
		}

		private static string GetObjectName(CameraImageMetadata metadata)
		{
			var row = MainForm.Instance.ObjectsForm.GetObjectInfo(metadata.ObjectId);
			if (row == null)
			{
				return string.Format("#{0}", metadata.ObjectId);
			}

			return row.Field<string>("Number");
		}

		private static string FormatImageFileName(CameraImageMetadata metadata)
		{
			// The literal backslash makes the date a subfolder; an image taken at 09:05 with id 42
			// is stored as 0905_0000000042.jpg inside that date folder.
			return string.Format("{0:yyyy-MM-dd}\\{0:HHmm}_{1:D10}.jpg", metadata.DateCreated, metadata.ImageId);
		}
	}
}
