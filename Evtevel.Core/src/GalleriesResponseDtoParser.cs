/*
 * Parses the galleries response text into DTOs with the same string scanning as the other parsers:
 * key positions and bracket searches cut the text into slices for each level.
 * GalleriesResponseDtoParser reads the unique id and passes the whole text on. The channel parser
 * then slices out each channel's galleries list and video galleries list. GalleryDtoParser walks
 * the galleries and hands each item's images slice to the image parser. Nothing here catches
 * exceptions, so a failed slice or date parse ends the whole parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    public class GalleriesResponseDtoParser
    {
        public GalleriesResponseDtoParser()
        {

        }

        public static GalleriesResponseDto Parse(string jsonString)
        {
            DateTime startTime = DateTime.Now;
            GalleriesResponseDto obj = new GalleriesResponseDto();
            obj.uniqueId = ParserHelper.GetPropertyValue(jsonString, "uniqueId", ",");
            List<GalleriesChannelResponse> galleriesChannelResponse = GalleriesChannelResponseParser.Parse(jsonString);
            obj.data = galleriesChannelResponse;

            double totalTime = DateTime.Now.Subtract(startTime).TotalMilliseconds;
            return obj;
        }

    }

    public class GalleriesChannelResponseParser
    {
        public GalleriesChannelResponseParser()
        {

        }

        public static List<GalleriesChannelResponse> Parse(string jsonString)
        {
            List<GalleriesChannelResponse> result = new List<GalleriesChannelResponse>();

            // Null or empty text gives an empty list without any scanning.
            if (string.IsNullOrEmpty(jsonString))
            {
                return result;
            }

            // Uses the same scan as the other parsers: fields come from the first key match in the
            // remaining text, then the text moves past the next '{' after the video galleries list.
            while (!string.IsNullOrEmpty(jsonString))
            {
                var itemData = new GalleriesChannelResponse();

                itemData.channelID = ParserHelper.GetPropertyValueAsInt(jsonString, "channelID");
                itemData.channelName = ParserHelper.GetPropertyValue(jsonString, "channelName", ",");
                UpdateGalleries(jsonString, itemData);
                UpdateVideoGalleries(jsonString, itemData);

                result.Add(itemData);

                // The ']' searched for is the first one after "videogalleries", which closes the
                // video list when its entries hold no inner arrays. The '{' found after it
                // therefore lies past this channel's gallery and video objects.
                int indexOfBegginingOfItem = jsonString.IndexOf("{", jsonString.IndexOf("]", jsonString.IndexOf("videogalleries")));
                if (indexOfBegginingOfItem == -1)
                {
                    jsonString = null;
                }
                else
                {
                    jsonString = jsonString.Substring(indexOfBegginingOfItem + 1);
                }
            }
            return result;
        }

        static void UpdateGalleries(string galleriesChannelResponse, GalleriesChannelResponse galChannelResponse)
        {
            // The slice starts at the key itself and stops just before "videogalleries". This
            // expects "galleries" to come first: IndexOf also matches inside "videogalleries", and
            // if that is the only match the length is negative and Substring throws.
            var galleriesIndex = galleriesChannelResponse.IndexOf("galleries");
            var videogalleriesIndex = galleriesChannelResponse.IndexOf("videogalleries");
            var galleriesString = galleriesChannelResponse.Substring(galleriesIndex, videogalleriesIndex - galleriesIndex);
            galChannelResponse.galleries = GalleryDtoParser.Parse(galleriesString);
            galleriesChannelResponse = galleriesChannelResponse.Substring(videogalleriesIndex);
        }

        static void UpdateVideoGalleries(string galleriesChannelResponse, GalleriesChannelResponse galChannelResponse)
        {
            // The +18 skips "videogalleries" (14) and 4 more characters, such as `":[{`. The slice
            // runs through the videos list's ']' and the '}' after it; an empty list `":[]` gives none.
            var videogalleriesIndex = galleriesChannelResponse.IndexOf("videogalleries") + 18;
            // Checking the character just before the start tells an empty list from a full one,
            // because an empty list's ']' already falls inside the skipped characters.
            var endIndex = galleriesChannelResponse[videogalleriesIndex - 1] == ']' ? videogalleriesIndex : galleriesChannelResponse.IndexOf("]", videogalleriesIndex) + 2;
            var vidgalleriesString = galleriesChannelResponse.Substring(videogalleriesIndex, endIndex - videogalleriesIndex);
            galChannelResponse.videogalleries = VideoGalleryDtoParser.Parse(vidgalleriesString);
            galleriesChannelResponse = galleriesChannelResponse.Substring(endIndex);
        }
    }

    public class GalleryDtoParser
    {
        public GalleryDtoParser()
        {

        }

        public static GalleryDto[] Parse(string jsonString)
        {
            List<GalleryDto> result = new List<GalleryDto>();

            // An empty list holds no '{' and gives no galleries.
            if (jsonString.IndexOf("{") == -1)
            {
                return result.ToArray();
            }

            while (!string.IsNullOrEmpty(jsonString))
            {
                var itemData = new GalleryDto();

                itemData.title = ParserHelper.GetPropertyValue(jsonString, "title", ",");
                itemData.description = ParserHelper.GetPropertyValue(jsonString, "description", ",");
                itemData.url = ParserHelper.GetPropertyValue(jsonString, "url", ",");
                itemData.author = ParserHelper.GetPropertyValue(jsonString, "author", ",");
                itemData.icon = ParserHelper.GetPropertyValue(jsonString, "icon", ",");
                // DateTime.Parse uses the current culture and throws on null or unreadable text. A
                // single bad date therefore stops the parse of every gallery and channel.
                itemData.date = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "date", ","));
                itemData.update = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "update", ","));

                UpdateImages(jsonString, itemData);

                result.Add(itemData);

                // The next gallery starts at the first '{' after the images list's ']'. This skips
                // the image objects' braces instead of taking them as galleries.
                int indexOfBegginingOfItem = jsonString.IndexOf("{", jsonString.IndexOf("]", jsonString.IndexOf("images")));
                if (indexOfBegginingOfItem == -1)
                {
                    jsonString = null;
                }
                else
                {
                    jsonString = jsonString.Substring(indexOfBegginingOfItem + 1);
                }
            }

            return result.ToArray();
        }

        static void UpdateImages(string galleryDto, GalleryDto gal)
        {
            var imagesIndex = galleryDto.IndexOf("images");
            // The slice runs from "images" through the first ']' after the key, bracket included.
            var endIndex = galleryDto.IndexOf("]", imagesIndex) + 1;
            var imagesString = galleryDto.Substring(imagesIndex, endIndex - imagesIndex);
            // The image parser receives text that starts at the key name, not at '[', and ends
            // with the list's closing bracket.
            gal.images = ImageGalleryDtoParser.Parse(imagesString);
            galleryDto = galleryDto.Substring(endIndex);
        }
    }

}
