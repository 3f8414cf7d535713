using System.Collections.Generic;
using Cirrious.MvvmCross.Plugins.Messenger;
using Evtevel.Core.Dtos;
using Evtevel.Core.Models;

namespace Evtevel.Core.Messages
{
    /// <summary>
    /// The connectivity changed.
    /// </summary>
    public class ConnectivityMessage : MvxMessage
    {
        public ConnectivityMessage(object sender, bool isConnected)
            : base(sender)
        {
            IsConnected = isConnected;
        }

        public bool IsConnected { get; private set; }
    }

    /// <summary>
    /// New channels (and their sections) arrived from the channels management.
    /// </summary>
    public class ChannelsManagementMessage : MvxMessage
    {
        public ChannelsManagementMessage(object sender, IEnumerable<Channel> channelsData, List<SubSection> channelsSections)
            : base(sender)
        {
            ChannelsData = channelsData;
            ChannelsSections = channelsSections;
        }

        public IEnumerable<Channel> ChannelsData { get; private set; }

        public List<SubSection> ChannelsSections { get; private set; }
    }

    /// <summary>
    /// The listed channels have new content.
    /// </summary>
    public class ChannelsStatusManagementMessage : MvxMessage
    {
        public ChannelsStatusManagementMessage(object sender, IEnumerable<int> channelsChanged)
            : base(sender)
        {
            ChannelsChanged = channelsChanged;
        }

        public IEnumerable<int> ChannelsChanged { get; private set; }
    }

    /// <summary>
    /// New breaking news arrived.
    /// </summary>
    public class BreakingNewsManagementMessage : MvxMessage
    {
        public BreakingNewsManagementMessage(object sender, BreakingNewsDto breakingNewsDto)
            : base(sender)
        {
            BreakingNewsDto = breakingNewsDto;
        }

        public BreakingNewsDto BreakingNewsDto { get; private set; }
    }

    /// <summary>
    /// New marketplace items arrived.
    /// </summary>
    public class MarketPlaceManagementMessage : MvxMessage
    {
        public MarketPlaceManagementMessage(object sender, IEnumerable<MarketplaceItem> marketplaceData)
            : base(sender)
        {
            MarketplaceData = marketplaceData;
        }

        public IEnumerable<MarketplaceItem> MarketplaceData { get; private set; }
    }

    /// <summary>
    /// The chosen widgets changed.
    /// </summary>
    public class WidgetManagementMessage : MvxMessage
    {
        public WidgetManagementMessage(object sender, List<Widget> widgets)
            : base(sender)
        {
            Widgets = widgets;
        }

        public List<Widget> Widgets { get; private set; }
    }

    /// <summary>
    /// The photo and video galleries were loaded.
    /// </summary>
    public class GalleriesManagementMessage : MvxMessage
    {
        public GalleriesManagementMessage(object sender, IEnumerable<Gallery> galleries, IEnumerable<VideoGallery> videoGalleries)
            : base(sender)
        {
            Galleries = galleries;
            VideoGalleries = videoGalleries;
        }

        public IEnumerable<Gallery> Galleries { get; private set; }

        public IEnumerable<VideoGallery> VideoGalleries { get; private set; }
    }

    /// <summary>
    /// The ads configuration changed.
    /// </summary>
    public class AdsManagementMessage : MvxMessage
    {
        public AdsManagementMessage(object sender)
            : base(sender)
        {
        }
    }

    /// <summary>
    /// The Synolor attributes (templates, styles) changed.
    /// </summary>
    public class SynolorManagementMessage : MvxMessage
    {
        public SynolorManagementMessage(object sender)
            : base(sender)
        {
        }
    }

    /// <summary>
    /// The "get my apps" information (settings links) was loaded.
    /// </summary>
    public class GetMyAppsManagementMessage : MvxMessage
    {
        public GetMyAppsManagementMessage(object sender)
            : base(sender)
        {
        }
    }

    /// <summary>
    /// New account information arrived from the server.
    /// </summary>
    public class AccountInfoManagementMessage : MvxMessage
    {
        public AccountInfoManagementMessage(object sender)
            : base(sender)
        {
        }
    }
}
