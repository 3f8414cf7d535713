/*
 * Holds the reading-pane layout settings that are serialised with DataContract: orientation,
 * columns, title, social, annotation and related-article options, colours and custom CSS. IsValid
 * hands the whole object to SynolorAttributeValidator, and each SynolorAttribute on a property
 * names the rule its value must meet, such as Color for the hex colour strings and Position for
 * the placement words. There are two starting points: Default returns one shared static instance,
 * while CreateDefaultItem builds a fresh instance with its own values on each call.
 */
using System.Runtime.Serialization;
using Synolor.Core.Validation;

namespace Synolor.Core.Attributes
{
    [DataContract]
    public class ReadingPaneAttributes : IValidAttribute
    {
        public ReadingPaneAttributes()
        {

        }

        /// <summary>
        /// Shared by every caller of Default, so changing a property through Default changes it for
        /// all later readers; use CreateDefaultItem when a separate copy is needed. Type,
        /// SocialStyle, AnnotationsStyle, AnnotationsColor and FooterBgColor stay null, which the
        /// marked rules accept because NullAllowed starts as true.
        /// </summary>
        private static ReadingPaneAttributes _defaultItem = new ReadingPaneAttributes
                                                           {
                                                               Orientation = "Portrait",
                                                               Columns = 2,
                                                               TitlePosition = "Top",
                                                               Gutters = false,
                                                               Social = true,
                                                               Annotations = true,
                                                               AnnotationsPosition = "Top",
                                                               SocialBackgroundColor = "#ffffff",
                                                               SocialIconColor = "#000000",
                                                               RelatedArticles = true
                                                           };

        /// <summary>
        /// The ReadingPaneType rule accepts only "Tablet"; null and empty pass through the
        /// attribute's flags.
        /// </summary>
        [SynolorAttribute(SynolorAttributes.ReadingPaneType)]
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.Orientation)]
        public string Orientation { get; set; }

        /// <summary>
        /// The Columns rule unboxes this as an int and needs 1 or more.
        /// </summary>
        [DataMember]
        [SynolorAttribute(SynolorAttributes.Columns)]
        public int Columns { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.Position)]
        public string TitlePosition { get; set; }

        [DataMember]
        public bool Gutters { get; set; }

        [DataMember]
        public int ArticleItemId { get; set; }

        [DataMember]
        public bool Social { get; set; }

        /// <summary>
        /// Checked against the Position word list, the same list as TitlePosition, not the separate
        /// SocialStyle rule.
        /// </summary>
        [SynolorAttribute(SynolorAttributes.Position)]
        [DataMember]
        public string SocialStyle { get; set; }

        [DataMember]
        public bool Annotations { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.Position)]
        public string AnnotationsStyle { get; set; }

        [DataMember]
        public bool RelatedArticles { get; set; }

        [SynolorAttribute(SynolorAttributes.Color)]
        [DataMember]
        public string SocialBackgroundColor { get; set; }

        [SynolorAttribute(SynolorAttributes.Color)]
        [DataMember]
        public string SocialIconColor { get; set; }

        [SynolorAttribute(SynolorAttributes.Position)]
        [DataMember]
        public string AnnotationsPosition { get; set; }

        [DataMember]
        [SynolorAttribute(SynolorAttributes.Color)]
        public string AnnotationsColor { get; set; }

        [SynolorAttribute(SynolorAttributes.Color)]
        [DataMember]
        public string FooterBgColor { get; set; }

        [DataMember]
        public string CSS { get; set; }

        [DataMember]
        public bool ImageCaption { get; set; }

        [DataMember]
        public string TopEmbedPosition { get; set; }

        /// <summary>
        /// Only properties marked with SynolorAttribute are checked; booleans and CSS are not.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (!SynolorAttributeValidator.Validate(this))
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns a new instance on each call, so callers may change it without affecting Default
        /// or each other. Properties not set here keep their type defaults: null strings, 0 for
        /// ArticleItemId and false for the remaining booleans.
        /// </summary>
        public static ReadingPaneAttributes CreateDefaultItem()
        {
            var returned = new ReadingPaneAttributes
            {
                Orientation = "vertical",
                Columns = 0,
                TitlePosition = "top",
                Gutters = true,
                Social = false,
                Annotations = false,
                RelatedArticles = true
            };
            return returned;
        }

        public static ReadingPaneAttributes Default { get { return _defaultItem; } }

    }
}
