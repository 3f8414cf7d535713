/*
 * Checks one property value against a named rule, chosen by the SynolorAttributes value given to
 * the constructor. IsValid settles null and empty strings first from NullAllowed and EmptyAllowed,
 * then switches on the rule type to a private check. Most checks cast the value to a string and
 * compare it exactly, case included, against one of the static word lists at the end of the class.
 * The Font, Icon and Button checks split a comma-separated string and test each part with the
 * colour and size checks. A rule value with no case in the switch fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Synolor.Core.Attributes;

namespace Synolor.Core.Validation
{
    /// <summary>
    /// Marks a property for SynolorAttributeValidator and picks which rule checks its value.
    /// </summary>
    internal sealed class SynolorAttributeAttribute : Attribute
    {
        /// <summary>
        /// Set once at construction, so one attribute instance always applies the same check.
        /// </summary>
        private readonly SynolorAttributes _attributeType;
        private bool _nullAllowed;
        private bool _emptyAllowed;

        /// <summary>
        /// Both flags start true, so a property marked without setting NullAllowed or EmptyAllowed
        /// passes when null or when it holds an empty string, before any rule runs.
        /// </summary>
        public SynolorAttributeAttribute(SynolorAttributes attributeType)
        {
            _attributeType = attributeType;
            _nullAllowed = true;
            _emptyAllowed = true;
        }

        /// <summary>
        /// Whether a null value passes validation; true unless set otherwise.
        /// </summary>
        public bool NullAllowed { get { return _nullAllowed; } set { _nullAllowed = value; } }
        /// <summary>
        /// Whether an empty string passes validation; true unless set otherwise.
        /// </summary>
        public bool EmptyAllowed { get { return _emptyAllowed; } set { _emptyAllowed = value; } }

        /// <summary>
        /// Order matters: null and empty strings are settled by the flags before the switch, so
        /// when reached through here the individual checks only see non-null values and non-empty
        /// strings. Non-string values such as boxed ints skip the empty test and go straight to
        /// their rule.
        /// </summary>
        public bool IsValid(object value)
        {
            if (value == null)
            {
                return NullAllowed;
            }

            // "as string" yields null for non-strings, so this branch applies only to strings of
            // length zero.
            var stringValue = value as string;
            if (stringValue != null && string.IsNullOrEmpty(stringValue))
            {
                return EmptyAllowed;
            }

            switch (_attributeType)
            {
                case SynolorAttributes.Attributes:
                    return ValidAttributes(value);
                case SynolorAttributes.ListAttributes:
                    return ValidListAttributes(value);
                case SynolorAttributes.Size:
                    return ValidSize(value);
                case SynolorAttributes.Button:
                    return ValidButton(value);
                case SynolorAttributes.ButtonFont:
                    return ValidButtonFont(value);
                case SynolorAttributes.ButtonStyle:
                    return ValidButtonStyle(value);
                case SynolorAttributes.CategoryType:
                    return ValidCategoryType(value);
                case SynolorAttributes.CategoryPositioning:
                    return ValidCategoryPositioning(value);
                case SynolorAttributes.Color:
                    return ValidColor(value);
                case SynolorAttributes.Columns:
                    return ValidColumns(value);
                case SynolorAttributes.Font:
                    return ValidFont(value);
                case SynolorAttributes.FontSize:
                    return ValidFontSize(value);
                case SynolorAttributes.FontType:
                    return ValidFontType(value);
                case SynolorAttributes.HeaderBottomStyle:
                    return ValidHeaderBottomStyle(value);
                case SynolorAttributes.Icon:
                    return ValidIcon(value);
                case SynolorAttributes.IconImage:
                    return ValidIconImage(value);
                case SynolorAttributes.ImageCaptionFontType:
                    return ValidImageCaptionFontType(value);
                case SynolorAttributes.ImageCaptionType:
                    return ValidImageCaptionType(value);
                case SynolorAttributes.ImagePhotoCreditType:
                    return ValidImagePhotoCreditType(value);
                case SynolorAttributes.ImageType:
                    return ValidImageType(value);
                case SynolorAttributes.Margins:
                    return ValidMargins(value);
                case SynolorAttributes.Orientation:
                    return ValidOrientation(value);
                case SynolorAttributes.Position:
                    return ValidPosition(value);
                case SynolorAttributes.ReadingPaneType:
                    return ValidReadingPaneType(value);
                case SynolorAttributes.SeparatorCrossName:
                    return ValidSeparatorCrossName(value);
                case SynolorAttributes.SeparatorStyle:
                    return ValidSeparatorStyle(value);
                case SynolorAttributes.SocialStyle:
                    return ValidSocialStyle(value);
                case SynolorAttributes.SideBarStyle:
                    return ValidSideBarStyle(value);
                case SynolorAttributes.SidebarSeparatorStyle:
                    return ValidSidebarSeparatorStyle(value);
                case SynolorAttributes.GradientOrientation:
                    return ValidGradientOrientation(value);
                case SynolorAttributes.TimestampFormat:
                    return ValidTimestampFormat(value);
                case SynolorAttributes.OverlayStyle:
                    return ValidOverlayStyle(value);
                case SynolorAttributes.OverlayPadding:
                    return ValidOverlayPadding(value);
                // A rule value with no case rejects every value that the null and empty flags have
                // not already settled.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Accepts "#" followed by text that int.TryParse reads as hexadecimal. For "#ffffff" the
        /// remainder "ffffff" parses to 16777215 and passes; "ffffff" without "#" fails, and so
        /// does "#gg0000". Length is not checked, so "#fff" also passes, while more than eight hex
        /// digits overflow int and fail.
        /// </summary>
        private bool ValidColor(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            if (!typedValue.StartsWith("#"))
            {
                return false;
            }

            var val = typedValue.Substring(1);
            int i;

            return int.TryParse(val, System.Globalization.NumberStyles.HexNumber, null, out i);
        }

        /// <summary>
        /// Unboxes straight to int, so the property must be an int; 1 and above pass, while 0 and
        /// negatives fail.
        /// </summary>
        private bool ValidColumns(object value)
        {
            var typedValue = (int)value;
            return typedValue > 0;
        }

        /// <summary>
        /// This and the other word-list checks below compare with ==, an ordinal, case-sensitive
        /// match: "Short" passes, "short" fails.
        /// </summary>
        private bool ValidTimestampFormat(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _timestampFormat.Any(s => typedValue == s);
        }

        private bool ValidSideBarStyle(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _sidebarStyle.Any(s => typedValue == s);
        }

        private bool ValidSocialStyle(object value)
        {
            return false;
        }

        private bool ValidSidebarSeparatorStyle(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _sidebarSeparatorStyle.Any(s => typedValue == s);
        }

        private bool ValidSeparatorStyle(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _separatorStyle.Any(s => typedValue == s);
        }

        private bool ValidSeparatorCrossName(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _separatorCross.Any(s => typedValue == s);
        }

        private bool ValidReadingPaneType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _readingPaneType.Any(s => typedValue == s);
        }

        private bool ValidPosition(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _position.Any(s => typedValue == s);
        }

        private bool ValidCategoryPositioning(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _categoryPosition.Any(s => typedValue == s);
        }

        /// <summary>
        /// Reads _gradientOrientation, so it accepts the same five words as the GradientOrientation
        /// rule: "Portrait" passes, "portrait" fails.
        /// </summary>
        private bool ValidOrientation(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _gradientOrientation.Any(s => typedValue == s);
        }

        /// <summary>
        /// Convert.ToInt32 turns a number or numeric string into an int; zero counts as valid and
        /// negatives fail.
        /// </summary>
        private bool ValidMargins(object value)
        {
            int margins = Convert.ToInt32(value);
            return margins >= 0;
        }

        private bool ValidImageType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _imageTypes.Any(s => typedValue == s);
        }

        private bool ValidImagePhotoCreditType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _photoCreditType.Any(s => typedValue == s);
        }

        private bool ValidImageCaptionType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _captionType.Any(s => typedValue == s);
        }

        private bool ValidImageCaptionFontType(object value)
        {
            return false;
        }

        /// <summary>
        /// Checks only the ending, case included: "a.png" passes, while "a.PNG" and "a.jpeg" fail.
        /// </summary>
        private bool ValidIconImage(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return typedValue.EndsWith(".png") || typedValue.EndsWith(".jpg");
        }

        private bool ValidGradientOrientation(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _gradientOrientation.Any(s => typedValue == s);
        }

        /// <summary>
        /// Expects exactly four comma-separated parts: icon family, size, letter and colour. For
        /// "SYNOLORFamilyA,28,d,#000000" the family is in _fontIconFamily, 28 is a positive number,
        /// "d" is non-empty and "#000000" is a hex colour, so it passes.
        /// </summary>
        private bool ValidIcon(object value)
        {
            if (value == null)
            {
                return true;
            }

            var typedValue = value as string;

            if (typedValue == null)
            {
                return false;
            }

            if (string.Empty == typedValue)
            {
                return true;
            }

            // Split keeps empty entries, so a missing part still counts toward the four and is
            // caught by that part's own check.
            var splitString = typedValue.Split(',');

            if (splitString.Length != 4)
            {
                return false;
            }

            // All with != is true only when no listed family matches, so an unknown family or one
            // in a different case fails.
            if (_fontIconFamily.All(s => splitString[0] != s))
            {
                return false;
            }

            // ValidFontSize returns false on text that is not a number.
            var isSizeNumeric = ValidFontSize(splitString[1]);

            if (!isSizeNumeric)
            {
                return false;
            }

            if (splitString[2] == string.Empty || splitString[2].Length == 0)
            {
                return false;
            }

            // The last part goes through the same colour rule as the Color-marked properties.
            var isValidColor = ValidColor(splitString[3]);

            if (!isValidColor)
            {
                return false;
            }

            return true;
        }

        private bool ValidHeaderBottomStyle(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }
            return _headerBottomStyle.Any(s => typedValue == s);
        }



        private bool ValidFontType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _fontTypes.Any(s => typedValue == s);
        }

        /// <summary>
        /// Strings like "abc" that Convert.ToInt32 cannot read fail validation.
        /// </summary>
        private bool ValidFontSize(object value)
        {
            // Convert.ToInt32 reads a string as a decimal integer: "14" gives 14 and passes, while
            // "0" and "-3" parse but fail the positive test.
            int typedValue;
            try
            {
                typedValue = Convert.ToInt32(value);
            }
            catch (FormatException)
            {
                return false;
            }
            return typedValue > 0;
        }

        /// <summary>
        /// Expects size, colour and style, plus an optional family, comma-separated in that order.
        /// "14,#000000,Bold" and "14,#000000,Bold,Sans" pass; "14,#000000,bold" fails because
        /// styles are matched case-sensitively against _fontStyles.
        /// </summary>
        private bool ValidFont(object value)
        {
            if (value == null)
            {
                return true;
            }

            var typedValue = value as string;

            if (typedValue == null)
            {
                return false;
            }

            if (string.Empty == typedValue)
            {
                return true;
            }

            var splitString = typedValue.Split(',');

            // Three parts means no family is given; with four, the family is checked against
            // _fontTypes at the end.
            if (splitString.Length != 4 && splitString.Length != 3)
            {
                return false;
            }

            var isSizeNumeric = ValidFontSize(splitString[0]);

            if (!isSizeNumeric)
            {
                return false;
            }

            var isValidColor = ValidColor(splitString[1]);

            if (!isValidColor)
            {
                return false;
            }

            if (!_fontStyles.Any(s => splitString[2] == s))
            {
                return false;
            }

            // The length test keeps the index in range when only three parts were given.
            if (splitString.Length == 4 && !_fontTypes.Any(s => splitString[3] == s))
            {
                return false;
            }

            return true;
        }

        private bool ValidCategoryType(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _categoryType.Any(s => typedValue == s);
        }

        private bool ValidButtonStyle(object value)
        {
            return false;
        }

        private bool ValidButtonFont(object value)
        {
            return false;
        }

        /// <summary>
        /// Expects background colour, text colour and size, in that order, which is the order
        /// ButtonAttributes parses and writes. "#db5141,#000000,14" passes: two hex colours and a
        /// positive size.
        /// </summary>
        private bool ValidButton(object value)
        {
            if (value == null)
            {
                return true;
            }

            var typedvalue = value as string;
            if (typedvalue == null)
            {
                return false;
            }
            if (string.Empty == typedvalue)
            {
                return true;
            }

            var splitString = typedvalue.Split(',');

            if (splitString.Length != 3)
            {
                return false;
            }

            var isValidColor = ValidColor(splitString[0]);

            if (!isValidColor)
            {
                return false;
            }

            isValidColor = ValidColor(splitString[1]);

            if (!isValidColor)
            {
                return false;
            }

            var isSizeNumeric = ValidFontSize(splitString[2]);

            if (!isSizeNumeric)
            {
                return false;
            }

            return true;
        }

        private bool ValidOverlayStyle(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }
            return _overlayStyle.Any(s => typedValue == s);
        }

        private bool ValidOverlayPadding(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _overlayPadding.Any(s => typedValue == s);
        }

        /// <summary>
        /// Only "Small", "Medium" or "Large", in exact case, pass the Size rule.
        /// </summary>
        private bool ValidSize(object value)
        {
            var typedValue = value as string;
            if (typedValue == null)
            {
                return false;
            }

            return _size.Any(s => typedValue == s);
        }

        /// <summary>
        /// Passes when the value can be viewed as IEnumerable&lt;IValidAttribute&gt;; through
        /// interface covariance a List&lt;GridItem&gt; qualifies because GridItem implements
        /// IValidAttribute. An empty list passes, since the loop has nothing to reject.
        /// </summary>
        private bool ValidListAttributes(object value)
        {
            var enumerableValue = value as IEnumerable<IValidAttribute>;
            if (enumerableValue == null)
            {
                return false;
            }

            // Each element goes through ValidAttributes, and the first element it rejects ends the
            // loop with false.
            foreach (var element in enumerableValue)
            {
                var isValidTypedObject = ValidAttributes(element);
                if (!isValidTypedObject)
                {
                    return false;
                }
            }
            return true;
        }

        private bool ValidAttributes(object value)
        {
            return true;
        }

        /// <summary>
        /// These word lists are static and shared by every attribute instance; matching is exact,
        /// so changing a word's spelling or case here changes which stored values validate.
        /// </summary>
        private static string[] _fontTypes = new[] { "Serif", "Sans", "Sans Serif" };
        private static string[] _fontStyles = new[] { "Regular", "Bold", "Italic" };
        private static string[] _fontIconFamily = new[] { "SYNOLORFamilyA", "SYNOLORFamilyB", "SYNOLORSocialSmall" };
        private static string[] _sidebarSeparatorStyle = new[] { "Solid", "Thin", "Dotted" };
        private static string[] _categoryType = new[] { "Long Style 1", "Long Style 2", "Long Style 3", "Long Style 4", "Long Style 5", "Short Style 1", "Short Style 2", "Short Style 3", "Short Style 4" };
        /// <summary>
        /// Shared by every Position-marked property, such as the title, social and annotation
        /// placements, so a word added here becomes valid for all of them.
        /// </summary>
        private static string[] _position = new[] { "Top", "Top Left", "Top Right", "Bottom Left", "Bottom Right", "Style A", "Style B", "Style C", "Center", "Bottom", "Middle", "Full", "Above", "Below", "Left", "Right", "On Image", "Below Image" };
        private static string[] _headerBottomStyle = new[] { "Double", "Thin", "Thick", "Medium", "Underline", "None", "Light Shadow", "Thick Underline", "Big Shadow", "Thin Underline", "Small Shadow" };
        /// <summary>
        /// Read by both the Orientation and the GradientOrientation rules.
        /// </summary>
        private static string[] _gradientOrientation = new[] { "Vertical", "Horizontal", "None", "Landscape", "Portrait" };
        private static string[] _imageTypes = new[] { "Standard", "Drop Shadow", "Drop Shadow", "White Border", "Grey Border" };
        private static string[] _separatorStyle = new[] { "Solid", "Dotted", "Dashed", "None" };
        private static string[] _separatorCross = new[] { "Intersecting", "Separated" };
        private static string[] _sidebarStyle = new[] { "Dark", "Light" };
        /// <summary>
        /// "Tablet" is the only value the ReadingPaneType rule accepts.
        /// </summary>
        private static string[] _readingPaneType = new[] { "Tablet" };
        private static string[] _size = new[] { "Small", "Medium", "Large" };
        private static string[] _timestampFormat = new[] { "Abbreviated", "Full", "Simple", "Semi Abbreviated", "Short" };
        private static string[] _captionType = new[] { "Black Plate", "Simple Caption", "Dotted Underlined", "Solid Underlined" };
        private static string[] _photoCreditType = new[] { "Textual", "Icon" };
        private static string[] _categoryPosition = new[] { "On Image", "On Top", "On Overlay" };
        private static string[] _overlayStyle = new[] { "Gradient", "Black Plate", "White Plate" };
        private static string[] _overlayPadding = new[] { "None", "Small", "Medium", "Large" };
    }
}
