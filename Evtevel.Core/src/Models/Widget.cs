/*
 * A widget template item, either empty or built from a WidgetDto. The constructor copies type,
 * title and the two links, and derives Id from the title.
 */
using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Synolor.Core.Templates;
using Evtevel.Core.Dtos;

namespace Evtevel.Core.Models
{
    public class Widget : ITemplateItem
    {
        public Widget()
        {
        }

        public Widget(WidgetDto widgetDto)
        {
            Type = widgetDto.Type;
            Title = widgetDto.Title;
            // TabletLink comes from MCU and PhoneLink from OU.
            TabletLink = widgetDto.MCU;
            PhoneLink = widgetDto.OU;
            // Widgets with equal titles share an Id, and every untitled widget gets 666.
            Id = !string.IsNullOrEmpty(Title) ? Title.GetHashCode() : 666;
        }

        #region GetterSetters
        public int Id { get; set; }
        public string Type { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public string LocalIcon { get; set; }
        public string TabletLink { get; set; }
        public string PhoneLink { get; set; }
        public string JScommand { get; set; }

        public int Width { get; set; }
        public int Height { get; set; }
        public int CornerRadius { get; set; }
        public bool IsGeolocation { get; set; }

        public List<string> Tags
        {
            // Builds a new single-item list on every read.
            get { return new List<string> { "Widget" }; }
        }
        #endregion


    }
}
