namespace Synolor.Core.Helpers
{
    public class IconAttributes
    {
        /// <summary>
        /// Parses a "name,size,letter,color" string. Null, empty or three-part input gets the
        /// default icon.
        /// </summary>
        public IconAttributes(string attributes)
        {
            var strArr = string.IsNullOrEmpty(attributes) ? new[] { "synolor_rumlbasic_e_v01e", "28", "d", "#000000" } : attributes.Split(',');
            strArr = strArr.Length == 3 ? new[] { "synolor_rumlbasic_e_v01e", "28", "d", "#000000" } : strArr;
            // The name is lowercased and wrapped as "fonts/<name>.ttf". With the default array the
            // result is "fonts/synolor_rumlbasic_e_v01e.ttf".
            Family = "fonts/" + strArr[0].ToLower() + ".ttf";

            int intValue;

            // A size that is not a number falls back to 14.
            intValue = int.TryParse(strArr[1], out intValue) ? intValue : 14;
            Size = intValue;
            Letter = strArr[2];
            Color = strArr[3];
        }

        public string Family { get; set; }
        public float Size { get; set; }
        public string Color { get; set; }
        public string Letter { get; set; }
        public override string ToString()
        {
            // Substring(6, Family.Length - 10) strips the "fonts/" prefix and the ".ttf" suffix.
            return string.Empty + Family.Substring(6, Family.Length - 10) + "," + Size + "," + Letter + "," + Color;
        }
    }
}
