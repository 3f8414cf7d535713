/*
 * Adapts a Widget template item to the menu section interface. The base class supplies the item
 * and its click command, which logs WidgetClicked, and Init aliases that command as the section
 * click. Menu colors come from an owner callback on each read. A separate comparer treats widgets
 * with equal titles as the same.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Cirrious.MvvmCross.ViewModels;
using Evtevel.Core.Events;
using Evtevel.Core.Infratsructure;
using Evtevel.Core.Models;

namespace Evtevel.Core.ViewModels
{
    [DebuggerDisplay("Widget: {TheItem.Name}")]
    public class ActiveWidget : ActiveTemplateItem<Widget>, ISectionItem
    {
        private readonly Func<ActiveWidget, MenuAttributes, string> _getMenuAttributValue;

        public ActiveWidget(Widget a, Action<Widget> realActionOnClick, 
            Func<ActiveWidget, MenuAttributes, string> getMenuAttributValue)
            : base(a, realActionOnClick, EventNames.WidgetClicked)
        {
            _getMenuAttributValue = getMenuAttributValue;
            Init();
        }

        /// <summary>
        /// Same as the first constructor, except that it forwards canExecuteClick to the base class
        /// along with the click action.
        /// </summary>
        public ActiveWidget(Widget a, Action<Widget> realActionOnClick, Func<bool> canExecuteClick, Func<ActiveWidget, MenuAttributes, string> getMenuAttributValue)
            : base(a, realActionOnClick,canExecuteClick, EventNames.WidgetClicked)
        {
            _getMenuAttributValue = getMenuAttributValue;
            Init();
        }
        public IMvxCommand SectionClickCommand { get; set; }


        private string _menuItemBackgroundColor;
        public string MenuItemBackgroundColor
        {
            get { return _getMenuAttributValue.Invoke(this, MenuAttributes.BackgroundColor); }
            set
            {
                if (value != _menuItemBackgroundColor)
                {
                    _menuItemBackgroundColor = value;
                    RaisePropertyChanged(()=>MenuItemBackgroundColor);
                }

            }
        }
        
        private string _menuItemTextColor;
        public string MenuItemTextColor
        {
            get { return _getMenuAttributValue.Invoke(this, MenuAttributes.TextColor); }
            set
            {
                if (value != _menuItemTextColor)
                {
                    _menuItemTextColor = value;
                    RaisePropertyChanged(() => MenuItemTextColor);
                }
            }
        }
        public MenuItemState State { get; set; }
        public int Id { get { return TheItem.Id; } }
        /// <summary>
        /// Falls back to an empty string when there is no item, unlike Id, which reads TheItem
        /// directly.
        /// </summary>
        public string Name { get { return TheItem != null ? TheItem.Title : string.Empty; } }

        /// <summary>
        /// Runs after the base constructor, so SectionClickCommand takes whatever ClickCommand
        /// holds at that point; later reassignments of ClickCommand are not followed.
        /// </summary>
        private void Init()
        {
            SectionClickCommand = ClickCommand;
        }

    }

    internal class ActiveWidgetComparer : IEqualityComparer<ActiveWidget>
    {

        public ActiveWidgetComparer()
        {
        }

        /// <summary>
        /// Widgets match by Title alone, so two widgets with different ids but the same title count
        /// as duplicates. GetHashCode uses the same Title, and a null Title there throws.
        /// </summary>
        public bool Equals(ActiveWidget i, ActiveWidget j)
        {
            return i.TheItem.Title == j.TheItem.Title;
        }

        public int GetHashCode(ActiveWidget a)
        {
            return a.TheItem.Title.GetHashCode();
        }
    }


}
