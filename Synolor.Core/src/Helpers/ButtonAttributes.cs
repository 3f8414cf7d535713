namespace Synolor.Core.Helpers
{
    public class ButtonAttributes
    {
        private int _size;
        private string _color;
        private string _backgroundColor;

        /// <summary>
        /// Parses a "background,color,size" string; note that the background colour comes first.
        /// </summary>
        public ButtonAttributes(string attributes)
        {
            var strArr = string.IsNullOrEmpty(attributes) ? new[] { "#db5141", "#000000", "14" } : attributes.Split(',');

            int intValue;
            // A size that is not a number falls back to 12.
            _size = int.TryParse(strArr[2], out intValue) ? intValue : 12;
            _color = strArr[1];
            _backgroundColor = strArr[0];
        }

        public int Size { get { return _size; } }
        public string Color { get { return _color; } }
        public string BackgroundColor { get { return _backgroundColor; } }

        /// <summary>
        /// Writes background before color, matching the parsing order, so parsing this output
        /// keeps the two colours in place.
        /// </summary>
        public override string ToString()
        {
            return string.Empty + BackgroundColor + "," + Color + "," + Size;
        }
    }
}
