/*
 * Copies a fixed set of map symbol images from one folder tree to another, writing each chosen
 * file as both a PNG and a BMP at its destination path. Copy walks the source tree and keeps only
 * the paths that CanCopy accepts. It can rename each file with a format string, then hands it to
 * CopyFile, which loads it through LoadImage and writes the pair through WriteImage. With a
 * positive colour depth, and when a GIF encoder is installed, each loaded image is first
 * re-encoded through that encoder at that depth. Outputs that already exist are left alone, so
 * repeated runs only fill in what is missing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Jalterex.Mapping
{
    internal static class SymbolExtensions
    {
        /// <summary>
        /// Path endings accepted by CanCopy besides the numbered stop images; they are matched
        /// case-insensitively against the relative path after separators are turned into
        /// backslashes.
        /// </summary>
        private static readonly string[] FileNames =
        {
            "\\GreenDot.ico", "\\GreenDotSmall.ico",
            "\\GreenE.ico", "\\GreenESmall.ico",
            "\\GreenN.ico", "\\GreenNE.ico", "\\GreenNESmall.ico", "\\GreenNSmall.ico", "\\GreenNW.ico", "\\GreenNWSmall.ico",
            "\\GreenS.ico", "\\GreenSE.ico", "\\GreenSESmall.ico", "\\GreenSSmall.ico", "\\GreenSW.ico", "\\GreenSWSmall.ico",
            "\\GreenW.ico", "\\GreenWSmall.ico",
            "\\RedDot.ico", "\\RedDotSmall.ico",
            "\\YellowDot.ico", "\\YellowDotSmall.ico",
            "MODERN.png"
        };

        /// <summary>
        /// Accepts the numbered stop images, Stop_ followed by three digits, after a slash or
        /// backslash anywhere in the relative path.
        /// </summary>
        private static readonly Regex StopFileNameRegex = new Regex(@"[/\\]Stop_\d{3}.png", RegexOptions.Compiled);

        /// <summary>
        /// The colour depth defaults to -1, which means no re-encoding; the format string receives
        /// the destination file name as {0}, and the default "{0}" is turned into null so no
        /// renaming happens.
        /// </summary>
        public static void Copy(string sourcePath, string destinationPath, long colorDepth = -1, bool recursive = true, string format = "{0}")
        {
            var codec = (ImageCodecInfo) null;
            var parameters = (EncoderParameters) null;

            if (colorDepth > 0)
            {
                codec = GetImageCodec(ImageFormat.Gif);
                parameters = GetImageEncoderParameters(colorDepth);
            }

            if (format == "{0}")
            {
                format = null;
            }

            foreach (var srcFileInfo in FileSystemExtensions.EnumerateDirectory(sourcePath, recursive))
            {
                // The relative part is cut by length alone, so each enumerated full name must
                // start with sourcePath exactly as given; a file ...\Symbols\Small\RedDot.ico
                // under ...\Symbols gives \Small\RedDot.ico.
                var partialPath = srcFileInfo.FullName.Substring(sourcePath.Length);
                var destPath = destinationPath + partialPath;

                if (!CanCopy(partialPath))
                {
                    continue;
                }

                var destFileInfo = new FileInfo(destPath);
                var destDirectoryInfo = destFileInfo.DirectoryName ?? String.Empty;

                // For example, the format Big_{0} turns RedDot.ico into Big_RedDot.ico in the same
                // folder, and CopyFile later swaps the extension to write Big_RedDot.png and
                // Big_RedDot.bmp.
                if (!String.IsNullOrEmpty(format))
                {
                    destPath = Path.Combine(destDirectoryInfo, String.Format(format, destFileInfo.Name));
                    destFileInfo = new FileInfo(destPath);
                }

                CopyFile(srcFileInfo, destFileInfo, codec, parameters);
            }
        }

        private static void CopyFile(FileInfo sourceFileInfo, FileInfo destFileInfo, ImageCodecInfo codec, EncoderParameters parameters)
        {
            if (!sourceFileInfo.Exists)
            {
                return;
            }

            // Both outputs are named by swapping the extension of the destination name, so the
            // source's own .ico or .png extension never reaches disk.
            var pngFileInfo = new FileInfo(Path.ChangeExtension(destFileInfo.FullName, ".png"));
            var bmpFileInfo = new FileInfo(Path.ChangeExtension(destFileInfo.FullName, ".bmp"));

            // Loading is skipped only when both files exist; if just one is there, the image is
            // loaded and WriteImage skips the existing file.
            if (pngFileInfo.Exists && bmpFileInfo.Exists)
            {
                return;
            }

            using (var image = LoadImage(sourceFileInfo, codec, parameters))
            {
                if (image == null)
                {
                    return;
                }

                // The PNG is written before the BMP; WriteImage works on its own copy, so the
                // BMP's pixel change cannot reach this bitmap.
                WriteImage(image, pngFileInfo);
                WriteImage(image, bmpFileInfo);
            }
        }

        private static void WriteImage(Bitmap image, FileInfo fileInfo)
        {
            if (fileInfo.Exists)
            {
                return;
            }

            FileSystemExtensions.EnsureDirectoryExists(fileInfo.Directory);

            // The parameter is replaced by a copy, so RemoveTransparent and Save act on the copy,
            // which is disposed here, while the caller's bitmap stays unchanged for the next
            // write.
            using (var clone = image = new Bitmap(image))
            {
                var extension = fileInfo.Extension.ToLowerInvariant();

                if (extension == ".bmp")
                {
                    // removes transparent pixels if any
                    RemoveTransparent(image);
                }

                image.Save(fileInfo.FullName);
            }
        }

        /// <summary>
        /// Color.FromArgb(0, Color.Black) has ARGB value 0, so only pixels with every channel zero
        /// become opaque white; transparent pixels with any colour bits set are kept.
        /// </summary>
        private static void RemoveTransparent(Bitmap image)
        {
            for (var y = 0; y < image.Height; y++)
            {
                for (var x = 0; x < image.Width; x++)
                {
                    var color = image.GetPixel(x, y);

                    if (color.ToArgb() == Color.FromArgb(0, Color.Black).ToArgb())
                    {
                        image.SetPixel(x, y, Color.White);
                    }
                }
            }
        }

        private static Bitmap LoadImage(FileInfo fileInfo, ImageCodecInfo codec, EncoderParameters parameters)
        {
            try
            {
                var extension = fileInfo.Extension.ToLowerInvariant();
                // Icons are read at the 16 by 16 size; any other extension goes through the Bitmap
                // constructor, so any format GDI+ can read is accepted.
                var image = extension == ".ico" ? new Icon(fileInfo.FullName, 16, 16).ToBitmap() : new Bitmap(fileInfo.FullName);

                // Without a codec, including when no GIF encoder is installed, the loaded image is
                // returned unconverted.
                if (codec == null || parameters == null)
                {
                    return image;
                }

                using (image)
                using (var stream = new MemoryStream())
                {
                    // The encoded stream is read back, so the returned bitmap is a copy of the
                    // converted pixels.
                    image.Save(stream, codec, parameters);
                    stream.Position = 0;

                    using (var converted = new Bitmap(stream))
                    {
                        // The copy is needed because a Bitmap read from a stream relies on that
                        // stream, which is disposed when this block ends.
                        return new Bitmap(converted);
                    }
                }
            }
            catch
            {
                // Any load or conversion failure yields null, and CopyFile then skips the file
                // without writing anything.
                return null;
            }
        }

        private static bool CanCopy(string partialPath)
        {
            return StopFileNameRegex.IsMatch(partialPath) || FileNames.Any(x => partialPath.Replace(Path.DirectorySeparatorChar, '\\').EndsWith(x, StringComparison.OrdinalIgnoreCase));
        }

        private static ImageCodecInfo GetImageCodec(ImageFormat imageFormat)
        {
            // Returns null when no installed encoder matches the format.
            return ImageCodecInfo.GetImageEncoders().FirstOrDefault(x => x.FormatID == imageFormat.Guid);
        }

        private static EncoderParameters GetImageEncoderParameters(long colorDepth)
        {
            var parameters = new EncoderParameters(1);

            parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.ColorDepth, colorDepth);

            return parameters;
        }
    }
}
