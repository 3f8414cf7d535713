/*
 * Keeps one row per ToolTipsTypes value in a SQLite file, recording whether that tip was clicked.
 * The constructor opens the connection, creates the table, loads every row into Repository keyed
 * by tip type and inserts a Clicked=false row for each enum value not yet stored. Insert, Update
 * and Delete lock on the connection, log and swallow exceptions, and do nothing when construction
 * failed. Callers change entries inside Repository and pass the same object to Update to persist
 * it.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.MvvmCross.Plugins.Sqlite;
using Evtevel.Plugin.Logger;

#endregion

namespace Evtevel.Core.Services
{
    public class ToolTipDataService : IToolTipDataService
    {
        private readonly static ILog Logger = LogManager.GetLogger("ToolTip.sql");
        private readonly ISQLiteConnection _connection;
        private DataService _dataService;
        /// <summary>
        /// In-memory copy of the table keyed by tip type; it is null when construction failed, so
        /// callers check it before indexing.
        /// </summary>
        public Dictionary<ToolTipsTypes, ToolTipDbEntry> Repository;
        private const string TOOLTIPDB = "ToolTip.sql";

        public ToolTipDataService(ISQLiteConnectionFactory factory)
        {
            try
            {
                // create the ToolTip db file AND instance variable
                _connection = factory.Create(TOOLTIPDB);

                // Locking on the connection serialises this setup with Insert, Update and Delete
                // on the same instance.
                lock (_connection)
                {
                    // create the data base structure
                    _connection.CreateTable<ToolTipDbEntry>();

                    // TipTypes is the primary key, so the table holds at most one row per type and
                    // ToDictionary never sees a duplicate key.
                    Repository = _connection.Table<ToolTipDbEntry>().ToDictionary(p => p.TipTypes);

                    // Example: with four stored rows and five enum names the counts differ, so the
                    // loop below inserts only the one missing type.
                    var c = Repository.Count;

                    //If the db does not have as many entries in the ToolTipsType enumeration, (the types of tooltips that can be shown)
                    //fill the missing db elements
                    if ((c == 0) || (c != Enum.GetNames(typeof(ToolTipsTypes)).Length))
                    {
                        // create an entry for every enumerated type
                        foreach (ToolTipsTypes tipType in Enum.GetValues(typeof(ToolTipsTypes)))
                        {
                            if (!Repository.ContainsKey(tipType))
                            {
                                // The entry goes into Repository before Insert so the dictionary
                                // and the stored row share one object; Insert takes the same lock
                                // again, which does not block because Monitor locks are re-entrant
                                // on one thread.
                                Repository[tipType] = new ToolTipDbEntry{Clicked = false,  TipTypes = tipType};  
                                Insert(Repository[tipType]);
                            }                          
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                //an error occurred
                _connection = null;
                // After any failure both fields are null: later Insert, Update and Delete are
                // skipped and Count returns 0.
                Repository = null;
                Logger.ErrorFormat("Failed to create {0} table, Error: {1}", TOOLTIPDB, ex);
            }
        }

        public void Insert(ToolTipDbEntry entry)
        {
            // A null connection means construction failed; the call is skipped without logging.
            if (_connection != null)
            {
                try
                {
                    lock (_connection)
                    {
                        _connection.Insert(entry);
                        Logger.InfoFormat("inserted an entry into {0}", TOOLTIPDB);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Failed to insert {0} table, Error: {1}", TOOLTIPDB, ex);
                }
            }
        }

        public void Update(ToolTipDbEntry entry)
        {
            if (_connection != null)
            {
                try
                {
                    lock (_connection)
                    {
                        _connection.Update(entry);
                        Logger.InfoFormat("updated an entry in {0}", TOOLTIPDB);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Failed to update {0} table, Error: {1}", TOOLTIPDB, ex);
                }
            }
        }

        public void Delete(ToolTipDbEntry entry)
        {
            if (_connection != null)
            {
                try
                {
                    lock (_connection)
                    {
                        _connection.Delete(entry);
                        Logger.InfoFormat("deleted an entry from {0}", TOOLTIPDB);
                    }
                }
                catch (Exception ex)
                {
                    Logger.ErrorFormat("Failed to delete {0} table, Error: {1}", TOOLTIPDB, ex);
                }
            }
        }

        public int Count
        {
            get
            {
                if (_connection != null)
                {
                    // Counts rows in the table on each call rather than using Repository.
                    return _connection.Table<ToolTipDbEntry>().Count();
                }

                return 0;
            }
        }
    }
}
