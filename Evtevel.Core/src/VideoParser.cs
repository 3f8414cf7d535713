/*
 * Turns one gallery's videos array text into Video objects by scanning the text by hand.
 * VideoGalleryDtoParser passes in the slice from the "videos" key through the first "]".
 */
using System;
using System.Collections.Generic;
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    public class VideoParser
    {
        public VideoParser()
        {
            
        }
        
        /// <summary>
        /// Null or empty input gives an empty array. For text like videos":[{a},{b}], the first
        /// pass reads a's keys, and the cut after the first "}" leaves ,{b}], which still has a
        /// "{". The second pass reads b, and the remaining "]" has no "{", so two videos result.
        /// </summary>
        public static Video[] Parse(string jsonString)
        {
            List<Video> result = new List<Video>();
            
            while (!string.IsNullOrEmpty(jsonString))
            {
                var video = new Video();
                video.title = ParserHelper.GetPropertyValue(jsonString, "title", ",");
				video.credit = ParserHelper.GetPropertyValue(jsonString, "credit", ",");
				video.desciption = ParserHelper.GetPropertyValue(jsonString, "desciption", ",");				
				video.thumbnail = ParserHelper.GetPropertyValue(jsonString, "thumbnail", ",");
				video.videoUrl = ParserHelper.GetPropertyValue(jsonString, "videoUrl", ",");
				video.width = ParserHelper.GetPropertyValueAsInt(jsonString, "width");
				video.height = ParserHelper.GetPropertyValueAsInt(jsonString, "height");
                // DateTime.Parse throws on text it cannot read, so one bad date ends the whole
                // call.
                video.pubDate = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "pubDate", ","));
                video.updateDate = DateTime.Parse(ParserHelper.GetPropertyValue(jsonString, "updateDate", ","));
				
                result.Add(video);
                
                // This advances on "}" and not on "{", unlike the gallery parsers. Text left after
                // the last "}" runs one more pass only if it still holds a "{".
                int currentPosition = jsonString.IndexOf("}");
                if (currentPosition == -1)
                {
                    jsonString = null;
                }
                else
                {
                    jsonString = jsonString.Substring(currentPosition + 1);
                    if (jsonString.IndexOf("{") == -1)
                    {
                        jsonString = null;
                    }
                }
            }
            
            return result.ToArray();
        }
    }
}
