/*
 * Converts strings, booleans, ints and doubles to JSON text as soon as they are assigned, and
 * keeps that text in a private JsonPrimitive whose Save writes it verbatim. Quote builds a JSON
 * string literal and is shared with JsonObject for member names.
 */
using System.Globalization;
using System.IO;
using System.Text;

namespace Jalterex.Json
{
    /// <summary>
    /// A JSON value. Strings, numbers and booleans convert to it implicitly; Save writes it as
    /// JSON text.
    /// </summary>
    public abstract class JsonValue
    {
        public abstract void Save(TextWriter writer);

        public static implicit operator JsonValue(string value)
        {
            // A null string becomes the bare null literal, not an empty quoted string.
            return new JsonPrimitive(value == null ? "null" : Quote(value));
        }

        public static implicit operator JsonValue(bool value)
        {
            return new JsonPrimitive(value ? "true" : "false");
        }

        public static implicit operator JsonValue(int value)
        {
            return new JsonPrimitive(value.ToString(CultureInfo.InvariantCulture));
        }

        public static implicit operator JsonValue(double value)
        {
            // "R" with the invariant culture writes text that parses back to the same double, with
            // a dot as the decimal separator whatever the current culture.
            return new JsonPrimitive(value.ToString("R", CultureInfo.InvariantCulture));
        }

        internal static string Quote(string value)
        {
            var builder = new StringBuilder("\"");
            foreach (char c in value)
            {
                switch (c)
                {
                    case '"': builder.Append("\\\""); break;
                    case '\\': builder.Append("\\\\"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\t': builder.Append("\\t"); break;
                    default:
                        if (c < ' ')
                            builder.AppendFormat(CultureInfo.InvariantCulture, "\\u{0:x4}", (int)c);
                        else
                            builder.Append(c);
                        break;
                }
            }
            return builder.Append('"').ToString();
        }

        private sealed class JsonPrimitive : JsonValue
        {
            private readonly string _text;

            public JsonPrimitive(string text)
            {
                _text = text;
            }

            public override void Save(TextWriter writer)
            {
                writer.Write(_text);
            }
        }
    }
}
