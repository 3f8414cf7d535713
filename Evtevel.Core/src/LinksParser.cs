/*
 * Reads link objects out of JSON text by hand into Link models, numbering them in the order they
 * are found.
 */
using System;
using System.Collections.Generic;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Models;

namespace Evtevel.Core
{
	public class LinksParser
	{
		public LinksParser()
		{

		}

		public static List<Link> Parse(string jsonString)
		{
			var result = new List<Link>();

			// remove the open brace
			if (jsonString != null)
			{
				int firstPosition = jsonString.IndexOf("{");

				if (firstPosition == -1)
				{
					jsonString = null;
				}
				else
				{
					jsonString = jsonString.Substring(firstPosition + 1);
				}
			}

			int i = 0;

			// A remaining text of exactly "[]" ends the loop without adding a link.
			while (!string.IsNullOrEmpty(jsonString) && jsonString != "[]")
			{
				i++;

				var linkBar = new Link();
				// Order is the 1-based pass count, so the second link read gets 2.
				linkBar.Order = i;
				linkBar.Url = ParserHelper.GetPropertyValue(jsonString, "Url", ",");
				linkBar.DisplayText = ParserHelper.GetPropertyValue(jsonString, "DisplayText", ",");
				// AlternateUrl is passed "}" as its end marker rather than ",", and its value
				// fills ExternalUrl.
				linkBar.ExternalUrl = ParserHelper.GetPropertyValue(jsonString, "AlternateUrl", "}");

				int currentPosition = jsonString.IndexOf("{");
				if (currentPosition == -1)
				{
					jsonString = null;
				}
				else
				{
					jsonString = jsonString.Substring(currentPosition + 1);
				}	
				
				result.Add(linkBar);
			}			

			return result;
		}
	}
}
