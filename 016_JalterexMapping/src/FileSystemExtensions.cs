using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Directory helpers that treat a null, empty or missing directory as having no files instead
    /// of throwing.
    /// </summary>
    internal static class FileSystemExtensions
    {
        /// <summary>
        /// Creates all directories in <paramref name="directoryInfo"/> if any is missing.
        /// </summary>
        /// <param name="directoryInfo">The directory.</param>
        public static void EnsureDirectoryExists(DirectoryInfo directoryInfo)
        {
            if (directoryInfo == null || directoryInfo.Exists)
            {
                return;
            }

            // Parents are created first, from the top down. Recursion stops at a directory that
            // exists or at the root, whose Parent is null.
            EnsureDirectoryExists(directoryInfo.Parent);
            directoryInfo.Create();
        }

        /// <summary>
        /// Enumerates all files in <paramref name="directory"/>.
        /// </summary>
        /// <param name="directory">The directory to enumerate</param>
        /// <param name="recursive">so whether to enumerate sub-directories</param>
        /// <returns>All files.</returns>
        public static IEnumerable<FileInfo> EnumerateDirectory(string directory, bool recursive)
        {
            if (string.IsNullOrEmpty(directory))
            {
                return Enumerable.Empty<FileInfo>();
            }

            return new DirectoryInfo(directory).EnumerateDirectory(recursive);
        }

        /// <summary>
        /// Enumerates all files in <paramref name="directoryInfo"/>.
        /// </summary>
        /// <param name="directoryInfo">The directory to enumerate</param>
        /// <param name="recursive">so whether to enumerate sub-directories</param>
        /// <returns>All files.</returns>
        private static IEnumerable<FileInfo> EnumerateDirectory(this DirectoryInfo directoryInfo, bool recursive)
        {
            if (directoryInfo == null || !directoryInfo.Exists)
            {
                return Enumerable.Empty<FileInfo>();
            }

            if (!recursive)
            {
                return directoryInfo.GetFiles();
            }

            // Files of this directory come before those of its subdirectories, depth first. Deeper
            // levels are read only as the sequence is enumerated, so I/O errors surface then.
            return directoryInfo.GetFiles().Concat(directoryInfo.GetDirectories().SelectMany(x => x.EnumerateDirectory(true)));
        }
    }
}
