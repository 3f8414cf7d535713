/*
 * Converts a ContentSyndicationDto into a SyndicationUnit, which SQLite stores by Id. The
 * conversion turns the DTO's string fields into enums and derives a priority from the provider.
 * CreateSyndicationUnitFromDto copies scalar fields directly and parses platform, device,
 * orientation, place and implementation method ignoring case. It maps the placement text through
 * GetSyndicationTargetViews and tries to match the provider name. Any exception during the
 * conversion is logged and turned into a null result, so callers must handle null.
 */
using Evtevel.Ads.Core.WebProtocol;
using Evtevel.Plugin.Logger;
using Cirrious.MvvmCross.Plugins.Sqlite;
using System;
using System.Runtime.Serialization;

namespace Evtevel.Core.Models
{
	[DataContract]
	public class SyndicationUnit
	{
		private static readonly ILog Logger = LogManager.GetLogger("SyndicationDTO");

		public SyndicationUnit()
		{

		}

		[PrimaryKey]
		public int Id {  get; set; }
		public int AppId {  get; set; }
		public SyndicationDevicesOs Platform {  get; set; }
		public SyndicationDevices Device {  get; set; }
		public SyndicationScreenOrientation Orientation {  get; set; }
		public string Title {  get; set; }
		public string Description {  get; set; } 
		public SyndicationTargetViews TargetView {  get; set; }
		public SyndicationTargetPlaces TargetPlaceInsideView {  get; set; }
		public string PublisherId {  get; set; }										
		public string UiId {  get; set; }						
		public string ApiKey {  get; set; }					
		public string Tag {  get; set; }						
		public bool IsEnabled {  get; set; }
		public int Priority {  get; set; }						
		public DateTime DateCreated {  get; set; } 
		public int Width { get; set; }
		public int Height { get; set; }
		public SyndicationProviders Provider { get; set; }
		public SyndicationImplementationMethod ImplementationMethod {  get; set; }

		public static SyndicationUnit CreateSyndicationUnitFromDto(ContentSyndicationDto contentSyndicationDto)
		{	
			try
			{
				var syndicationUnit = new SyndicationUnit ();
				syndicationUnit.Id = contentSyndicationDto.Id;
				syndicationUnit.AppId = contentSyndicationDto.AppId;
				// Enum.Parse with ignoreCase true accepts any casing of a member name, but it
				// throws on null or unknown text, and the catch below turns that into a null
				// return.
				syndicationUnit.Platform = (SyndicationDevicesOs) Enum.Parse(typeof(SyndicationDevicesOs), contentSyndicationDto.Platform, true);
				syndicationUnit.Device = (SyndicationDevices)Enum.Parse(typeof(SyndicationDevices), contentSyndicationDto.Device, true);
				syndicationUnit.Orientation = (SyndicationScreenOrientation)Enum.Parse(typeof(SyndicationScreenOrientation), contentSyndicationDto.Orientation, true);
				syndicationUnit.Title = contentSyndicationDto.Title;
				syndicationUnit.Description = contentSyndicationDto.Description;
				syndicationUnit.TargetView = GetSyndicationTargetViews (contentSyndicationDto.Placement);
				syndicationUnit.TargetPlaceInsideView = (SyndicationTargetPlaces) Enum.Parse(typeof(SyndicationTargetPlaces), contentSyndicationDto.Place, true);
				syndicationUnit.PublisherId = contentSyndicationDto.PublisherId;
				syndicationUnit.UiId  = contentSyndicationDto.UiId;
				syndicationUnit.ApiKey = contentSyndicationDto.ApiKey;
				syndicationUnit.Tag = contentSyndicationDto.Tag;
				syndicationUnit.IsEnabled = contentSyndicationDto.IsEnabled;
				syndicationUnit.DateCreated = contentSyndicationDto.DateCreated;
				syndicationUnit.Width = contentSyndicationDto.Width;
				syndicationUnit.Height = contentSyndicationDto.Height;

				// TryParse overwrites this starting value whether it succeeds or fails.
				SyndicationProviders provider = SyndicationProviders.Taboola;

				// Unlike the other enum fields, this parse is case-sensitive and does not throw.
				// An unknown or null provider name becomes Undefined and is logged, so the rest of
				// the conversion still proceeds.
				if (!Enum.TryParse(contentSyndicationDto.Provider, out provider)) 
				{
					syndicationUnit.Provider = SyndicationProviders.Undefined;
					Logger.Error ("Cannot determine the following syndication type :" + contentSyndicationDto.Provider);
				} 
				else 
				{
					syndicationUnit.Provider = provider;
				}

				syndicationUnit.ImplementationMethod = (SyndicationImplementationMethod) Enum.Parse(typeof(SyndicationImplementationMethod), contentSyndicationDto.ImplementationMethod, true);
			
				// AOL, Wochit and VigiLinks units get priority 1; every other provider, including
				// Undefined, gets 0.
				if (syndicationUnit.Provider == SyndicationProviders.AOL || syndicationUnit.Provider == SyndicationProviders.Wochit || syndicationUnit.Provider == SyndicationProviders.VigiLinks) 
				{
					syndicationUnit.Priority = 1;
				} 
				else 
				{
					syndicationUnit.Priority = 0;
				}

				return syndicationUnit;
			}
			catch(Exception ex) 
			{
				Logger.Error ("Something went wrong in Sydication DTO conversion process:", ex);
				return null;
			}
		}

		private static SyndicationTargetViews GetSyndicationTargetViews (string targetView)
		{
			// Only the exact, case-sensitive text "Reading Pane" maps to ReadingPane. Anything
			// else, for example "reading pane", becomes MainCanvas. A null placement throws here
			// and ends in the caller's null return.
			if (targetView.Equals("Reading Pane")) 
			{
				return SyndicationTargetViews.ReadingPane;
			}

			return SyndicationTargetViews.MainCanvas;
		}
	}

}
