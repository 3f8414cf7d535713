/*
 * A pair of strings for SQLite storage in which Key is the primary key, so each key is stored
 * once.
 */
using Cirrious.MvvmCross.Plugins.Sqlite;
using System.Runtime.Serialization;

namespace Evtevel.Plugins.Ads.Models
{
     public class DataPointsPair
    {
        [PrimaryKey]
        public string Key
        {
            get;
            set;
        }

        [DataMember]
        public string Value
        {
            get;
            set;
        }
    }
}
