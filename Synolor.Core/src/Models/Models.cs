/*
 * Declares result codes, with success positive and failures negative, and the numbered grid item
 * kinds.
 */
namespace Synolor.Core.Models
{
    public enum ErrorCode
    {
        Successful = 1,
        RequestNotValid = -1,
        DataNotFound = -2,
        GeneralError = -3
    }

    public enum GridTypes
    {
        ArticleItem = 1,
        WidgetItem = 2,
        AdItem = 3,
        GalleryItem = 4
    }
}
