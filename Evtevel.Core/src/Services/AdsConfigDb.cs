/*
 * A SQLite table row holding a change time and two string columns, keyed by an integer that the
 * Sqlite plugin's attributes mark as the primary key, which the database fills in on insert.
 */
using System;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.Email;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.Plugins.Network.Reachability;
using Newtonsoft.Json.Linq;
using Evtevel;
using Evtevel.Ads.Core;
using Evtevel.Plugin;
using Evtevel.Plugin.Device;
using Evtevel.Plugin.Logger;
using Evtevel.Utils.RestClient;
using Synolor.Core.SynolorItems;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Core.Models;

namespace Evtevel.Core.Services
{
    public class AdsConfigDb
    {
        public AdsConfigDb() { }
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public DateTime TimeChanged { get; set; }
        public string AdUnits { get; set; }
        public string DataPoints { get; set; }
    }
}
