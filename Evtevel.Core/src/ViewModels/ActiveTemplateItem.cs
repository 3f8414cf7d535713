using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Models;
using Synolor.Core.Templates;

namespace Evtevel.Core.ViewModels
{
    /// <summary>
    /// The view-model wrapper of one template item (article, banner, gallery, widget, video):
    /// the item itself, and a click command that logs the item's event and hands the item to the
    /// click action. Its tags are the item's, so templates place it like the item.
    /// </summary>
    [DataContract]
    public abstract class ActiveTemplateItem<T> : MvxNotifyPropertyChanged, ITemplateItem, IContentItem
        where T : class, ITemplateItem
    {
        private T _theItem;
        private IMvxCommand _clickCommand;

        protected ActiveTemplateItem(T item, Action<T> realActionOnClick, EventNames eventName)
            : this(item, realActionOnClick, null, eventName)
        {
        }

        protected ActiveTemplateItem(T item, Action<T> realActionOnClick, Func<bool> canExecuteClick, EventNames eventName)
        {
            _theItem = item;
            EventName = eventName;
            Action execute = () =>
            {
                if (realActionOnClick != null)
                {
                    realActionOnClick(TheItem);
                }
            };
            _clickCommand = canExecuteClick == null
                ? new MvxTrackingCommand(eventName, this, null, execute)
                : new MvxTrackingCommand(eventName, this, null, execute, canExecuteClick);
        }

        public EventNames EventName { get; private set; }

        [DataMember]
        public T TheItem
        {
            get { return _theItem; }
            set
            {
                _theItem = value;
                RaisePropertyChanged(() => TheItem);
            }
        }

        public IMvxCommand ClickCommand
        {
            get { return _clickCommand; }
            set
            {
                _clickCommand = value;
                RaisePropertyChanged(() => ClickCommand);
            }
        }

        public List<string> Tags
        {
            get { return TheItem == null ? new List<string>() : TheItem.Tags; }
        }

        /// <summary>
        /// The id, channel and thumbnail of the item when it is a content item (article,
        /// gallery, video); null or 0 otherwise.
        /// </summary>
        public string Id
        {
            get { return ContentItem == null ? null : ContentItem.Id; }
        }

        public int ChannelId
        {
            get { return ContentItem == null ? 0 : ContentItem.ChannelId; }
        }

        public string Thumbnail
        {
            get { return ContentItem == null ? null : ContentItem.Thumbnail; }
        }

        private IContentItem ContentItem
        {
            get { return TheItem as IContentItem; }
        }
    }
}
