using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Evtevel.Core
{
    /// <summary>
    /// Reads single properties out of a piece of JSON text, as the *Parser classes need: the text
    /// may be a fragment (the rest of a feed from some item on), so the property is found by its
    /// quoted key followed by ':' (first match in the text), and its value is read with
    /// Newtonsoft's JsonTextReader; GetPropertyValue falls back to the raw text up to the given
    /// terminator for values the reader cannot take alone. Missing keys give null, false, 0 or an
    /// empty list.
    /// </summary>
    public static class ParserHelper
    {
        /// <summary>
        /// The value of the key as text: a JSON string unescaped, null for a JSON null or a missing
        /// key, a whole number or true/false as written, any other value as its raw text up to the
        /// terminator (e.g. "," or "}").
        /// </summary>
        public static string GetPropertyValue(string json, string key, string terminator)
        {
            var start = FindValueStart(json, key);
            if (start < 0)
            {
                return null;
            }

            if (json[start] == '"')
            {
                return ReadToken(json, start) as string;
            }

            var token = ReadToken(json, start);
            if (token is bool)
            {
                return (bool)token ? "true" : "false";
            }
            if (token is long)
            {
                return ((long)token).ToString(CultureInfo.InvariantCulture);
            }

            var end = string.IsNullOrEmpty(terminator) ? -1 : json.IndexOf(terminator, start, StringComparison.Ordinal);
            var raw = (end < 0 ? json.Substring(start) : json.Substring(start, end - start)).Trim();
            return raw == "null" ? null : raw;
        }

        public static bool GetPropertyValueAsBool(string json, string key)
        {
            var value = ReadValue(json, key);
            if (value is bool)
            {
                return (bool)value;
            }
            if (value is long)
            {
                return (long)value != 0;
            }
            bool result;
            var text = value as string;
            return text != null && bool.TryParse(text.Trim(), out result) && result;
        }

        public static int GetPropertyValueAsInt(string json, string key)
        {
            return (int)GetPropertyValueAsLong(json, key);
        }

        public static long GetPropertyValueAsLong(string json, string key)
        {
            return ToLong(ReadValue(json, key));
        }

        public static List<int> GetListOfInt(string json, string key)
        {
            return ReadArray(json, key).Select(v => (int)ToLong(v)).ToList();
        }

        public static List<string> GetListOfStrings(string json, string key)
        {
            return ReadArray(json, key).Select(v => v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture)).ToList();
        }

        public static string[] GetArrayOfStrings(string json, string key)
        {
            return GetListOfStrings(json, key).ToArray();
        }

        /// <summary>
        /// The index of the first character of the key's value, or -1 when the key is not there.
        /// </summary>
        private static int FindValueStart(string json, string key)
        {
            if (string.IsNullOrEmpty(json) || string.IsNullOrEmpty(key))
            {
                return -1;
            }

            var quotedKey = "\"" + key + "\"";
            var index = json.IndexOf(quotedKey, StringComparison.Ordinal);
            while (index >= 0)
            {
                var position = SkipWhiteSpace(json, index + quotedKey.Length);
                if (position < json.Length && json[position] == ':')
                {
                    position = SkipWhiteSpace(json, position + 1);
                    return position < json.Length ? position : -1;
                }
                index = json.IndexOf(quotedKey, index + 1, StringComparison.Ordinal);
            }
            return -1;
        }

        private static int SkipWhiteSpace(string json, int position)
        {
            while (position < json.Length && char.IsWhiteSpace(json[position]))
            {
                position++;
            }
            return position;
        }

        private static object ReadValue(string json, string key)
        {
            var start = FindValueStart(json, key);
            return start < 0 ? null : ReadToken(json, start);
        }

        /// <summary>
        /// Reads the one JSON value that starts at the index (string, number, bool or null); the
        /// text after it is not looked at.
        /// </summary>
        private static object ReadToken(string json, int start)
        {
            try
            {
                using (var reader = CreateReader(json, start))
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    return reader.Value;
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static List<object> ReadArray(string json, string key)
        {
            var result = new List<object>();
            var start = FindValueStart(json, key);
            if (start < 0 || json[start] != '[')
            {
                return result;
            }

            try
            {
                using (var reader = CreateReader(json, start))
                {
                    reader.Read();
                    while (reader.Read() && reader.TokenType != JsonToken.EndArray)
                    {
                        result.Add(reader.Value);
                    }
                }
            }
            catch (JsonException)
            {
            }
            return result;
        }

        private static JsonTextReader CreateReader(string json, int start)
        {
            return new JsonTextReader(new StringReader(json.Substring(start)))
            {
                DateParseHandling = DateParseHandling.None,
                FloatParseHandling = FloatParseHandling.Double
            };
        }

        private static long ToLong(object value)
        {
            if (value is long)
            {
                return (long)value;
            }
            if (value is double)
            {
                return (long)(double)value;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            long result;
            var text = value as string;
            return text != null && long.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }
    }
}
