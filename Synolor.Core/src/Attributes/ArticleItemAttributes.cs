/*
 * Defines the layout and typography settings for one article item as a data-contract class with
 * validation tags. It also provides preset instances and factory methods. Most settings are
 * strings, such as font specs like "16,#000000,Bold" (size or size name, hex colour, style), hex
 * colours and position names. A static constructor builds six presets once, and three of them are
 * exposed through shared static getters. The factory methods return a fresh instance on each call.
 * IsValid hands the whole object to SynolorAttributeValidator. ArticleItemAttributesComparer
 * treats two instances as the same item when their Id values match.
 */
using System.Collections.Generic;
using System.Resources;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    /// <summary>
    /// Only members marked DataMember are part of the serialized contract. The alignment enums and
    /// the int spacing, line-count and Padding properties are not carried through
    /// DataContractSerializer and come back at their defaults (Left, Top, 0, false).
    /// </summary>
    [System.Runtime.Serialization.DataContract] 
    public class ArticleItemAttributes : IValidAttribute
    {
        /// <summary>
        /// Leaves every property at its language default: null strings, 0 numbers, false flags and
        /// the first enum member. The presets and factories fill in only what they need.
        /// </summary>
        public ArticleItemAttributes()
        {
        }

        /// <summary>
        /// Identity key used by ArticleItemAttributesComparer. Presets and factories use 0 (unset),
        /// -1, 100 and 101, so several instances can share an Id.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Tagged with the Size validation kind, as ImageCaptionFontType is. Presets store names
        /// such as "Large" and "Small".
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Size)]
        public string ArticleSize { get; set; }

        /// <summary>
        /// Not serialized when used by the alignment properties below. An unset property reads as
        /// Left.
        /// </summary>
        public enum HorizontalAlignment {
            Left, Center, Right
        }

        /// <summary>
        /// An unset TitleVerticalAlignment reads as Top, because Top is the first member. The
        /// member Defualt is not chosen automatically.
        /// </summary>
        public enum VerticalAlignment
        {
            Top, BelowImage, Center, Bottom, Defualt
        }

        /// <summary>
        /// None of these alignment properties is set by any preset or factory in this class, so all
        /// of them stay Left unless a caller assigns them.
        /// </summary>
        public HorizontalAlignment TitleAlignment { get; set; }
        public HorizontalAlignment CategoryAlignment { get; set; }
        public HorizontalAlignment TimeStampAlignment { get; set; }

        public VerticalAlignment TitleVerticalAlignment { get; set; }

        /// <summary>
        /// Plain int spacing values outside the data contract. They default to 0 and no preset sets
        /// them.
        /// </summary>
        public int TitleUpperSpace { get; set; }
        public int TitleUnderSpace { get; set; }

        public bool AddLinesAboveAndUnderTitle { get; set; }

        /// <summary>
        /// RunningText switches the feature, and RunningTextMaxLines defaults to 0 when never
        /// assigned.
        /// </summary>
        public bool RunningText { get; set; }
        public int RunningTextMaxLines { get; set; }

        public bool AddContinueReadingToRunningText { get; set; }

        public int AnnotationsUpperSpace { get; set; }

        /// <summary>
        /// Every preset and most factories set this to string.Empty rather than leaving it null.
        /// GetMockUpItemAttributes leaves it null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Presets use "#EB738F" or "#ffffff". The header factories set string.Empty, which is a
        /// different value from the null left by the mock-up factory.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Color)]
        public string BackgroundColor { get; set; }

        /// <summary>
        /// Font strings are comma separated with three fields. The first field is a point size such
        /// as "16" or a size name such as "Medium" (header factories), then a hex colour, then a
        /// style such as Bold, Regular or Italic.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string TitleFontAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string TitleSmallFontAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string SubtitleFontAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string RunningFontAttributes { get; set; }

        /// <summary>
        /// Boolean switch kept beside AuthorPosition and AuthorFontAttributes. The presets set all
        /// three even when the switch is false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Author { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        public string AuthorPosition { get; set; } 

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string AuthorFontAttributes { get; set; } 

        /// <summary>
        /// Boolean switch for the timestamp. Its position, format and font follow as separate
        /// string settings.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Timestamp { get; set; } 

        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        [System.Runtime.Serialization.DataMember]
        public string TimestampPosition { get; set; } 

        /// <summary>
        /// Presets and factories that set it all use "Full".
        /// </summary>
        [Validation.SynolorAttribute(SynolorAttributes.TimestampFormat)]
        [System.Runtime.Serialization.DataMember]
        public string TimestampFormat { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string TimestampFontAttributes { get; set; } 

        /// <summary>
        /// Only property stored as a double. Every preset that touches it sets 0, which equals its
        /// default.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Gutters { get; set; } 
        
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string PhotoCreditFontAttributes { get; set; }

        /// <summary>
        /// Boolean switch. The icon, position and style strings below are set by several presets
        /// even while it is false.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Annotation { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Icon)]
        public string AnnotationIconAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        public string AnnotationPosition { get; set; }

        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        [System.Runtime.Serialization.DataMember]
        public string AnnotationStyle { get; set; } 
        
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        public string ImagePosition { get; set; }  

        

        /// <summary>
        /// Left null by the RP preset, by CreateDefaultItem and by the header factories, which
        /// never assign it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.ImageType)]
        public string ImageType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool ImageCaption { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.ImageCaptionType)]
        public string ImageCaptionType { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string ImageCaptionFontAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Size)]
        public string ImageCaptionFontType { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool ImagePhotoCredit { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.ImagePhotoCreditType)]
        public string ImagePhotoCreditType { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string ImagePhotoCreditFontAttributes { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Icon)]
        public string ImagePhotoCreditIconAttributes { get; set; }

        /// <summary>
        /// Boolean switch. CategoryType and CategoryPositioning are only given non-empty values by
        /// HeadlineAttributes.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool Category { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.CategoryType)]
        public string CategoryType { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.CategoryPositioning)]
        public string CategoryPositioning { get; set; }  
        
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Position)]
        public string CategoryImagePositioning { get; set; }

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Font)]
        public string CategoryFontAttributes { get; set; }

        /// <summary>
        /// Margins are kept as a string ("5" in the JP preset, "0" in the mobile and headline
        /// ones). Presets that skip it leave it null.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.Margins)]
        public string Margins { get; set; }
        
        /// <summary>
        /// OverlayStyle and OverlayPadding are only set by HeadlineAttributes and, for the style,
        /// the mock-up factory ("Gradient").
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.OverlayStyle)]
        public string OverlayStyle { get; set; } 

        [System.Runtime.Serialization.DataMember]
        [Validation.SynolorAttribute(SynolorAttributes.OverlayPadding)]
        public string OverlayPadding { get; set; }

        /// <summary>
        /// This int Padding is separate from the string OverlayPadding and is not part of the data
        /// contract.
        /// </summary>
        public int Padding { get; set; }

        public int CategoryUpperSpace { get; set; }

        /// <summary>
        /// Title line limits default to 0 and no preset sets them.
        /// </summary>
        public int TitleMaxLines { get; set; }
        public int TitleMinLines { get; set; }

        /// <summary>
        /// Preset instances filled once by the static constructor before any static member or
        /// constructor of the class is first used.
        /// </summary>
        static ArticleItemAttributes _defaultJPAttributes;
        static ArticleItemAttributes _defaultDBAttributes;
        static ArticleItemAttributes _defaultDPAttributes;
        static ArticleItemAttributes _defaultRPAttributes;
        static ArticleItemAttributes _defaultMobileAttributes;
        static ArticleItemAttributes _defaultMobileHeaderAttributes;
        /// <summary>
        /// Returns the same shared JP instance on every call. Changing its properties changes them
        /// for every caller, so call Clone first to get a private copy.
        /// </summary>
        public static ArticleItemAttributes Default
        {
            get { return _defaultJPAttributes; }
        }

        /// <summary>
        /// Shared RP instance, returned by reference like Default.
        /// </summary>
        public static ArticleItemAttributes DefaultRPAttributes
        {
            get { return _defaultRPAttributes; }
        }

        /// <summary>
        /// Shared mobile preset with Id 100, returned by reference.
        /// </summary>
        public static ArticleItemAttributes DefaultMobileAttributes
        {
            get { return _defaultMobileAttributes; }
        }

        /// <summary>
        /// Shared mobile header preset with Id 101, returned by reference.
        /// </summary>
        public static ArticleItemAttributes DefaultMobileHeaderAttributes
        {
            get { return _defaultMobileHeaderAttributes; }
        }

        /// <summary>
        /// Each region reassigns temp to a new instance before setting values, so the six presets
        /// never share an object. Dropping one of those new calls would make an earlier field point
        /// at an instance that a later region overwrites.
        /// </summary>
        static ArticleItemAttributes()
        {
            #region _defaultJPAttributes
            // JP preset, behind Default. It is the only one here with non-empty caption and
            // photo-credit fonts and a photo-credit icon, and with Margins "5".
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "16,#000000,Bold";
            temp.SubtitleFontAttributes = "16,#000000,Regular";
            temp.RunningFontAttributes = "12,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = false;
            temp.Gutters = 0;
            temp.Annotation = false;
            temp.AnnotationStyle = "Style A";
            temp.AnnotationIconAttributes = "SYNOLORSocialSmall,14,calas,#0dd000";
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#000000,Regular";
            temp.ImagePosition = "Above";
            temp.ImageType = "Standard";
            temp.ImageCaption = true;
            temp.ImageCaptionType = "Simple Caption";
            temp.ImageCaptionFontAttributes = "12,#000000,Regular";
            temp.ImagePhotoCredit = true;
            temp.ImagePhotoCreditType = string.Empty;
            temp.ImagePhotoCreditFontAttributes = "12,#000000,Regular";
            temp.ImagePhotoCreditIconAttributes = "SYNOLORSocialSmall,14,c,#0dd000";
            temp.Category = false;
            temp.CategoryType = string.Empty;
            temp.Margins = "5";
            _defaultJPAttributes = temp;
            #endregion


            #region _defaultDBAttributes
            // Same as JP except that the caption font, photo-credit font and photo-credit icon are
            // string.Empty, and Margins stays null.
            temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "16,#000000,Bold";
            temp.SubtitleFontAttributes = "16,#000000,Regular";
            temp.RunningFontAttributes = "12,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = false;
            temp.Gutters = 0;
            temp.Annotation = false;
            temp.AnnotationStyle = "Style A";
            temp.AnnotationIconAttributes = "SYNOLORSocialSmall,14,calas,#0dd000";
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#000000,Regular";
            temp.ImagePosition = "Above";
            temp.ImageType = "Standard";
            temp.ImageCaption = true;
            temp.ImageCaptionType = "Simple Caption";
            temp.ImageCaptionFontAttributes = string.Empty;
            temp.ImagePhotoCredit = true;
            temp.ImagePhotoCreditType = string.Empty;
            temp.ImagePhotoCreditFontAttributes = string.Empty;
            temp.ImagePhotoCreditIconAttributes = string.Empty;
            temp.Category = false;
            temp.CategoryType = string.Empty;
            _defaultDBAttributes = temp;
            #endregion


            #region _defaultDPAttributes
            // Differs from the DB preset only in ImagePosition, which is "Top" instead of "Above".
            temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "16,#000000,Bold";
            temp.SubtitleFontAttributes = "16,#000000,Regular";
            temp.RunningFontAttributes = "12,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = false;
            temp.Gutters = 0;
            temp.Annotation = false;
            temp.AnnotationStyle = "Style A";
            temp.AnnotationIconAttributes = "SYNOLORSocialSmall,14,calas,#0dd000";
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#000000,Regular";
            temp.ImagePosition = "Top";
            temp.ImageType = "Standard";
            temp.ImageCaption = true;
            temp.ImageCaptionType = "Simple Caption";
            temp.ImageCaptionFontAttributes = string.Empty;
            temp.ImagePhotoCredit = true;
            temp.ImagePhotoCreditType = string.Empty;
            temp.ImagePhotoCreditFontAttributes = string.Empty;
            temp.ImagePhotoCreditIconAttributes = string.Empty;
            temp.Category = false;
            temp.CategoryType = string.Empty;
            _defaultDPAttributes = temp;
            #endregion


            #region _defaultRPAttributes
            // RP preset with larger type (title 24, subtitle 20, running and timestamp 14) and
            // ImagePosition "Middle". Annotation, image type, photo-credit and category settings
            // are never assigned and stay null or false.
            temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "24,#000000,Bold";
            temp.SubtitleFontAttributes = "20,#000000,Regular";
            temp.RunningFontAttributes = "14,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = false;
            temp.Gutters = 0;
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "14,#000000,Regular";
            temp.ImagePosition = "Middle";
            temp.ImageCaption = true;
            _defaultRPAttributes = temp;
            #endregion


            #region _defaultMobileAttributes
            // Mobile preset. It has a white title, timestamp, category font and annotation icon
            // colour, a "Full" image with caption and photo credit off, Timestamp on, Margins "0"
            // and Id 100.
            temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "16,#ffffff,Bold";
            temp.SubtitleFontAttributes = "16,#000000,Regular";
            temp.RunningFontAttributes = "12,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = true;
            temp.Gutters = 0;
            temp.Annotation = false;
            temp.AnnotationStyle = "Style A";
            temp.AnnotationIconAttributes = "SYNOLORSocialSmall,14,calas,#ffffff";
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#ffffff,Regular";
            temp.ImagePosition = "Full";
            temp.ImageType = "Standard";
            temp.ImageCaption = false;
            temp.ImageCaptionType = "Simple Caption";
            temp.ImageCaptionFontAttributes = string.Empty;
            temp.ImagePhotoCredit = false;
            temp.ImagePhotoCreditType = string.Empty;
            temp.ImagePhotoCreditFontAttributes = string.Empty;
            temp.ImagePhotoCreditIconAttributes = string.Empty;
            temp.Category = false;
            temp.CategoryType = string.Empty;
            temp.Margins = "0";
            temp.CategoryFontAttributes = "12,#ffffff,Regular";
            temp.Id = 100;
            _defaultMobileAttributes = temp;
            #endregion


            #region _defaultMobileHeaderAttributes
            // Identical to the mobile preset except for the annotation icon's colour field
            // ("#0dd000" rather than "#ffffff") and Id 101.
            temp = new ArticleItemAttributes();
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "16,#ffffff,Bold";
            temp.SubtitleFontAttributes = "16,#000000,Regular";
            temp.RunningFontAttributes = "12,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"14,#000000,Bold";
            temp.Timestamp = true;
            temp.Gutters = 0;
            temp.Annotation = false;
            temp.AnnotationStyle = "Style A";
            temp.AnnotationIconAttributes = "SYNOLORSocialSmall,14,calas,#0dd000";
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#ffffff,Regular";
            temp.ImagePosition = "Full";
            temp.ImageType = "Standard";
            temp.ImageCaption = false;
            temp.ImageCaptionType = "Simple Caption";
            temp.ImageCaptionFontAttributes = string.Empty;
            temp.ImagePhotoCredit = false;
            temp.ImagePhotoCreditType = string.Empty;
            temp.ImagePhotoCreditFontAttributes = string.Empty;
            temp.ImagePhotoCreditIconAttributes = string.Empty;
            temp.Category = false;
            temp.CategoryType = string.Empty;
            temp.Margins = "0";
            temp.CategoryFontAttributes = "12,#ffffff,Regular";
            temp.Id = 101;
            _defaultMobileHeaderAttributes = temp;
            #endregion
        }

        /// <summary>
        /// Static constant of 1, shared by every instance and not stored or serialized.
        /// </summary>
        public static int TypeId { get { return 1; } }

        /// <summary>
        /// Computed on every read by passing this whole object to
        /// SynolorAttributeValidator.Validate, which presumably checks the SynolorAttribute tags.
        /// The result is not cached.
        /// </summary>
        public bool IsValid 
        {
            get
            {
                return SynolorAttributeValidator.Validate(this);
            }
        }

        /// <summary>
        /// Returns a new instance on each call, carrying the given id (0 when omitted). Its fonts
        /// are much larger than Default's (title 42, running 32), with an italic 26 timestamp and
        /// ImagePosition "Middle". Annotation, image type and category fields are left unset.
        /// </summary>
        public static ArticleItemAttributes CreateDefaultItem(int id = 0)
        {
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.Id = id;
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = "#EB738F";
            temp.TitleFontAttributes = "42,#000000,Bold";
            temp.SubtitleFontAttributes = "26,#000000,Bold";
            temp.RunningFontAttributes = "32,#000000,Regular";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = @"Small,#000000,Bold";
            temp.Timestamp = false;
            temp.Gutters = 0;
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "26,#000000,Italic";
            temp.ImagePosition = "Middle";
            temp.ImageCaption = true;
            return temp;
        }

        /// <summary>
        /// New small header with Id -1, an empty background and image position, and named font
        /// sizes ("Medium" title, "Small" elsewhere). Timestamp is on and Author is off.
        /// </summary>
        public static ArticleItemAttributes CreateSmallArticleHeader()
        {
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.Id = -1;
            temp.Name = string.Empty;
            temp.ArticleSize = "Small";
            temp.BackgroundColor = string.Empty;
            temp.TitleFontAttributes = "Medium,#000000,Bold";
            temp.SubtitleFontAttributes = "Small,#000000,Bold";
            temp.RunningFontAttributes = "Small,#000000,Bold";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = "Small,#000000,Bold";
            temp.Timestamp = true;
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "Small,#000000,Bold";
            temp.ImagePosition = string.Empty;
            temp.ImageCaption = true;
            return temp;
        }

        /// <summary>
        /// Same values as CreateSmallArticleHeader except ArticleSize is "Large" and Gutters is
        /// assigned 0, which it already was. Both results have Id -1, so the comparer counts them
        /// as equal.
        /// </summary>
        public static ArticleItemAttributes CreateLargeArticleHeader()
        {
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.Id = -1;
            temp.Name = string.Empty;
            temp.ArticleSize = "Large";
            temp.BackgroundColor = string.Empty;
            temp.TitleFontAttributes = "Medium,#000000,Bold";
            temp.SubtitleFontAttributes = "Small,#000000,Bold";
            temp.RunningFontAttributes = "Small,#000000,Bold";
            temp.Author = false;
            temp.AuthorPosition = "Middle";
            temp.AuthorFontAttributes = "Small,#000000,Bold";
            temp.Gutters = 0;
            temp.Timestamp = true;
            temp.TimestampPosition = "Middle";
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "Small,#000000,Bold";
            temp.ImagePosition = string.Empty;
            temp.ImageCaption = true;
            return temp;
        }

        /// <summary>
        /// New headline instance with Id -1. It is the only factory that sets the category type and
        /// positioning, overlay padding and an "On Image" annotation style. Its white 17-point bold
        /// title and grey timestamp go with a "Full" image and "Gradient" overlay.
        /// </summary>
        public static ArticleItemAttributes HeadlineAttributes()
        {
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.Id = -1;
            temp.Annotation = false;
            temp.AnnotationStyle = "On Image";
            temp.AnnotationIconAttributes = "SYNOLORFamilyA,28,d,#ffffff";
            temp.Author = false;
            temp.BackgroundColor = "#ffffff";
            temp.Category = false;
            temp.CategoryFontAttributes = "12,#ffffff,Regular";
            temp.CategoryType = "Short Style 4";
            temp.CategoryPositioning = "On Overlay";
            temp.ImageCaption = false;
            temp.ImagePosition = "Full";
            temp.Margins = "0";
            temp.OverlayPadding = "Medium";
            temp.OverlayStyle = "Gradient";
            temp.TitleFontAttributes = "17,#ffffff,Bold";
            temp.Timestamp = true;
            temp.TimestampFormat = "Full";
            temp.TimestampFontAttributes = "12,#a6a6a6,Regular";
            return temp;
        }


        /// <summary>
        /// Minimal instance for mock-ups. The image position comes from
        /// AttributesStrings.IMAGE_POSITION_FULL, and only the overlay, timestamp font and title
        /// font are set. Everything else, including Id 0 and Name, stays at its default.
        /// </summary>
        public static ArticleItemAttributes GetMockUpItemAttributes()
        {
            ArticleItemAttributes temp = new ArticleItemAttributes();
            temp.ImagePosition = AttributesStrings.IMAGE_POSITION_FULL;
            temp.OverlayStyle = "Gradient";
            temp.TimestampFontAttributes = @"16,#e5e5e5,Regular";
            temp.TitleFontAttributes = @"16,#e5e5e5,Regular";
            return temp;
        }

        /// <summary>
        /// Shallow MemberwiseClone. Every property is a string, number, bool or enum, so the copy
        /// shares no mutable state and can be edited without touching the source, such as one of
        /// the shared presets.
        /// </summary>
        public ArticleItemAttributes Clone()
        {
            var aiAttributes = (ArticleItemAttributes)this.MemberwiseClone();
            return aiAttributes;
        }
    }

    /// <summary>
    /// Equality uses Id alone and ignores all other settings. For example, the JP, DB, DP and RP
    /// presets (all Id 0) or any two -1 headers collapse to one entry in a HashSet or Distinct.
    /// </summary>
    public class ArticleItemAttributesComparer : IEqualityComparer<ArticleItemAttributes>
    {
        /// <summary>
        /// Reads Id from both arguments directly, so a null x or y throws NullReferenceException
        /// instead of returning false.
        /// </summary>
        public bool Equals(ArticleItemAttributes x, ArticleItemAttributes y)
        {
            return x.Id == y.Id;
        }

        /// <summary>
        /// Returns the Id itself, which keeps it consistent with Equals: equal Ids give equal hash
        /// codes. A null obj throws in the same way.
        /// </summary>
        public int GetHashCode(ArticleItemAttributes obj)
        {
            return obj.Id;
        }
    }
}
