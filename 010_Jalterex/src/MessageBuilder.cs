/*
 * Accumulates text in one StringBuilder through Write and WriteLine overloads that mirror
 * TextWriter's. Each returns the same instance, so calls can be chained. Instances come only from
 * Create, and the text is read with ToString or by implicit conversion to string. The format
 * overloads use the invariant culture, while the single-value numeric overloads rely on
 * StringBuilder.Append, which formats with the current culture.
 */
using System.Globalization;
using System.Security.Permissions;
using System.Text;

namespace Jalterex
{
    public sealed class MessageBuilder
    {
        /// <summary>
        /// The only state. Every method appends to it and none removes text, so an instance only
        /// grows.
        /// </summary>
        readonly StringBuilder _builder = new StringBuilder();

        /// <summary>
        /// Private, so instances come only from Create.
        /// </summary>
        private MessageBuilder()
        { }

        public static MessageBuilder Create()
        {
            // Each call starts a new builder with empty text.
            return new MessageBuilder();
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(bool)"/></remarks>
        public MessageBuilder Write(bool value)
        {
            // Append(bool) writes True or False.
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(char)"/></remarks>
        public MessageBuilder Write(char value)
        {
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(char[])"/></remarks>
        public MessageBuilder Write(char[] buffer)
        {
            // A null array appends nothing.
            _builder.Append(buffer);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(char[], int, int)"/></remarks>
        public MessageBuilder Write(char[] buffer, int index, int count)
        {
            // Relies on StringBuilder's own argument checks, so a null buffer with a non-zero
            // count, or a range outside the array, throws.
            _builder.Append(buffer, index, count);
            return this;
        }

        public MessageBuilder Write(decimal value)
        {
            // Formatted with the current culture, like the other numeric overloads.
            _builder.Append(value);
            return this;
        }

        public MessageBuilder Write(double value)
        {
            // Current-culture formatting: 1.5 becomes "1,5" under a culture whose decimal
            // separator is a comma.
            _builder.Append(value);
            return this;
        }

        public MessageBuilder Write(float value)
        {
            _builder.Append(value);
            return this;
        }

        public MessageBuilder Write(int value)
        {
            _builder.Append(value);
            return this;
        }

        public MessageBuilder Write(long value)
        {
            _builder.Append(value);
            return this;
        }

        public MessageBuilder Write(object value)
        {
            // A null object appends nothing; otherwise the result of its ToString is appended.
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(string)"/></remarks>
        public MessageBuilder Write(string value)
        {
            // A null string appends nothing.
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(uint)"/></remarks>
        public MessageBuilder Write(uint value)
        {
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(ulong)"/></remarks>
        public MessageBuilder Write(ulong value)
        {
            _builder.Append(value);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(string, object)"/></remarks>
        public MessageBuilder Write(string format, object arg0)
        {
            // Invariant culture: Write("{0}", 1.5) gives "1.5" under any current culture, unlike
            // Write(1.5). A malformed format, or a placeholder index past the supplied arguments,
            // throws FormatException.
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(string, object, object)"/></remarks>
        public MessageBuilder Write(string format, object arg0, object arg1)
        {
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(string, object, object, object)"/></remarks>
        public MessageBuilder Write(string format, object arg0, object arg1, object arg2)
        {
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.Write(string, object[])"/></remarks>
        public MessageBuilder Write(string format, params object[] arg)
        {
            // With params, a call such as Write(fmt, a, b, c, d) passes its four arguments as one
            // array.
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg);
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine()"/></remarks>
        public MessageBuilder WriteLine()
        {
            // AppendLine writes Environment.NewLine.
            _builder.AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(bool)"/></remarks>
        public MessageBuilder WriteLine(bool value)
        {
            // Each WriteLine appends the value as its Write counterpart does, then the newline.
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(char)"/></remarks>
        public MessageBuilder WriteLine(char value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(char[])"/></remarks>
        public MessageBuilder WriteLine(char[] buffer)
        {
            _builder.Append(buffer).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(char[], int, int)"/></remarks>
        public MessageBuilder WriteLine(char[] buffer, int index, int count)
        {
            // Unlike Write(char[], int, int), a null buffer or an invalid range is skipped without
            // an exception. Example: a buffer of length 5 with index 3 and count 3 fails 3 <= 5 −
            // 3, so no characters are appended.
            if (buffer != null && index >= 0 && count >= 0 && count <= buffer.Length - index)
            {
                _builder.Append(buffer, index, count);
            }
            // The newline is written whether or not the buffer range was used.
            _builder.AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(decimal value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(double value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(float value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(int value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(long value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        public MessageBuilder WriteLine(object value)
        {
            // A null object yields just the newline.
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(string)"/></remarks>
        public MessageBuilder WriteLine(string value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(uint)"/></remarks>
        public MessageBuilder WriteLine(uint value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(ulong)"/></remarks>
        public MessageBuilder WriteLine(ulong value)
        {
            _builder.Append(value).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(string, object)"/></remarks>
        public MessageBuilder WriteLine(string format, object arg0)
        {
            // Formats with the invariant culture and then ends the line; a bad format throws
            // before the newline is added.
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(string, object, object)"/></remarks>
        public MessageBuilder WriteLine(string format, object arg0, object arg1)
        {
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(string, object, object, object)"/></remarks>
        public MessageBuilder WriteLine(string format, object arg0, object arg1, object arg2)
        {
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg0, arg1, arg2).AppendLine();
            return this;
        }

        /// <remarks>Like <see cref="System.IO.TextWriter.WriteLine(string, object[])"/></remarks>
        public MessageBuilder WriteLine(string format, params object[] arg)
        {
            // Same as the params Write, followed by a newline.
            _builder.AppendFormat(CultureInfo.InvariantCulture, format, arg).AppendLine();
            return this;
        }

        public static implicit operator string(MessageBuilder messageBuilder)
        {
            // A null builder converts to an empty string, not to null, so a string assigned from
            // it is never null.
            return messageBuilder != null
                ? messageBuilder.ToString()
                : string.Empty;
        }

        public override string ToString()
        {
            // Returns the text so far without resetting it; later writes extend it.
            return _builder.ToString();
        }
    }
}
