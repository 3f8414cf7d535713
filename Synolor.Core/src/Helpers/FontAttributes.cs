/*
 * Parses a comma-separated font description of size, colour, style and an optional family into
 * read-only values, and writes them back in the same order.
 */
namespace Synolor.Core.Helpers
{
    public class FontAttributes
    {
        private readonly int _size;
        private readonly string _color;
        private readonly string _style;
        private readonly string _family;


        /// <summary>
        /// Null or empty input uses "14,#000000,regular,sans"; other input needs at least three
        /// parts. A non-numeric size becomes -1. With "12,#ff0000,Bold", Family stays null and
        /// ToString gives "12,#ff0000,Bold,".
        /// </summary>
        public FontAttributes(string attributes)
        {
            var strArr = string.IsNullOrEmpty(attributes) ? new[] { "14", "#000000", "regular", "sans" } : attributes.Split(',');

            int intValue;
            _size = int.TryParse(strArr[0], out intValue) ? intValue : -1;
            _color = strArr[1];
            _style = strArr[2];

            if (strArr.Length >= 4)
            {
                _family = strArr[3];
            }
        }

        public int Size { get { return _size; } }

        public string Color { get { return _color; } }

        public string Style { get { return _style; } }

        public string Family { get { return _family; } }

        public override string ToString()
        {
            return string.Empty + Size + "," + Color + "," + Style + "," + Family;
        }
    }
}
