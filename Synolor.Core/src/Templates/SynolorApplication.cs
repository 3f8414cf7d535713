/*
 * Root model of an application: its grid views, mobile layout, header, sidebar, reading pane and
 * general settings. It is built either from loaded AppAttributes or from grid templates, in which
 * case every other part gets freshly created default attributes. IsInit is set only when a
 * constructor finishes building all parts, so callers can tell a complete application from one
 * left partly empty.
 */
using System.Collections.Generic;
using System.Linq;
using Synolor.Core.Attributes;
using Synolor.Core.Models;

namespace Synolor.Core.Templates
{
    public class SynolorApplication
    {
        public SynolorApplication()
        {

        }

        public SynolorApplication(AppAttributes attributes)
        {
            // Any missing required part leaves every property null and IsInit false;
            // SidebarAttributes is not among the checked parts and may be null.
            if (attributes == null ||
                attributes.GridView == null ||
                attributes.HeaderAttributes == null ||
                attributes.ReadingPaneData == null ||
                attributes.GeneralAttrs == null ||
                attributes.MobileLayoutData == null)
                return;

            MainViews = new List<GridTemplate>();
            foreach(var grid in attributes.GridView)
            {
                var gridTemplate = new GridTemplate();
                
                // The first grid whose Init fails stops construction, leaving MainViews holding
                // the grids before it, the other parts null and IsInit false.
                if(!gridTemplate.Init(grid))
                    return;

                MainViews.Add(gridTemplate);
            }

            // Only the first mobile layout entry is used; an empty list passes null, which gives a
            // MobileLayout with all properties null.
            MobileLayout = new MobileLayout(attributes.MobileLayoutData.FirstOrDefault());
            Header = new Header(attributes.HeaderAttributes);
            SideBar = new SideBar(attributes.SidebarAttributes);
            ReadingPane = new ReadingPane(attributes.ReadingPaneData);
            General = new General(attributes.GeneralAttrs);
			IsInit = true;
        }

        public SynolorApplication(GridTemplate gridTemplate)
        {
            General = new General(new GeneralAttributes());

            MainViews = new List<GridTemplate>{gridTemplate};
            MobileLayout = new MobileLayout(new MobileLayoutData());
            Header = new Header(new HeaderAttributes());
            SideBar = new SideBar(new SideBarAttributes());
            ReadingPane = new ReadingPane(new ReadingPaneData());
            IsInit = true;
        }
        
        public SynolorApplication(List<GridTemplate> gridTemplates)
        {
            General = new General(new GeneralAttributes());
            // The caller's list is stored as is, so later changes to it show up in MainViews.
            MainViews = gridTemplates;
            MobileLayout = new MobileLayout(new MobileLayoutData());
            Header = new Header(new HeaderAttributes());
            SideBar = new SideBar(new SideBarAttributes());
            ReadingPane = new ReadingPane(new ReadingPaneData());
            IsInit = true;
        }

		/// <summary>
		/// Shows "&lt;PackageName&gt; package" when general attributes exist, otherwise the default
		/// type name.
		/// </summary>
		public override string ToString ()
		{
			if(General!=null && General.GeneralAttrs!=null)
				return string.Format ("{0} package", General.GeneralAttrs.PackageName);
			return base.ToString ();
		}

        public General General { get; set; }
        public MobileLayout MobileLayout { get; set; }
        public List<GridTemplate> MainViews { get; private set; }
        public Header Header { get; private set; }
        public SideBar SideBar { get; private set; }
        public ReadingPane ReadingPane { get; private set; }
        public bool IsInit { get; private set; }
    }
}
