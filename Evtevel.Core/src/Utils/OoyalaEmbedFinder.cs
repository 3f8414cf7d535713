/*
 * Reads a video embed code and a provider code out of a URL by splitting it into segments and
 * picking them by length. The provider code normally comes from the account info, and a URL
 * segment is used only when that value is empty. If both are missing, DEFAULT_PCODE is used.
 */
using System;
using Evtevel.Core.Dtos;
using Evtevel.Core.Services;

namespace Evtevel.Core.Utils
{
    public class OoyalaEmbedFinder
    {
        #region Constants

        private const int EMBED_LENGTH = 32;
        private const int PCODE_LENGTH = 28;

        public const string DOMAIN = "http://www.ooyala.com";
        public const string DEFAULT_PCODE = "YOUR_OOYALA_PCODE";

        #endregion

        #region Constructors

        public OoyalaEmbedFinder(IAccountInfoService accountInfoService, string url)
        {
            Embed = string.Empty;
            Pcode = string.Empty;

            // With no service or no URL, both properties stay empty and the default provider code
            // is not applied.
            if (accountInfoService == null || string.IsNullOrEmpty(url))
            {
                return;
            }
            this.Pcode = accountInfoService.AccountInfo.OoyalaPcode;

            // Splitting on '/', '.', '=' and '&' isolates path parts and query values. The first
            // 32-character segment becomes Embed, and later segments of that length are ignored.
            var splits = url.ToString().Split(new char[] { '/', '.', '=', '&' });
            foreach (var split in splits)
            {
                if (split.Length == EMBED_LENGTH && Embed == string.Empty)
                {
                    Embed = split;
                }
                else if (split.Length == PCODE_LENGTH && Pcode == string.Empty)
                {
                    Pcode = split;
                }
            }

            if (this.Pcode.Equals(string.Empty))
            {
                this.Pcode = DEFAULT_PCODE;
            }
        }

        #endregion

        #region Properties

        public string Embed { get; set; }

        public string Pcode { get; set; }

        #endregion
    }
}
