/*
 * Holds serializable styling settings for a message dialog, along with two built-in presets, a
 * light one and a dark one, which the static constructor creates once. Colours, feature flags and
 * comma-separated attribute strings are plain properties marked for data-contract serialization.
 * The static preset fields have no DataMember, so they are not serialized. Default hands out the
 * light preset.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core
{
    [DataContract]
    public class MessageAttributes
    {
        private static MessageAttributes _defaultLight;
        private static MessageAttributes _defaultDark;

        /// <summary>
        /// Runs once, before the type is first used; the light preset also sets TitleFontAttributes
        /// and ButtonsPosition, which the dark preset leaves null.
        /// </summary>
        static MessageAttributes()
        {
            _defaultLight = new MessageAttributes
            {
                BackgroundColor = "#ffffff",
                HeaderColor = "#ffffff",
                BottomColor = "#ffffff",
                BorderColor = "#000000",
                Border = true,
                Header = true,
                Bottom = false,
                TitleFontAttributes = "20,#000000,Bold",
                HeaderGradientOrientation = "None",
                OkButtonAttributes = "#ff0000,#ffffff,16",
                CancelButtonAttributes = "#ff0000,#ffffff,16",
                ButtonsPosition = "Top",
            };

            _defaultDark = new MessageAttributes
            {
                BackgroundColor = "#000000",
                HeaderColor = "#ffffff",
                BottomColor = "#ffffff",
                BorderColor = "#000000",
                Border = false,
                Header = true,
                Bottom = true,
                HeaderGradientOrientation = "None",
                OkButtonAttributes = "#ffffff,#000000,14",
                CancelButtonAttributes = "#ffffff,#000000,14",
            };
        }

        public MessageAttributes()
        {
        }

        [DataMember]
        public string BackgroundColor { get; set; }
        [DataMember]
        public string HeaderColor { get; set; }
        [DataMember]
        public string BottomColor { get; set; }
        [DataMember]
        public string BorderColor { get; set; }
        [DataMember]
        public bool Border { get; set; }
        [DataMember]
        public bool Header { get; set; }
        [DataMember]
        public bool Bottom { get; set; }
        [DataMember]
        public string HeaderGradientOrientation { get; set; }
        [DataMember]
        public string ButtonsPosition { get; set; }

        /// <summary>
        /// Tagged with the Font rule kind so that validation can treat this string as font
        /// settings.
        /// </summary>
        [SynolorAttribute(SynolorAttributes.Font)]
        [DataMember]
        public string TitleFontAttributes { get; set; }
        [DataMember]
        public string OkButtonAttributes { get; set; }
        [DataMember]
        public string CancelButtonAttributes { get; set; }

        /// <summary>
        /// Returns the one shared light instance, not a copy, so setting a property on it changes
        /// what every later caller of Default sees.
        /// </summary>
        public static MessageAttributes Default
        {
            get { return _defaultLight; }
        }
    }
}
