/*
 * Scans image gallery JSON text by hand into an ImageGalleryDto array, adding one entry per pass.
 */
using System;
using Evtevel.Core.Dtos;
using System.Collections.Generic;

namespace Evtevel.Core
{
    public class ImageGalleryDtoParser
    {
        public ImageGalleryDtoParser ()
        {
        }
        
        public static ImageGalleryDto[] Parse(string jsonString)
        {
            var list = new List<ImageGalleryDto>();

            // Null or empty input gives an empty array rather than null.
            if (string.IsNullOrEmpty(jsonString))
            {
                return list.ToArray();
            }
            
            // If the text has no "{", IndexOf gives -1 and Substring(0) keeps the whole text, so
            // the loop still runs once from the start.
            jsonString = jsonString.Substring(jsonString.IndexOf("{") + 1);
            while (!string.IsNullOrEmpty(jsonString))
            {
                var galleryDto = new ImageGalleryDto();
                galleryDto.title = ParserHelper.GetPropertyValue(jsonString, "title", ",");
                galleryDto.copyright = ParserHelper.GetPropertyValue(jsonString, "copyright", ",");
                galleryDto.credit = ParserHelper.GetPropertyValue(jsonString, "credit", ",");
                galleryDto.desciption = ParserHelper.GetPropertyValue(jsonString, "desciption", ",");
                galleryDto.smallImage = ParserHelper.GetPropertyValue(jsonString, "smallImage", ",");
                galleryDto.bigImage = ParserHelper.GetPropertyValue(jsonString, "bigImage", ",");                
                list.Add(galleryDto);
                
                // Each pass reads the first matching keys in the current text, including the key
                // spelled "desciption", and then moves just past the next "{". Once no "{" is
                // left, the loop ends.
                int currentPosition = jsonString.IndexOf("{");
                if (currentPosition == -1)
                {
                    jsonString = null;
                }
                else
                {    
                    jsonString = jsonString.Substring(currentPosition + 1);
                }
            }

            return list.ToArray();
        }        
    }
}
