/*
 * Builds form-encoded text. FormEncode joins each pair as key=value, puts & between pairs, and
 * passes both sides through EncodeString. EncodeString percent-encodes every UTF-8 byte outside
 * the RFC 3986 unreserved set.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using System;

namespace Evtevel.Utils.RestClient
{
    public static class WebUtils
    {
        /// <summary>
        /// Form-encodes the given key/value pairs.
        /// </summary>
        /// <returns>The encode.</returns>
        /// <param name="inputs">Inputs.</param>
        public static string FormEncode(this IDictionary<string, string> inputs)
        {
            if (inputs == null)
            {
                throw new ArgumentNullException("inputs");
            }

            StringBuilder encoded = new StringBuilder();
            // The separator starts empty and becomes & after the first pair, so the result never
            // has a leading or trailing &. An empty dictionary gives an empty string.
            string separator = String.Empty;

            foreach (var input in inputs)
            {
                encoded.Append(separator);
                encoded.Append(EncodeString(input.Key));
                encoded.Append("=");
                // A null value makes EncodeString throw ArgumentNullException naming unencoded,
                // not inputs.
                encoded.Append(EncodeString(input.Value));

                separator = "&";
            }

            return encoded.ToString();
        }


        public static string EncodeString(string unencoded)
        {
            if(unencoded == null)
                throw new ArgumentNullException("unencoded");
            
            // Working on UTF-8 bytes turns a non-ASCII character into several escapes; é gives
            // %C3%A9.
            byte[] buf = Encoding.UTF8.GetBytes(unencoded);
            StringBuilder encoded = new StringBuilder();
            for (int i = 0; i < buf.Length; i++)
            {
                byte b = buf[i];
                // Only ASCII letters, digits and - . _ ~ pass through unchanged, so a space
                // becomes %20, not +.
                if ((('A' <= b) && (b <= 'Z')) ||
                    (('a' <= b) && (b <= 'z')) ||
                    (('0' <= b) && (b <= '9')) ||
                    (b == '-') || (b == '.') || (b == '_') || (b == '~'))
                {
                    encoded.Append((char)b);
                }
                else
                {
                    // X2 writes two uppercase hex digits, so / (0x2F) becomes %2F, whatever the
                    // locale.
                    encoded.AppendFormat(CultureInfo.InvariantCulture, "%{0:X2}", b);
                }
            }
            return encoded.ToString();
        }
    }
}
