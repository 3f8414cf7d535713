/*
 * Adapts a Banner as a clickable template item. Both constructors pass the banner, the click
 * handler and, when given, a can-execute check to the base class, together with the banner-clicked
 * event name.
 */
using System;
using Evtevel.Core.Events;
using Evtevel.Core.Models;
using Evtevel.Core.Services;

namespace Evtevel.Core.ViewModels
{
    public class ActiveBanner : ActiveTemplateItem<Banner>
    {
        public ActiveBanner(Banner a, Action<Banner> realActionOnClick)
            : base(a,realActionOnClick, EventNames.BannerClicked)
        {

        }
        public ActiveBanner(Banner a, Action<Banner> realActionOnClick, Func<bool>
            canExecuteClick) : base(a, realActionOnClick, canExecuteClick, EventNames.BannerClicked)
        {

        }
    }
}
