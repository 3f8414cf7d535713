// Stand-in for MvvmCross 3 (Cirrious.MvvmCross.Plugins.Sqlite): connection factory and connection handing on to sqlite-net-pcl.
// The [PrimaryKey]/[AutoIncrement]/[Ignore] attributes are deliberately not declared here: entity projects
// alias sqlite-net's own types (sqlite-net checks the exact attribute types).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using SQLite;

namespace Cirrious.MvvmCross.Plugins.Sqlite
{
    public interface ISQLiteConnection : IDisposable
    {
        string DatabasePath { get; }
        int CreateTable<T>();
        int DropTable<T>();
        TableQuery<T> Table<T>() where T : new();
        int Execute(string query, params object[] args);
        T ExecuteScalar<T>(string query, params object[] args);
        List<T> Query<T>(string query, params object[] args) where T : new();
        int Insert(object obj);
        int InsertOrReplace(object obj);
        int InsertAll(IEnumerable objects, bool runInTransaction = true);
        int Update(object obj);
        int Delete(object objectToDelete);
        int Delete<T>(object primaryKey);
        int DeleteAll<T>();
        T Get<T>(object pk) where T : new();
        T Find<T>(object pk) where T : new();
        void RunInTransaction(Action action);
        void Close();
    }

    public interface ISQLiteConnectionFactory
    {
        ISQLiteConnection Create(string address);
    }

    /// <summary>
    /// One sqlite-net connection (full mutex, so it may be shared between threads; callers also lock on it).
    /// </summary>
    public class MvxSQLiteConnection : ISQLiteConnection
    {
        private readonly SQLiteConnection _connection;

        public MvxSQLiteConnection(string databasePath)
        {
            _connection = new SQLiteConnection(databasePath,
                SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex, true);
        }

        public SQLiteConnection Connection
        {
            get { return _connection; }
        }

        public string DatabasePath
        {
            get { return _connection.DatabasePath; }
        }

        public int CreateTable<T>()
        {
            // sqlite-net-pcl returns a CreateTableResult here, so the int is that enum's value
            // (Created or Migrated), not a count of executed statements.
            return (int)_connection.CreateTable(typeof(T));
        }

        public int DropTable<T>()
        {
            return _connection.DropTable(_connection.GetMapping(typeof(T)));
        }

        public TableQuery<T> Table<T>() where T : new()
        {
            return _connection.Table<T>();
        }

        public int Execute(string query, params object[] args)
        {
            return _connection.Execute(query, args);
        }

        public T ExecuteScalar<T>(string query, params object[] args)
        {
            return _connection.ExecuteScalar<T>(query, args);
        }

        public List<T> Query<T>(string query, params object[] args) where T : new()
        {
            return _connection.Query<T>(query, args);
        }

        public int Insert(object obj)
        {
            return _connection.Insert(obj);
        }

        public int InsertOrReplace(object obj)
        {
            return _connection.InsertOrReplace(obj);
        }

        public int InsertAll(IEnumerable objects, bool runInTransaction = true)
        {
            return _connection.InsertAll(objects, runInTransaction);
        }

        public int Update(object obj)
        {
            return _connection.Update(obj);
        }

        public int Delete(object objectToDelete)
        {
            return _connection.Delete(objectToDelete);
        }

        public int Delete<T>(object primaryKey)
        {
            return _connection.Delete(primaryKey, _connection.GetMapping(typeof(T)));
        }

        public int DeleteAll<T>()
        {
            return _connection.DeleteAll(_connection.GetMapping(typeof(T)));
        }

        public T Get<T>(object pk) where T : new()
        {
            return _connection.Get<T>(pk);
        }

        public T Find<T>(object pk) where T : new()
        {
            return _connection.Find<T>(pk);
        }

        public void RunInTransaction(Action action)
        {
            _connection.RunInTransaction(action);
        }

        public void Close()
        {
            _connection.Close();
        }

        public void Dispose()
        {
            _connection.Dispose();
        }
    }

    /// <summary>
    /// Creates connections to database files under BaseFolder (a rooted address is used as is).
    /// </summary>
    public class MvxSQLiteConnectionFactory : ISQLiteConnectionFactory
    {
        private static string _defaultBaseFolder;

        public MvxSQLiteConnectionFactory()
            : this(null)
        {
        }

        public MvxSQLiteConnectionFactory(string baseFolder)
        {
            BaseFolder = baseFolder;
        }

        /// <summary>
        /// Where factories without a folder of their own put databases (default: MvxDataFolder.Root).
        /// </summary>
        public static string DefaultBaseFolder
        {
            get
            {
                return _defaultBaseFolder ?? Cirrious.CrossCore.Platform.MvxDataFolder.Root;
            }
            set { _defaultBaseFolder = value; }
        }

        public string BaseFolder { get; set; }

        public ISQLiteConnection Create(string address)
        {
            var path = Path.IsPathRooted(address) ? address : Path.Combine(BaseFolder ?? DefaultBaseFolder, address);
            var folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }

            return new MvxSQLiteConnection(path);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            MvxPluginLoaderHelper.EnsurePlatformThenDefault<PluginLoader, ISQLiteConnectionFactory>(() => new MvxSQLiteConnectionFactory());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Sqlite.Droid
{
    /// <summary>
    /// The Android factory: databases in the app's personal folder (here: MvxSQLiteConnectionFactory.DefaultBaseFolder).
    /// </summary>
    public class MvxDroidSQLiteConnectionFactory : MvxSQLiteConnectionFactory
    {
    }

    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            if (!Mvx.CanResolve<ISQLiteConnectionFactory>())
            {
                Mvx.RegisterSingleton<ISQLiteConnectionFactory>(new MvxDroidSQLiteConnectionFactory());
            }
        }
    }
}
