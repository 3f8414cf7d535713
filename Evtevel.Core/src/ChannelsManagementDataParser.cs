/*
 * Turns the channels management response text into DTOs by scanning strings rather than parsing
 * JSON. A fixed character offset past each key marks where a slice starts, and the first closing
 * bracket or brace after that point marks where it ends. Parse fills the unique id and then hands
 * separate slices to the channel data, all-channels, breaking news and section parsers. The two
 * list parsers share one loop: read each field from its first match in the remaining text, record
 * the item, drop everything up to and including the next '{', and repeat until no text is left.
 */
using System;
using System.Collections.Generic;
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
    public class GetChannelsManagementResponseDtoParser
    {
        public GetChannelsManagementResponseDtoParser()
        {

        }

        public static GetChannelsManagementResponseDto Parse(string jsonString)
        {
            GetChannelsManagementResponseDto result = new GetChannelsManagementResponseDto();
            result.UniqueId = ParserHelper.GetPropertyValueAsLong(jsonString, "uniqueId");

            UpdateData(jsonString, result);
            UpdateAllChannels(jsonString, result);
            UpdateBreakingNews(jsonString, result);
            UpdateSections(jsonString, result);

            return result;
        }

        static void UpdateData(string jsonString, GetChannelsManagementResponseDto result)
        {
            // The +7 skips the four letters of "data" and the three characters after them. The
            // slice then stops just before the first ']', and any leading '{' is trimmed off.
            var index = jsonString.IndexOf("data") + 7;
            var dataString = jsonString.Substring(index);
            var endOfDataIndex = dataString.IndexOf("]");
            // The trim is needed because ChannelsManagementDataParser cuts at the next '{'. A
            // leading brace would leave the first item in place, so it would be parsed twice.
            var channelsManagementWithData = dataString.Substring(0, endOfDataIndex).TrimStart('{');
            var data = ChannelsManagementDataParser.Parse(channelsManagementWithData);
            result.Data = data;
        }

        static void UpdateAllChannels(string jsonString, GetChannelsManagementResponseDto result)
        {
            // The +13 skips "allChannels" and the two characters after it. The slice runs up to
            // and including the first '}'.
            var index = jsonString.IndexOf("allChannels") + 13;
            var allChannels = jsonString.Substring(index);
            var endOfAllChanels = allChannels.IndexOf("}") + 1;
            var allChannelsString = allChannels.Substring(0, endOfAllChanels);
            var allChannelsData = AllChannelsDtoParser.Parse(allChannelsString);
            result.allChannels = allChannelsData;
        }

        static void UpdateBreakingNews(string jsonString, GetChannelsManagementResponseDto result)
        {
            // Without the key, the result gets an empty BreakingNewsDto rather than null.
            // Otherwise +14 skips the key and two more characters, and the whole rest of the text
            // goes to the breaking news parser with no end bound.
            var index = jsonString.IndexOf("breakingNews");

            if (index == -1)
            {
                result.breakingNews = new BreakingNewsDto();
                return;
            }

            index += 14;
            var breakingNews = jsonString.Substring(index);
            BreakingNewsDto breakingNewsData = BreakingNewSDtoParser.Parse(breakingNews);
            result.breakingNews = breakingNewsData;
        }

        static void UpdateSections(string jsonString, GetChannelsManagementResponseDto result)
        {
            // The +12 skips "sections" and the four characters after it, so the first section's
            // fields come before any '{'.
            var index = jsonString.IndexOf("sections") + 12;
            var sections = jsonString.Substring(index);
            var endIndex = sections.IndexOf("]}]") + 3; //one closing data brackets and 2 for room for main parent section.
            var sectionsWithData = sections.Substring(0, endIndex);
            List<SubSection> sectionData = SectionsParser.Parse(sectionsWithData);
            result.Sections = sectionData;
        }
    }

    public class ChannelsManagementDataParser
    {
        public ChannelsManagementDataParser()
        {

        }

        public static List<ChannelsManagementData> Parse(string jsonString)
        {
            var result = new List<ChannelsManagementData>();

            // Each pass takes every field from its first match in what remains, so the cuts decide
            // which item is read. Example: "id":1,…},{"id":2,…} reads id 1, cuts after the second
            // '{', reads id 2, then finds no '{' and stops with two items. A null or empty input
            // gives an empty list.
            while (!string.IsNullOrEmpty(jsonString))
            {
                var itemData = new ChannelsManagementData();

                itemData.ID = ParserHelper.GetPropertyValueAsInt(jsonString, "id");
                itemData.Title = ParserHelper.GetPropertyValue(jsonString, "title", ",");
                itemData.Descr = ParserHelper.GetPropertyValue(jsonString, "desc", ",");
                itemData.Bgcolor = ParserHelper.GetPropertyValue(jsonString, "bgcolor", ",");
                itemData.Imgurl = ParserHelper.GetPropertyValue(jsonString, "imgurl", ",");
                itemData.Breakingnews = ParserHelper.GetPropertyValueAsBool(jsonString, "breakingnews");
                itemData.WebLinkUrl = ParserHelper.GetPropertyValue(jsonString, "WebLinkUrl", ",");
                itemData.IsExternalBrowser = ParserHelper.GetPropertyValueAsBool(jsonString, "isExternalBrowser");
                itemData.Activatepaywall = ParserHelper.GetPropertyValueAsBool(jsonString, "activatepaywall");
                itemData.Type = ParserHelper.GetPropertyValue(jsonString, "Type", ",");
                itemData.CategoryId = ParserHelper.GetPropertyValueAsInt(jsonString, "CategoryId");

                // Every '{' starts the next pass, so the scan relies on items holding no nested
                // objects.
                int indexOfBegginingOfItem = jsonString.IndexOf("{");
                if (indexOfBegginingOfItem == -1)
                {
                    jsonString = null;
                }
                else
                {
                    jsonString = jsonString.Substring(indexOfBegginingOfItem + 1);
                }

                result.Add(itemData);
            }

            return result;
        }
    }

    public class AllChannelsDtoParser
    {
        public AllChannelsDtoParser()
        {

        }

        public static AllChannelsDto Parse(string jsonString)
        {
            // Every field is read from its first match in the single object slice passed in.
            // listID comes back as an array of strings.
            AllChannelsDto result = new AllChannelsDto
            {
                listID = ParserHelper.GetArrayOfStrings(jsonString, "listID"),
                name = ParserHelper.GetPropertyValue(jsonString, "name", ","),
                showInApp = ParserHelper.GetPropertyValue(jsonString, "showInApp", ",")
            };
            
            return result;
        }

    }

    public class SectionsParser
    {
        public SectionsParser()
        {

        }

        public static List<SubSection> Parse(string jsonString)
        {
            var result = new List<SubSection>();

            while (!string.IsNullOrEmpty(jsonString))
            {
                var itemData = new SubSection();

                itemData.SectionId = ParserHelper.GetPropertyValueAsInt(jsonString, "sectionId");
                itemData.SectionOrder = ParserHelper.GetPropertyValueAsInt(jsonString, "sectionOrder");
                itemData.SectionName = ParserHelper.GetPropertyValue(jsonString, "sectionName", ",");
                itemData.SectionParentId = ParserHelper.GetPropertyValueAsInt(jsonString, "sectionParentId");
                itemData.ChannelIds = ParserHelper.GetListOfInt(jsonString, "channelIds");

                // As in the channel data loop, the next '{' is taken as the start of the following
                // section.
                int indexOfBegginingOfItem = jsonString.IndexOf("{");
                if (indexOfBegginingOfItem == -1)
                {
                    jsonString = null;
                }
                else
                {
                    jsonString = jsonString.Substring(indexOfBegginingOfItem + 1);
                }

                result.Add(itemData);
            }

            return result;
        }
    }

}
