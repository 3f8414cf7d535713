using System.Xml.Serialization;

namespace Evtevel.Core.Dtos
{
    /// <summary>
    /// The element names an image of the feed may hold (choice identifier of
    /// feedArticleImagesImage.Items).
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        caption,
        credit,
        filesize,
        height,
        id,
        url,
        width,
    }

    /// <summary>
    /// The element names an article of the feed may hold (choice identifier of feedArticle.Items).
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        overline,
        originatingSite,
        isUpdate,
        keepIndefinitely,
        keyword,
        launchDate,
        launchDateISO8601,
        mediaCount,
        originalId,
        isShareable,
        anchors,
        articleAssociations,
        authorEmail,
        blurb,
        body,
        byline,
        bylineEncoded,
        cId,
        canonicalUrl,
        contentItemVersion,
        createDate,
        @abstract,
        isExportable,
        images,
        iframes,
        headline,
        firstPubDateISO8601,
        endDateISO8601,
        endDate,
        displayDate,
        daysToLive,
        dateLine,
        dateId,
        previousRevision,
        subHead,
        subTitle,
        taxonomy,
        title,
        updateDate,
        updateDateISO8601,
        createDateISO8601,
        slug,
        seoDescriptiveText,
        relatedarticles,
        startDate,
        revision,
        sectionAnchor,
    }

    /// <summary>
    /// The id element of a feed image: its text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class feedArticleImagesImageID
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The url element of a feed image: its text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class feedArticleImagesImageUrl
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The width element of a feed image: its text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class feedArticleImagesImageWidth
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The height element of a feed image: its text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class feedArticleImagesImageHeight
    {
        [XmlText]
        public string Value { get; set; }
    }

    /// <summary>
    /// The filesize element of a feed image: its text.
    /// </summary>
    [XmlType(AnonymousType = true)]
    public class feedArticleImagesImageFilesize
    {
        [XmlText]
        public string Value { get; set; }
    }
}
