using System;
using Evtevel.Core.Dtos;
using System.Collections.Generic;

namespace Evtevel.Core
{
    public class VideoGalleryDtoParser
    {
        public VideoGalleryDtoParser ()
        {
        }
        
        /// <summary>
        /// Scans the text by hand rather than with a JSON library. Each pass reads the first
        /// matching keys from the current text and then skips past the next "{" after its videos
        /// list, so one gallery is added per gallery object. An empty or null input gives an empty array.
        /// </summary>
        public static VideoGalleryDto[] Parse(string jsonString)
        {
            var list = new List<VideoGalleryDto>();

            if (string.IsNullOrEmpty(jsonString))
            {
                return list.ToArray();
            }
            
            while (!string.IsNullOrEmpty(jsonString))
            {
                VideoGalleryDto galleryDto = new VideoGalleryDto();
                galleryDto.title = ParserHelper.GetPropertyValue(jsonString, "title", ",");
                galleryDto.credit = ParserHelper.GetPropertyValue(jsonString, "credit", ",");
                galleryDto.icon = ParserHelper.GetPropertyValue(jsonString, "icon", ",");
                // DateTime.Parse throws when the date value is missing or is not a date, and the
                // whole parse fails with it.
                galleryDto.date = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "date", ","));
                galleryDto.update = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "update", ","));
                UpdateVideos(jsonString, galleryDto);
              
                list.Add(galleryDto);
                
                // The cursor moves to the next brace after the videos list, so the video entries
                // do not start new passes.
                int currentPosition = jsonString.IndexOf("{", jsonString.IndexOf("]", jsonString.IndexOf("videos")));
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
        
        /// <summary>
        /// Takes the text from "videos" up to the first "]" and parses it as the video list. If
        /// either marker is missing, the Substring call throws.
        /// </summary>
        static void UpdateVideos(string jsonString, VideoGalleryDto videoGalleryDto)
        {        
            int tagPosition = jsonString.IndexOf("videos");
            int lastPosition = jsonString.IndexOf("]") + 1;

            string videoArrayString = jsonString.Substring(tagPosition, (lastPosition - tagPosition));

            videoGalleryDto.videos = VideoParser.Parse(videoArrayString);

            // This only reassigns the local copy of the string, so the caller's text does not
            // advance.
            jsonString = jsonString.Substring(lastPosition + 1);
        }
    }
}
