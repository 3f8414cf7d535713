/*
 * Builds a BreakingNewsDto by pulling four named properties out of a raw JSON string through
 * ParserHelper, one lookup per field; the title lookup also passes a comma.
 */
using Evtevel.Core.Dtos;

namespace Evtevel.Core
{
	public class BreakingNewSDtoParser
	{
		public BreakingNewSDtoParser()
		{
		}

		public static BreakingNewsDto Parse (string jsonString) 
		{
			var result = new BreakingNewsDto()
			{
				CategoryId = ParserHelper.GetPropertyValueAsInt (jsonString, "CategoryId"),
				ShowInApp = ParserHelper.GetPropertyValueAsBool(jsonString, "ShowInApp"),
				ShowInMenu = ParserHelper.GetPropertyValueAsBool (jsonString, "ShowInMenu"),
				title = ParserHelper.GetPropertyValue (jsonString, "title", ",")
			};

			return result;
		}
	}
}
