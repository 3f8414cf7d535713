using Android.Content;
using Android.Views;
using Android.Widget;
using Evtevel.Core.ViewModels;

namespace LorleTo.Controls
{
    /// <summary>
    /// The badge on a premium article's cell: a lock while the reader has no subscription and the
    /// paid-post mark once it is unlocked. Each state can be switched off with the constructor
    /// flags; a state that is off shows no picture. Whether the badge shows at all (Visibility) is
    /// left to the cell, which also hides it while the bookmark icon takes its place.
    /// </summary>
    public class PremiumIconItem : ImageView
    {
        private readonly bool _showLockIconWhenLocked;
        private readonly bool _showPaidPostOnUnlock;

        public PremiumIconItem(Context context, bool showLockIconWhenLocked, bool showPaidPostOnUnlock)
            : base(context)
        {
            _showLockIconWhenLocked = showLockIconWhenLocked;
            _showPaidPostOnUnlock = showPaidPostOnUnlock;
            SetScaleType(ScaleType.CenterInside);
            Unlock(true);
        }

        /// <summary>
        /// True while the article is locked (callers pass !article.Subscribed).
        /// </summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Shows the picture for the given lock state: locked (not subscribed) or unlocked.
        /// </summary>
        public void Unlock(bool isLocked)
        {
            IsLocked = isLocked;
            if (isLocked)
            {
                SetImageDrawable(_showLockIconWhenLocked ? Resources.GetDrawable(Resource.Drawable.vi_locked26) : null);
            }
            else
            {
                SetImageDrawable(_showPaidPostOnUnlock ? Resources.GetDrawable(Resource.Drawable.pi_unlocked) : null);
            }
        }

        /// <summary>
        /// Adds a badge to the top right corner of container and returns it. The badge is shown
        /// only when the article is premium and not bookmarked; otherwise it is added hidden, so
        /// the cell can still switch it on later. Returns null without a container or article.
        /// </summary>
        public static PremiumIconItem AddPremiumIconIfNeeded(ViewGroup container, ActiveArticle activeArticle, bool showPaidPostOnUnlock)
        {
            if (container == null || activeArticle == null)
            {
                return null;
            }
            var premiumIcon = new PremiumIconItem(container.Context, true, showPaidPostOnUnlock);
            container.AddView(premiumIcon, CreateTopRightLayoutParams(container));
            premiumIcon.Visibility = activeArticle.TheItem.IsPremium && !activeArticle.IsBookmarkedArticle ? ViewStates.Visible : ViewStates.Gone;
            premiumIcon.Unlock(!activeArticle.Subscribed);
            return premiumIcon;
        }

        /// <summary>
        /// Binds a recycled row: the badge is created and added to container the first time, then
        /// shown for premium articles only, in the article's lock state.
        /// </summary>
        public static void BindPremiumIcon(FrameLayout container, ActiveArticle activeArticle, ref PremiumIconItem premiumIcon, bool showPaidPostOnUnlock)
        {
            if (container == null)
            {
                return;
            }
            if (premiumIcon == null)
            {
                premiumIcon = new PremiumIconItem(container.Context, true, showPaidPostOnUnlock);
                container.AddView(premiumIcon, CreateTopRightLayoutParams(container));
            }
            if (activeArticle == null || !activeArticle.TheItem.IsPremium)
            {
                premiumIcon.Visibility = ViewStates.Gone;
                return;
            }
            premiumIcon.Visibility = ViewStates.Visible;
            premiumIcon.Unlock(!activeArticle.Subscribed);
        }

        private static ViewGroup.LayoutParams CreateTopRightLayoutParams(ViewGroup container)
        {
            const int wrap = ViewGroup.LayoutParams.WrapContent;
            if (container is RelativeLayout)
            {
                var relativeParams = new RelativeLayout.LayoutParams(wrap, wrap);
                relativeParams.AddRule(LayoutRules.AlignParentRight);
                relativeParams.AddRule(LayoutRules.AlignParentTop);
                return relativeParams;
            }
            if (container is LinearLayout)
            {
                return new LinearLayout.LayoutParams(wrap, wrap) { Gravity = GravityFlags.Right };
            }
            return new FrameLayout.LayoutParams(wrap, wrap, GravityFlags.Right | GravityFlags.Top);
        }
    }
}
