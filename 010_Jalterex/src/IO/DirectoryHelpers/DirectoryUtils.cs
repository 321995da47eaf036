using System.IO;
using System.Linq;
using System.Text;

namespace Jalterex.IO.DirectoryHelpers
{
    public static class DirectoryUtils
    {
        /// <summary>
        /// Creates the directory and any missing parents; an existing one is left as it is.
        /// </summary>
        public static void CreateDirectory(DirectoryInfo directory)
        {
            if (!directory.Exists)
                directory.Create();
        }

        /// <summary>
        /// Makes a name usable as one directory or file name: characters not allowed in file
        /// names and directory separators become '_', and "." or ".." become "_".
        /// </summary>
        public static string EscapePathSegment(string segment)
        {
            var builder = new StringBuilder(segment ?? string.Empty);
            foreach (char invalid in Path.GetInvalidFileNameChars().Concat(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, ':' }))
            {
                builder.Replace(invalid, '_');
            }
            string result = builder.ToString();
            return result == "." || result == ".." ? "_" : result;
        }

        /// <summary>
        /// Escapes every segment and joins them into one relative path.
        /// </summary>
        public static string EscapePathSegments(params string[] segments)
        {
            return Path.Combine(segments.Select(EscapePathSegment).ToArray());
        }
    }
}
