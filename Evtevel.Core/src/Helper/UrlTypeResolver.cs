/*
 * Classifies a URL by checking whether its unescaped, lower-cased text contains the name of any
 * registered syndication provider. It returns a UrlSource holding the original, still-escaped URL,
 * the match type and the provider name.
 */
using System;
using Cirrious.CrossCore;
using Evtevel.Core.Models;
using Evtevel.Core.Services;

namespace Evtevel.Core.Helper
{
    public class UrlSource
    {
        public string Url;
        public UrlSourceTypes SourceType;
        public string SourceName;

        public UrlSource(string url, UrlSourceTypes sourceType, string sourceName)
        {
            Url = url;
            SourceType = sourceType;
            SourceName = sourceName;
        }
    }

    public class UrlTypeResolver
    {

        public UrlTypeResolver()
        {
            
        }

        public static UrlSource GetUrlSource(string url)
        {
			var syndicationService = Mvx.Resolve<ISyndicationService>();
			// Unescaping first lets percent-encoded provider names match. A null url throws here.
			var decodedUrl = Uri.UnescapeDataString(url);
			// The first matching unit in enumeration order wins. Matching is a plain substring
			// test, so a provider name anywhere in the URL counts, including in the query. No
			// match yields None with an empty name.
			foreach (var unit in syndicationService.SyndicationUnits)
            {
                if (decodedUrl.ToLower().Contains(unit.Value.Provider.ToString().ToLower()))
                {
                    return new UrlSource(url, UrlSourceTypes.SyndicationProvider,
                        unit.Value.Provider.ToString());
                }
            }
            return new UrlSource(url, UrlSourceTypes.None, string.Empty);
        }      
    }
}
