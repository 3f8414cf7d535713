/*
 * Event data for ad events: every event carries the AdRequest it concerns, and failure events add
 * a category code and a reason text.
 */
using System;

namespace Evtevel.Plugins.Ads.Models
{

    public class AdsEventArgs : EventArgs
    {
        public AdsEventArgs(AdRequest adRequest)
        {
            AdRequest = adRequest;
        }


        public AdRequest AdRequest { get; set; }
    }

    public enum RecieveAdFailedCode
    {
        InternalError = 0,
        InvalidRequest = 1,
        NetworkError = 2,
        NoFill = 3,
        Timeout = 4,
    }

    public class AdFailedEventArgs : AdsEventArgs
    {
        /// <summary>
        /// Readonly, so the category and reason are fixed once the failure event is built.
        /// </summary>
        public readonly RecieveAdFailedCode ErrorCategoryCode;
        public readonly string ErrorReason;

        public AdFailedEventArgs(AdRequest adRequest, RecieveAdFailedCode errorCategoryCode, string errorReason)
            : base(adRequest)
        {
            ErrorCategoryCode = errorCategoryCode;
            ErrorReason = errorReason;
        }
    }

}
