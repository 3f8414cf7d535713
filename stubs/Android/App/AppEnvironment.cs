// Stand-in for Mono.Android (the app's packaged files): no Android device or Java VM here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.App
{
    /// <summary>
    /// Where the app's packaged files live. The host sets these before the app starts:
    /// ResourceRoot (folder holding layout/, values/, drawable/...), ResourceType (the app's
    /// generated Resource class), AssetsFolder, DataFolder (files, caches, shared preferences)
    /// and ManifestPath (AndroidManifest.xml, for the package name, version and broadcast receivers).
    /// </summary>
    public static class AppEnvironment
    {
        static string resourceRoot;
        static Type resourceType;
        static string assetsFolder;
        static string dataFolder;
        static string manifestPath;
        static string packageName;
        static XDocument manifest;
        static bool manifestRead;

        /// <summary>Raised after any setting changes (caches listen to it).</summary>
        internal static event Action Changed;

        public static string ResourceRoot
        {
            get { return resourceRoot; }
            set { resourceRoot = value; OnChanged(); }
        }

        public static Type ResourceType
        {
            get { return resourceType; }
            set { resourceType = value; OnChanged(); }
        }

        public static string AssetsFolder
        {
            get { return assetsFolder; }
            set { assetsFolder = value; OnChanged(); }
        }

        /// <summary>The app's private data folder (default: a folder under the system temp folder).</summary>
        public static string DataFolder
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-standin-data", PackageName);
                }
                Directory.CreateDirectory(dataFolder);
                return dataFolder;
            }
            set { dataFolder = value; OnChanged(); }
        }

        public static string ManifestPath
        {
            get { return manifestPath; }
            set { manifestPath = value; manifestRead = false; OnChanged(); }
        }

        /// <summary>Resource folder qualifiers the simulated device matches (e.g. "sw600dp", "land", "large", "v19").</summary>
        public static readonly HashSet<string> ResourceQualifiers = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Package name: set here, else the manifest's, else "com.example.app".</summary>
        public static string PackageName
        {
            get
            {
                if (packageName != null)
                {
                    return packageName;
                }
                var root = Manifest == null ? null : Manifest.Root;
                var fromManifest = root == null ? null : (string)root.Attribute("package");
                return string.IsNullOrEmpty(fromManifest) ? "com.example.app" : fromManifest;
            }
            set { packageName = value; }
        }

        /// <summary>Points every setting at one app folder laid out like a Xamarin.Android project (Resources/, Assets/, AndroidManifest.xml or Properties/AndroidManifest.xml).</summary>
        public static void UseAppFolder(string folder, Type resourceDesignerType)
        {
            ResourceRoot = System.IO.Path.Combine(folder, "Resources");
            AssetsFolder = System.IO.Path.Combine(folder, "Assets");
            var manifestFile = System.IO.Path.Combine(folder, "AndroidManifest.xml");
            if (!File.Exists(manifestFile))
            {
                manifestFile = System.IO.Path.Combine(folder, "Properties", "AndroidManifest.xml");
            }
            ManifestPath = manifestFile;
            ResourceType = resourceDesignerType;
        }

        internal static XDocument Manifest
        {
            get
            {
                if (!manifestRead)
                {
                    manifestRead = true;
                    manifest = null;
                    if (manifestPath != null && File.Exists(manifestPath))
                    {
                        try
                        {
                            manifest = XDocument.Load(manifestPath);
                        }
                        catch (Exception e)
                        {
                            Android.Util.Log.Warn("AppEnvironment", "Cannot read manifest " + manifestPath + ": " + e.Message);
                        }
                    }
                }
                return manifest;
            }
        }

        internal static string ManifestAttribute(string name)
        {
            var root = Manifest == null ? null : Manifest.Root;
            if (root == null)
            {
                return null;
            }
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return (string)root.Attribute(android + name);
        }

        /// <summary>Class names of the manifest's components of a kind ("receiver", "activity") with an intent-filter for the action (and the data scheme, when given).</summary>
        public static IEnumerable<string> ManifestComponents(string kind, string action, string scheme = null)
        {
            var root = Manifest == null ? null : Manifest.Root;
            if (root == null || action == null)
            {
                return Enumerable.Empty<string>();
            }
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return root.Descendants(kind).Where(r => r.Elements("intent-filter").Any(f =>
                    f.Elements("action").Any(a => (string)a.Attribute(android + "name") == action)
                    && (scheme == null || f.Elements("data").Any(d => (string)d.Attribute(android + "scheme") == scheme))))
                .Select(r => (string)r.Attribute(android + "name")).ToList();
        }

        static void OnChanged()
        {
            var handler = Changed;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
