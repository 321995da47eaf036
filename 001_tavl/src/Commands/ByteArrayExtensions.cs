namespace tavl.Commands
{
    using System.Text;

    internal static class ByteArrayExtensions
    {
        /// <summary>
        /// The bytes as upper-case hex, two digits each, with no separators.
        /// </summary>
        public static string ToHexString(this byte[] data)
        {
            var builder = new StringBuilder(data.Length * 2);
            foreach (var b in data)
            {
                builder.Append(b.ToString("X2"));
            }

            return builder.ToString();
        }
    }
}
