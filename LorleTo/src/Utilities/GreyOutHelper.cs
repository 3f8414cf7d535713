using Cheesebaron.MvxPlugins.Settings.Interfaces;
using Cirrious.CrossCore;
using Evtevel.Core.Services;

namespace Evtevel.Core.Helpers
{
    /// <summary>
    /// Tells whether read articles are shown greyed out. The account info (server switch
    /// EnableGreyOutReadArticles) decides; before it is loaded the value it last stored in the
    /// settings is used.
    /// </summary>
    public static class GreyOutHelper
    {
        public static bool ShouldEnableGreyOut()
        {
            IAccountInfoService accountInfoService;
            if (Mvx.TryResolve(out accountInfoService) && accountInfoService != null && accountInfoService.AccountInfo != null)
            {
                return accountInfoService.EnableGreyOut;
            }

            ISettings settings;
            if (Mvx.TryResolve(out settings) && settings != null)
            {
                // AccountInfoService stores the switch as the text of a bool ("True"/"False").
                var stored = settings.GetValue(AccountInfoService.ENABLE_GREY_OUT_ON_READ_ARTICLES, string.Empty);
                bool enabled;
                return bool.TryParse(stored, out enabled) && enabled;
            }

            return false;
        }
    }
}
