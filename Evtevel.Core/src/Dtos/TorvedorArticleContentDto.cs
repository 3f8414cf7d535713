/*
 * Models article content in two shapes. The classes from TorvedorArticleContentDto to
 * TorvedorSiteinformation carry no serializer attributes. They give each article field its own
 * typed property and nest associations, one taxonomy level, Synolor images and site details. The
 * classes rooted at feed are laid out for XmlSerializer: a feed root holds feed information, site
 * information and an articles list. Each feedArticle, and each image inside it, keeps its child
 * elements as two aligned arrays, values in Items and element names in ItemsElementName, so child
 * order and repeats are kept.
 */
using System;
using System.Xml.Serialization;
using Image = Synolor.Content.BasicElements.Image;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// Root of the property-mapped shape: one array of articles under the key article; it has no
    /// initializer, so it stays null unless the input supplies it.
    /// </summary>
    public class TorvedorArticleContentDto
    {
        public TorvedorArticle[] article { get; set; }
    }

    /// <summary>
    /// Flat view of one article with a property per field. The plain startDate, endDate, createDate
    /// and similar hold raw strings. endDateISO8601, firstPubDateISO8601 and createDateISO8601 are
    /// DateTime and must parse as dates, while launchDateISO8601 and updateDateISO8601 stay
    /// strings.
    /// </summary>
    public class TorvedorArticle
    {
        public string startDate{get;set;}
        public bool isExportable{get;set;}
        public Articleassociations articleAssociations{get;set;}
        /// <summary>
        /// Value-type fields such as previousRevision, contentItemVersion and revision default to 0
        /// when the input omits them, so a missing value can't be told apart from a real 0.
        /// </summary>
        public int previousRevision{get;set;}
        public string title{get;set;}
        /// <summary>
        /// keepIndefinitely and isUpdate are strings while isExportable and isShareable are bool,
        /// so only the latter two need a value convertible to a boolean.
        /// </summary>
        public string keepIndefinitely{get;set;}
        public string byline{get;set;}
        /// <summary>
        /// body and bodyEncoded are separate properties, as are headline/headlineEncoded and
        /// byline/bylineEncoded; nothing here derives one from the other.
        /// </summary>
        public string bodyEncoded{get;set;}
        public string originatingSite{get;set;}
        public string keyword{get;set;}
        /// <summary>
        /// An omitted value leaves default(DateTime), the minimum DateTime, rather than null, since
        /// the property is not nullable.
        /// </summary>
        public DateTime endDateISO8601{get;set;}
        public string slug{get;set;}
        public bool isShareable{get;set;}
        public string seoDescriptiveText{get;set;}
        public TorvedorTaxonomy taxonomy{get;set;}
        /// <summary>
        /// Kept as the text received; unlike the three DateTime properties it is never parsed, so
        /// any text passes.
        /// </summary>
        public string launchDateISO8601{get;set;}
        public string body{get;set;}
        public string blurb{get;set;}
        public string headline{get;set;}
        /// <summary>
        /// Image list and its count; mediaCount is a string here and nothing checks it against the
        /// length of images.image.
        /// </summary>
        public Images images{get;set;}
        public int contentItemVersion{get;set;}
        public string dateLine{get;set;}
        public string dateId{get;set;}
        public DateTime firstPubDateISO8601{get;set;}
        public string isUpdate{get;set;}
        /// <summary>
        /// Per-article site details; TorvedorSiteinformation is a separate type from
        /// feedSiteInformation and holds siteId as a string rather than a ushort.
        /// </summary>
        public TorvedorSiteinformation siteInformation{get;set;}
        public string canonicalUrl{get;set;}
        public string headlineEncoded{get;set;}
        public string updateDate{get;set;}
        public int revision{get;set;}
        public string updateDateISO8601{get;set;}
        public DateTime createDateISO8601{get;set;}
        public string launchDate{get;set;}
        public string bylineEncoded{get;set;}
        public string sectionAnchor{get;set;}
        public string daysToLive{get;set;}
        public string endDate{get;set;}
        public string createDate{get;set;}
        public string authorEmail{get;set;}
        /// <summary>
        /// cId is a string in this shape, whereas the XML article reads the element of the same
        /// name as a uint.
        /// </summary>
        public string cId { get; set; }
    }
    /// <summary>
    /// Wrapper whose only member is the articleAssociation array, matching input that nests the
    /// list one level down.
    /// </summary>
    public class Articleassociations
    {
        public Articleassociation[] articleAssociation{get;set;}
    }
    /// <summary>
    /// One association entry; priority is an int here whereas the XML version keeps it as a string,
    /// and id is a string here but a uint there.
    /// </summary>
    public class Articleassociation{
        public string type{get;set;}
        public Data data{get;set;}
        public int priority{get;set;}
        public string id{get;set;}
    }

    /// <summary>
    /// Caption, credit and URL of an association; unlike the XML data type it has no HTML field.
    /// </summary>
    public class Data
    {
        public string associationCaption{get;set;}
        public string associationCredit{get;set;}
        public string associationURL{get;set;}
    }

    /// <summary>
    /// Only level1 is modelled here; the XML taxonomy carries level1 through level4.
    /// </summary>
    public class TorvedorTaxonomy
    {
        public string level1{get;set;}
    }

    public class Images{
        public string mediaCount{get;set;}
        public Image[] image{get;set;}
    }

    /// <summary>
    /// Site details held as strings throughout, siteId included.
    /// </summary>
    public class TorvedorSiteinformation{
        public string siteUrl{get;set;}
        public string logoURL{get;set;}
        public string siteId{get;set;}
        public string siteProductionUrl{get;set;}
        public string siteProductionRssUrl{get;set;}
        public string siteName{get;set;}
    }


    /// <summary>
    /// Deserialize accepts only a root element named feed in no namespace and throws
    /// InvalidOperationException for any other root name or namespace.
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feed
    {
        
        /// <summary>
        /// Every property in these XML classes only reads or writes its private backing field;
        /// XmlSerializer maps the public properties, so each element name is the property name
        /// unless an attribute sets another.
        /// </summary>
        private feedFeedInformationGroup feedInformationGroupField;
        
        private feedSiteInformation siteInformationField;
        
        private feedArticle[] articlesField;
        public feedFeedInformationGroup feedInformationGroup
        {
            get
            {
                return this.feedInformationGroupField;
            }
            set
            {
                this.feedInformationGroupField = value;
            }
        }
        
        public feedSiteInformation siteInformation
        {
            get
            {
                return this.siteInformationField;
            }
            set
            {
                this.siteInformationField = value;
            }
        }
        
        /// <summary>
        /// Serialized as an articles wrapper with one article child per entry; IsNullable=false
        /// means null entries are not written as xsi:nil elements.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("article", IsNullable=false)]
        public feedArticle[] articles
        {
            get
            {
                return this.articlesField;
            }
            set
            {
                this.articlesField = value;
            }
        }
    }
    
    /// <summary>
    /// Groups the display group and the feed information under feedInformationGroup.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedFeedInformationGroup
    {
        
        private feedFeedInformationGroupDisplayGroup displayGroupField;
        
        private feedFeedInformationGroupFeedInformation feedInformationField;
        public feedFeedInformationGroupDisplayGroup displayGroup
        {
            get
            {
                return this.displayGroupField;
            }
            set
            {
                this.displayGroupField = value;
            }
        }
        
        public feedFeedInformationGroupFeedInformation feedInformation
        {
            get
            {
                return this.feedInformationField;
            }
            set
            {
                this.feedInformationField = value;
            }
        }
    }
    
    /// <summary>
    /// Name and numeric id of the display group; id is a uint, so a negative or non-numeric value
    /// makes deserialization throw.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedFeedInformationGroupDisplayGroup
    {
        
        private string nameField;
        
        private uint idField;
        
        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
        
        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
    
    /// <summary>
    /// Feed-level counters and labels: totalArticles, numItems and numHours are bytes, so each must
    /// lie in 0–255, and every date here stays a raw string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedFeedInformationGroupFeedInformation
    {
        
        /// <summary>
        /// A count above 255, such as 300, overflows the byte and makes XmlSerializer throw
        /// InvalidOperationException, so the whole feed fails to load.
        /// </summary>
        private byte totalArticlesField;
        
        private string titleField;
        
        private uint idField;
        
        /// <summary>
        /// currentDate, createDate and updateDate are not parsed, so any text is accepted and kept
        /// as is.
        /// </summary>
        private string currentDateField;
        
        private string createDateField;
        
        private string updateDateField;
        
        private byte numItemsField;
        
        private byte numHoursField;
        
        private string feedTypeField;
        
        private string feedSectionNameField;
        
        private string feedSectionUrlField;
        
        private string yahooNewsMLProviderIdField;
        
        /// <summary>
        /// Typed uint despite its name, so the element must hold an unsigned integer; if the
        /// element is absent, the property stays 0.
        /// </summary>
        private uint yahooNewsMLPartnerNameField;
        
        public byte totalArticles
        {
            get
            {
                return this.totalArticlesField;
            }
            set
            {
                this.totalArticlesField = value;
            }
        }
        
        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        
        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        public string currentDate
        {
            get
            {
                return this.currentDateField;
            }
            set
            {
                this.currentDateField = value;
            }
        }
        
        public string createDate
        {
            get
            {
                return this.createDateField;
            }
            set
            {
                this.createDateField = value;
            }
        }
        
        public string updateDate
        {
            get
            {
                return this.updateDateField;
            }
            set
            {
                this.updateDateField = value;
            }
        }
        
        public byte numItems
        {
            get
            {
                return this.numItemsField;
            }
            set
            {
                this.numItemsField = value;
            }
        }
        
        public byte numHours
        {
            get
            {
                return this.numHoursField;
            }
            set
            {
                this.numHoursField = value;
            }
        }
        
        public string feedType
        {
            get
            {
                return this.feedTypeField;
            }
            set
            {
                this.feedTypeField = value;
            }
        }
        
        public string feedSectionName
        {
            get
            {
                return this.feedSectionNameField;
            }
            set
            {
                this.feedSectionNameField = value;
            }
        }
        
        public string feedSectionUrl
        {
            get
            {
                return this.feedSectionUrlField;
            }
            set
            {
                this.feedSectionUrlField = value;
            }
        }
        
        public string yahooNewsMLProviderId
        {
            get
            {
                return this.yahooNewsMLProviderIdField;
            }
            set
            {
                this.yahooNewsMLProviderIdField = value;
            }
        }
        
        public uint yahooNewsMLPartnerName
        {
            get
            {
                return this.yahooNewsMLPartnerNameField;
            }
            set
            {
                this.yahooNewsMLPartnerNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Site details of the whole feed, separate from the per-article TorvedorSiteinformation.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedSiteInformation
    {
        
        private string siteNameField;
        
        /// <summary>
        /// ushort covers 0–65535; a value such as 70000 makes deserialization throw, and an omitted
        /// element leaves 0.
        /// </summary>
        private ushort siteIdField;
        
        private string siteUrlField;
        
        private string siteProductionUrlField;
        
        private string siteProductionRssUrlField;
        
        /// <summary>
        /// Typed object, so XmlSerializer returns the element's content as an XmlNode[] (its text,
        /// attributes and child nodes) instead of a string, and the URL text must be read from
        /// those nodes.
        /// </summary>
        private object logoURLField;
        
        public string siteName
        {
            get
            {
                return this.siteNameField;
            }
            set
            {
                this.siteNameField = value;
            }
        }
        
        public ushort siteId
        {
            get
            {
                return this.siteIdField;
            }
            set
            {
                this.siteIdField = value;
            }
        }
        
        public string siteUrl
        {
            get
            {
                return this.siteUrlField;
            }
            set
            {
                this.siteUrlField = value;
            }
        }
        
        public string siteProductionUrl
        {
            get
            {
                return this.siteProductionUrlField;
            }
            set
            {
                this.siteProductionUrlField = value;
            }
        }
        
        public string siteProductionRssUrl
        {
            get
            {
                return this.siteProductionRssUrlField;
            }
            set
            {
                this.siteProductionRssUrlField = value;
            }
        }
        
        public object logoURL
        {
            get
            {
                return this.logoURLField;
            }
            set
            {
                this.logoURLField = value;
            }
        }
    }
    
    /// <summary>
    /// One article. Its children may appear in any order and any number, so they are stored by
    /// position: Items[i] holds the value and ItemsElementName[i] names the element it came from.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticle
    {
        
        /// <summary>
        /// Values of the article's child elements in document order; their runtime types follow the
        /// attribute list on Items.
        /// </summary>
        private object[] itemsField;
        
        /// <summary>
        /// Element-name labels aligned index for index with itemsField.
        /// </summary>
        private ItemsChoiceType1[] itemsElementNameField;
        
        /// <summary>
        /// Each attribute maps one element name to the CLR type its value becomes: strings for
        /// text, bool for flags, byte, ushort or uint for counts and ids, DateTime for three ISO
        /// 8601 dates, nested classes for blocks, object (XmlNode[]) for overline, originalId,
        /// displayDate, subHead and subTitle. Since many names share a type, XmlChoiceIdentifier
        /// records which name each value had; ItemsChoiceType1 needs a member for every listed
        /// name. Example: Items {"Hi", (byte)3} with the title and revision members writes a title
        /// element holding Hi, then a revision element holding 3.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("overline", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("originatingSite", typeof(ushort))]
        [System.Xml.Serialization.XmlElementAttribute("isUpdate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("keepIndefinitely", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("keyword", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("launchDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("launchDateISO8601", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("mediaCount", typeof(byte))]
        [System.Xml.Serialization.XmlElementAttribute("originalId", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("isShareable", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("anchors", typeof(feedArticleAnchors))]
        [System.Xml.Serialization.XmlElementAttribute("articleAssociations", typeof(feedArticleArticleAssociations))]
        [System.Xml.Serialization.XmlElementAttribute("authorEmail", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("blurb", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("body", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("byline", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("bylineEncoded", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("cId", typeof(uint))]
        [System.Xml.Serialization.XmlElementAttribute("canonicalUrl", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("contentItemVersion", typeof(byte))]
        [System.Xml.Serialization.XmlElementAttribute("createDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("abstract", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("isExportable", typeof(bool))]
        [System.Xml.Serialization.XmlElementAttribute("images", typeof(feedArticleImages))]
        [System.Xml.Serialization.XmlElementAttribute("iframes", typeof(feedArticleIframes))]
        [System.Xml.Serialization.XmlElementAttribute("headline", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("firstPubDateISO8601", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("endDateISO8601", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("endDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("displayDate", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("daysToLive", typeof(ushort))]
        [System.Xml.Serialization.XmlElementAttribute("dateLine", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("dateId", typeof(uint))]
        [System.Xml.Serialization.XmlElementAttribute("previousRevision", typeof(byte))]
        [System.Xml.Serialization.XmlElementAttribute("subHead", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("subTitle", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("taxonomy", typeof(feedArticleTaxonomy))]
        [System.Xml.Serialization.XmlElementAttribute("title", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("updateDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("updateDateISO8601", typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlElementAttribute("createDateISO8601", typeof(System.DateTime))]
        [System.Xml.Serialization.XmlElementAttribute("slug", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("seoDescriptiveText", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("relatedarticles", typeof(feedArticleRelatedarticles))]
        [System.Xml.Serialization.XmlElementAttribute("startDate", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("revision", typeof(byte))]
        [System.Xml.Serialization.XmlElementAttribute("sectionAnchor", typeof(string))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps this array out of the XML; it only labels Items. When serializing, both
        /// arrays must have the same length and order. After deserializing, an element's value is
        /// found by locating its label here and taking Items at that index.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType1[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Repeated anchor children sit directly inside anchors, with no extra wrapper, and become one
    /// string each, in order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleAnchors
    {
        
        private string[] anchorField;
        
        [System.Xml.Serialization.XmlElementAttribute("anchor")]
        public string[] anchor
        {
            get
            {
                return this.anchorField;
            }
            set
            {
                this.anchorField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds the articleAssociation children of articleAssociations, one array entry per element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleArticleAssociations
    {
        
        private feedArticleArticleAssociationsArticleAssociation[] articleAssociationField;
        
        [System.Xml.Serialization.XmlElementAttribute("articleAssociation")]
        public feedArticleArticleAssociationsArticleAssociation[] articleAssociation
        {
            get
            {
                return this.articleAssociationField;
            }
            set
            {
                this.articleAssociationField = value;
            }
        }
    }

    /// <summary>
    /// One association: priority as raw text, a numeric id, a type label, a data block and residue
    /// text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleArticleAssociationsArticleAssociation
    {
        
        private string priorityField;
        
        /// <summary>
        /// uint, so the id element must be a non-negative integer; an absent id leaves 0.
        /// </summary>
        private uint idField;
        
        private string typeField;
        
        private feedArticleArticleAssociationsArticleAssociationData dataField;
        
        private string residueField;
        
        public string priority
        {
            get
            {
                return this.priorityField;
            }
            set
            {
                this.priorityField = value;
            }
        }
        
        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }
        
        public feedArticleArticleAssociationsArticleAssociationData data
        {
            get
            {
                return this.dataField;
            }
            set
            {
                this.dataField = value;
            }
        }
        
        public string residue
        {
            get
            {
                return this.residueField;
            }
            set
            {
                this.residueField = value;
            }
        }
    }
    
    /// <summary>
    /// Content of an association: HTML, URL, caption and credit, each kept as element text.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleArticleAssociationsArticleAssociationData
    {
        
        /// <summary>
        /// Read as the element's text, so the HTML must be escaped or inside CDATA to come through
        /// as this string.
        /// </summary>
        private string associationHTMLField;
        
        private string associationURLField;
        
        private string associationCaptionField;
        
        private string associationCreditField;
        
        public string associationHTML
        {
            get
            {
                return this.associationHTMLField;
            }
            set
            {
                this.associationHTMLField = value;
            }
        }
        
        public string associationURL
        {
            get
            {
                return this.associationURLField;
            }
            set
            {
                this.associationURLField = value;
            }
        }
        
        public string associationCaption
        {
            get
            {
                return this.associationCaptionField;
            }
            set
            {
                this.associationCaptionField = value;
            }
        }
        
        public string associationCredit
        {
            get
            {
                return this.associationCreditField;
            }
            set
            {
                this.associationCreditField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds a single iframe value as text; its markup must be escaped or in CDATA to be read into
    /// the string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleIframes
    {
        
        private string iframeField;
        
        public string iframe
        {
            get
            {
                return this.iframeField;
            }
            set
            {
                this.iframeField = value;
            }
        }
    }
    
    /// <summary>
    /// Wraps repeated image children of images, one feedArticleImagesImage per element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleImages
    {
        
        private feedArticleImagesImage[] imageField;
        
        [System.Xml.Serialization.XmlElementAttribute("image")]
        public feedArticleImagesImage[] image
        {
            get
            {
                return this.imageField;
            }
            set
            {
                this.imageField = value;
            }
        }
    }
    
    /// <summary>
    /// One image, stored with the same paired-array scheme as feedArticle: values in Items, element
    /// names in ItemsElementName at the same index.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleImagesImage
    {
        
        private object[] itemsField;
        
        private ItemsChoiceType[] itemsElementNameField;
        
        /// <summary>
        /// credit and caption are both strings, so only the label in ItemsElementName tells them
        /// apart. A caption A followed by a credit B reads as Items {"A", "B"} with the caption
        /// label then the credit label. height, url, filesize, width and id map to their own
        /// classes, and ItemsChoiceType must have a member for each of the seven names.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("height", typeof(feedArticleImagesImageHeight))]
        [System.Xml.Serialization.XmlElementAttribute("url", typeof(feedArticleImagesImageUrl))]
        [System.Xml.Serialization.XmlElementAttribute("credit", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("caption", typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("filesize", typeof(feedArticleImagesImageFilesize))]
        [System.Xml.Serialization.XmlElementAttribute("width", typeof(feedArticleImagesImageWidth))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlElementAttribute("id", typeof(feedArticleImagesImageID))]
        public object[] Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
        
        /// <summary>
        /// Not serialized; each entry labels the Items value at the same index, so the two arrays
        /// must stay the same length when filled by hand.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("ItemsElementName")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemsChoiceType[] ItemsElementName
        {
            get
            {
                return this.itemsElementNameField;
            }
            set
            {
                this.itemsElementNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Repeated related children of relatedarticles, kept in document order.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleRelatedarticles
    {
        
        private feedArticleRelatedarticlesRelated[] relatedField;
        [System.Xml.Serialization.XmlElementAttribute("related")]
        public feedArticleRelatedarticlesRelated[] related
        {
            get
            {
                return this.relatedField;
            }
            set
            {
                this.relatedField = value;
            }
        }
    }
    
    /// <summary>
    /// One related article: title and url as text, and id as a uint that must be a non-negative
    /// integer.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleRelatedarticlesRelated
    {
        
        private string titleField;

        private string urlField;

        private uint idField;


        public string title
        {
            get
            {
                return this.titleField;
            }
            set
            {
                this.titleField = value;
            }
        }
        
        public string url
        {
            get
            {
                return this.urlField;
            }
            set
            {
                this.urlField = value;
            }
        }
        
        public uint id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
    }
    
    /// <summary>
    /// Up to four taxonomy levels as strings; an absent level element leaves its property null.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class feedArticleTaxonomy
    {
        
        private string level1Field;
        
        private string level2Field;
        
        private string level3Field;
        
        private string level4Field;
        
        public string level1
        {
            get
            {
                return this.level1Field;
            }
            set
            {
                this.level1Field = value;
            }
        }
        
        public string level2
        {
            get
            {
                return this.level2Field;
            }
            set
            {
                this.level2Field = value;
            }
        }
        
        public string level3
        {
            get
            {
                return this.level3Field;
            }
            set
            {
                this.level3Field = value;
            }
        }
        
        public string level4
        {
            get
            {
                return this.level4Field;
            }
            set
            {
                this.level4Field = value;
            }
        }
    }
}
