/*
 * Keeps an object's members in a list rather than a dictionary, so order is preserved and a
 * repeated key is written twice.
 */
using System.Collections.Generic;
using System.IO;

namespace Jalterex.Json
{
    /// <summary>
    /// A JSON object: named values, written in the order they were added.
    /// </summary>
    public class JsonObject : JsonValue
    {
        private readonly List<KeyValuePair<string, JsonValue>> _members = new List<KeyValuePair<string, JsonValue>>();

        public void Add(string key, JsonValue value)
        {
            _members.Add(new KeyValuePair<string, JsonValue>(key, value));
        }

        /// <summary>
        /// Adding "a" with 1 and then "b" with "x" writes {"a":1,"b":"x"}. A null member value is
        /// written as null, and no whitespace is added.
        /// </summary>
        public override void Save(TextWriter writer)
        {
            writer.Write('{');
            for (int i = 0; i < _members.Count; i++)
            {
                if (i > 0)
                    writer.Write(',');
                writer.Write(Quote(_members[i].Key));
                writer.Write(':');
                if (_members[i].Value == null)
                    writer.Write("null");
                else
                    _members[i].Value.Save(writer);
            }
            writer.Write('}');
        }
    }
}
