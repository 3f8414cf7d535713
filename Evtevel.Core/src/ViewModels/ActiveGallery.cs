/*
 * Wraps a Gallery for display, passing the click action and the GalleryClicked event name to the
 * ActiveTemplateItem base.
 */
using System;
using Synolor.Core.Attributes;
using Evtevel.Core.Events;
using Evtevel.Core.Models;
using Evtevel.Core.Services;

namespace Evtevel.Core.ViewModels
{
	public class ActiveGallery : ActiveTemplateItem<Gallery>
	{
		private IFactoryService _services;

		public ActiveGallery(IFactoryService services, Gallery a, Action<Gallery> realActionOnClick) : base(a, realActionOnClick, EventNames.GalleryClicked)
        {
			_services = services;
		}
        public ActiveGallery(Gallery a, Action<Gallery> realActionOnClick, Func<bool> canExecuteClick) : base(a, realActionOnClick, canExecuteClick, EventNames.GalleryClicked)
        {
        }

        /// <summary>
        /// Needs _services, which only the three-argument constructor with IFactoryService sets;
        /// instances made with the canExecuteClick constructor leave it null.
        /// </summary>
        public string GetSubjectForShare()
        {
            return _services.AppSettings.TitleName + " " + AttributesStrings.SHARE_PHOTO_TEXT;
        }

	}
}
