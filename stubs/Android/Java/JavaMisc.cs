// Stand-in for Mono.Android (Java.IO, Java.Util, Java.Net, Java.Text, Java.Security): no Android device or Java VM here.
using System;
using System.Globalization;
using Android.Runtime;

namespace Java.IO
{
    [Register("java/io/File", DoNotGenerateAcw = true)]
    public class File : Java.Lang.Object
    {
        readonly string path;

        public File(string path)
        {
            // A null path becomes an empty one here, whereas java.io.File throws
            // NullPointerException.
            this.path = path ?? string.Empty;
        }

        public File(File dir, string name)
        {
            path = System.IO.Path.Combine(dir == null ? string.Empty : dir.path, name ?? string.Empty);
        }

        public File(string dirPath, string name)
        {
            path = System.IO.Path.Combine(dirPath ?? string.Empty, name ?? string.Empty);
        }

        public File(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
            path = JNIEnv.GetValue(handle) as string ?? string.Empty;
        }

        public string Path
        {
            get { return path; }
        }

        public string AbsolutePath
        {
            // An empty path stays empty here, while Java's getAbsolutePath resolves it to the
            // current working directory.
            get { return path.Length == 0 ? path : System.IO.Path.GetFullPath(path); }
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(path); }
        }

        public bool IsDirectory
        {
            get { return System.IO.Directory.Exists(path); }
        }

        public bool IsFile
        {
            get { return System.IO.File.Exists(path); }
        }

        public bool Exists()
        {
            return IsFile || IsDirectory;
        }

        public bool Mkdirs()
        {
            // This always answers true and throws when creation fails, whereas Java's mkdirs
            // answers false when the directory already exists or cannot be made.
            System.IO.Directory.CreateDirectory(path);
            return true;
        }

        public bool Delete()
        {
            if (IsFile)
            {
                System.IO.File.Delete(path);
                return true;
            }
            if (IsDirectory)
            {
                // A non-empty directory makes Directory.Delete throw IOException here, while
                // Java's delete just answers false.
                System.IO.Directory.Delete(path);
                return true;
            }
            return false;
        }

        public long Length()
        {
            return IsFile ? new System.IO.FileInfo(path).Length : 0;
        }

        public override string ToString()
        {
            return path;
        }
    }

    [Register("java/io/InputStream", DoNotGenerateAcw = true)]
    public abstract class InputStream : Java.Lang.Object
    {
        protected InputStream()
        {
        }

        protected InputStream(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java's InputStream.read() is abstract, but this stub answers -1, so a subclass that
        /// overrides nothing reads as an empty stream.
        /// </summary>
        public virtual int Read()
        {
            return -1;
        }

        public virtual int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            int count = 0;
            while (count < byteCount)
            {
                var value = Read();
                if (value < 0)
                {
                    return count == 0 ? -1 : count;
                }
                buffer[byteOffset + count] = (byte)value;
                count++;
            }
            return count;
        }

        public virtual int Read(byte[] buffer)
        {
            return Read(buffer, 0, buffer.Length);
        }

        public virtual long Skip(long byteCount)
        {
            long skipped = 0;
            while (skipped < byteCount && Read() >= 0)
            {
                skipped++;
            }
            return skipped;
        }

        public virtual int Available()
        {
            return 0;
        }

        public virtual void Close()
        {
        }

        /// <summary>
        /// This does nothing here, whereas Java's InputStream.reset throws IOException when mark is
        /// not supported.
        /// </summary>
        public virtual void Reset()
        {
        }

        public virtual void Mark(int readlimit)
        {
        }

        public virtual bool MarkSupported()
        {
            return false;
        }
    }

    /// <summary>Reads through to a managed stream (the binding maps java.io.InputStream arguments to System.IO.Stream).</summary>
    [Register("java/io/FilterInputStream", DoNotGenerateAcw = true)]
    public class FilterInputStream : InputStream
    {
        readonly System.IO.Stream inner;

        protected FilterInputStream(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public FilterInputStream(System.IO.Stream @in)
        {
            inner = @in;
        }

        public override int Read()
        {
            return inner == null ? -1 : inner.ReadByte();
        }

        public override int Read(byte[] buffer, int byteOffset, int byteCount)
        {
            if (inner == null)
            {
                return -1;
            }
            var count = inner.Read(buffer, byteOffset, byteCount);
            return count == 0 && byteCount > 0 ? -1 : count;
        }

        public override long Skip(long byteCount)
        {
            if (inner == null || byteCount <= 0)
            {
                return 0;
            }
            if (inner.CanSeek)
            {
                var left = inner.Length - inner.Position;
                var step = Math.Min(left, byteCount);
                inner.Position += step;
                return step;
            }
            return base.Skip(byteCount);
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
            }
        }
    }

    [Register("java/io/OutputStream", DoNotGenerateAcw = true)]
    public abstract class OutputStream : Java.Lang.Object
    {
        protected OutputStream()
        {
        }

        protected OutputStream(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java's OutputStream.write(int) is abstract, but here the byte is silently dropped.
        /// </summary>
        public virtual void Write(int oneByte)
        {
        }

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Write(buffer[offset + i]);
            }
        }

        public virtual void Write(byte[] buffer)
        {
            Write(buffer, 0, buffer.Length);
        }

        public virtual void Flush()
        {
        }

        public virtual void Close()
        {
        }
    }

    [Register("java/io/Writer", DoNotGenerateAcw = true)]
    public abstract class Writer : Java.Lang.Object
    {
        protected Writer()
        {
        }

        protected Writer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract void Write(char[] buf, int offset, int count);

        public virtual void Write(string str)
        {
            // A null string is ignored here, while Java's Writer.write(String) throws
            // NullPointerException.
            if (str != null)
            {
                Write(str.ToCharArray(), 0, str.Length);
            }
        }

        /// <summary>
        /// Java declares Writer.flush and Writer.close abstract, but these stub versions do
        /// nothing.
        /// </summary>
        public virtual void Flush()
        {
        }

        public virtual void Close()
        {
        }
    }

    [Register("java/io/Writer", DoNotGenerateAcw = true)]
    internal class WriterInvoker : Writer
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public WriterInvoker(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void Write(char[] buf, int offset, int count)
        {
            text.Append(buf, offset, count);
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }

    [Register("java/io/StringWriter", DoNotGenerateAcw = true)]
    public class StringWriter : Writer
    {
        readonly System.Text.StringBuilder text = new System.Text.StringBuilder();

        public StringWriter()
        {
        }

        public override void Write(char[] buf, int offset, int count)
        {
            text.Append(buf, offset, count);
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }

    [Register("java/io/Serializable", DoNotGenerateAcw = true)]
    public interface ISerializable : IJavaObject
    {
    }

    [Register("java/io/IOException", DoNotGenerateAcw = true)]
    public class IOException : Java.Lang.Exception
    {
        public IOException()
        {
        }

        public IOException(string message)
            : base(message)
        {
        }

        public IOException(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

namespace Java.Util
{
    [Register("java/util/Observer", DoNotGenerateAcw = true)]
    public interface IObserver : IJavaObject
    {
        void Update(Observable observable, Java.Lang.Object data);
    }

    [Register("java/util/Observable", DoNotGenerateAcw = true)]
    public class Observable : Java.Lang.Object
    {
        readonly System.Collections.Generic.List<IObserver> observers = new System.Collections.Generic.List<IObserver>();
        bool changed;

        public Observable()
        {
        }

        public Observable(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual void AddObserver(IObserver observer)
        {
            // A null observer is skipped silently here, whereas Java's addObserver throws
            // NullPointerException.
            if (observer != null && !observers.Contains(observer))
            {
                observers.Add(observer);
            }
        }

        public virtual void DeleteObserver(IObserver observer)
        {
            observers.Remove(observer);
        }

        public virtual void DeleteObservers()
        {
            observers.Clear();
        }

        public virtual int CountObservers()
        {
            return observers.Count;
        }

        protected virtual void SetChanged()
        {
            changed = true;
        }

        public virtual bool HasChanged
        {
            get { return changed; }
        }

        public virtual void NotifyObservers(Java.Lang.Object data)
        {
            if (!changed)
            {
                return;
            }
            changed = false;
            foreach (var observer in observers.ToArray())
            {
                observer.Update(this, data);
            }
        }

        internal void NotifyChanged(Java.Lang.Object data)
        {
            SetChanged();
            NotifyObservers(data);
        }

        public virtual void NotifyObservers()
        {
            NotifyObservers(null);
        }
    }

    [Register("java/util/Random", DoNotGenerateAcw = true)]
    public class Random : Java.Lang.Object
    {
        readonly System.Random random = new System.Random();

        public Random()
        {
        }

        public virtual int NextInt(int n)
        {
            // Java throws IllegalArgumentException for an n of zero or below, but here an n of 0
            // answers 0 and a negative n throws ArgumentOutOfRangeException.
            return random.Next(n);
        }

        public virtual int NextInt()
        {
            // Only non-negative values below int.MaxValue come back here, while Java's nextInt()
            // spans the whole int range, negatives included.
            return random.Next();
        }

        public virtual bool NextBoolean()
        {
            return random.Next(2) == 1;
        }

        public virtual double NextDouble()
        {
            return random.NextDouble();
        }
    }

    [Register("java/util/Locale", DoNotGenerateAcw = true)]
    public sealed class Locale : Java.Lang.Object
    {
        readonly CultureInfo culture;

        public Locale(string language)
        {
            // A null language falls back to "en" here, whereas Java's Locale constructor throws
            // NullPointerException.
            culture = CultureInfo.GetCultureInfo(language ?? "en");
        }

        Locale(CultureInfo culture)
        {
            this.culture = culture;
        }

        /// <summary>The device language: the process culture, English when it is the invariant one.</summary>
        public static Locale Default
        {
            get
            {
                var current = CultureInfo.CurrentCulture;
                return new Locale(string.IsNullOrEmpty(current.Name) ? CultureInfo.GetCultureInfo("en-US") : current);
            }
        }

        public static Locale Us
        {
            get { return new Locale(CultureInfo.GetCultureInfo("en-US")); }
        }

        public string Language
        {
            get { return culture.TwoLetterISOLanguageName; }
        }

        public string Country
        {
            get
            {
                // Everything after the first dash is returned, so "sr-Latn-RS" gives "Latn-RS"
                // here, where Java's getCountry gives "RS".
                var dash = culture.Name.IndexOf('-');
                return dash > 0 ? culture.Name.Substring(dash + 1) : string.Empty;
            }
        }

        public string DisplayLanguage
        {
            // EnglishName includes the region, giving "English (United States)" for en-US, while
            // Java's getDisplayLanguage gives only the language name, localized to the default
            // locale.
            get { return culture.EnglishName; }
        }

        internal CultureInfo Culture
        {
            get { return culture; }
        }

        public override string ToString()
        {
            return culture.Name.Replace('-', '_');
        }
    }
}

namespace Java.Text
{
    [Register("java/text/NumberFormat", DoNotGenerateAcw = true)]
    public class NumberFormat : Java.Lang.Object
    {
        readonly string format;
        readonly CultureInfo culture;

        NumberFormat(string format, CultureInfo culture)
        {
            this.format = format;
            this.culture = culture;
        }

        public static NumberFormat CurrencyInstance
        {
            get
            {
                var culture = Java.Util.Locale.Default.Culture;
                if (culture.IsNeutralCulture)
                {
                    culture = CultureInfo.GetCultureInfo("en-US");
                }
                return new NumberFormat("C", culture);
            }
        }

        public static NumberFormat Instance
        {
            // The "N" format always writes the culture's default number of decimal digits, two for
            // en-US. So 1.5 gives "1.50" and 1000L gives "1,000.00", where Java's getInstance
            // gives "1.5" and "1,000".
            get { return new NumberFormat("N", CultureInfo.CurrentCulture); }
        }

        public string Format(double value)
        {
            return value.ToString(format, culture);
        }

        public string Format(long value)
        {
            return value.ToString(format, culture);
        }
    }
}

namespace Java.Net
{
    [Register("java/net/URL", DoNotGenerateAcw = true)]
    public sealed class URL : Java.Lang.Object
    {
        readonly Uri uri;

        public URL(string spec)
        {
            if (!Uri.TryCreate(spec, UriKind.Absolute, out uri))
            {
                throw new MalformedURLException(spec);
            }
        }

        public string Host
        {
            get { return uri.Host; }
        }

        public string Path
        {
            get { return uri.AbsolutePath; }
        }

        public string Protocol
        {
            get { return uri.Scheme; }
        }

        /// <summary>Fetches the resource (file: or http(s):) into memory.</summary>
        public System.IO.Stream OpenStream()
        {
            if (uri.IsFile)
            {
                return System.IO.File.OpenRead(uri.LocalPath);
            }
            using (var client = new System.Net.Http.HttpClient())
            {
                // The call blocks until the whole body is downloaded. Failures surface as
                // HttpRequestException, or as the file exceptions above, rather than as Java's
                // IOException.
                var bytes = client.GetByteArrayAsync(uri).GetAwaiter().GetResult();
                return new System.IO.MemoryStream(bytes, false);
            }
        }

        public override string ToString()
        {
            return uri.ToString();
        }
    }

    [Register("java/net/MalformedURLException", DoNotGenerateAcw = true)]
    public class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message)
            : base(message)
        {
        }
    }

    [Register("java/net/SocketImplFactory", DoNotGenerateAcw = true)]
    public interface ISocketImplFactory : IJavaObject
    {
        SocketImpl CreateSocketImpl();
    }

    [Register("java/net/SocketImpl", DoNotGenerateAcw = true)]
    public abstract class SocketImpl : Java.Lang.Object
    {
        protected SocketImpl()
        {
        }

        protected SocketImpl(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

namespace Java.Security
{
    /// <summary>
    /// The Java class offers getInstance, update and digest, but this stub has no members at all.
    /// </summary>
    [Register("java/security/MessageDigest", DoNotGenerateAcw = true)]
    public abstract class MessageDigest : Java.Lang.Object
    {
    }
}

namespace Org.Apache.Http.Message
{
    [Register("org/apache/http/message/BasicNameValuePair", DoNotGenerateAcw = true)]
    public class BasicNameValuePair : Java.Lang.Object
    {
        public BasicNameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public BasicNameValuePair(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual string Name { get; private set; }
        public virtual string Value { get; private set; }
    }
}

namespace Org.Apache.Http.Client
{
    [Register("org/apache/http/client/CookieStore", DoNotGenerateAcw = true)]
    public interface ICookieStore : IJavaObject
    {
    }

    [Register("org/apache/http/client/CookieStore", DoNotGenerateAcw = true)]
    internal class ICookieStoreInvoker : Java.Lang.Object, ICookieStore
    {
        public ICookieStoreInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

namespace Org.Apache.Http.Conn
{
    [Register("org/apache/http/conn/ClientConnectionManager", DoNotGenerateAcw = true)]
    public interface IClientConnectionManager : IJavaObject
    {
    }

    [Register("org/apache/http/conn/ClientConnectionManager", DoNotGenerateAcw = true)]
    internal class IClientConnectionManagerInvoker : Java.Lang.Object, IClientConnectionManager
    {
        public IClientConnectionManagerInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

namespace Org.Apache.Http.Params
{
    [Register("org/apache/http/params/HttpParams", DoNotGenerateAcw = true)]
    public interface IHttpParams : IJavaObject
    {
    }

    [Register("org/apache/http/params/HttpParams", DoNotGenerateAcw = true)]
    internal class IHttpParamsInvoker : Java.Lang.Object, IHttpParams
    {
        public IHttpParamsInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }
    }
}

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        readonly System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();

        public JSONObject()
        {
        }

        public JSONObject(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public virtual JSONObject Put(string name, string value)
        {
            // A null value is stored here, so Has still answers true, whereas Java's put(name,
            // null) removes the mapping. A null name throws ArgumentNullException here rather than
            // Java's JSONException.
            values[name] = value;
            return this;
        }

        public virtual string OptString(string name)
        {
            object value;
            return values.TryGetValue(name, out value) && value != null ? value.ToString() : string.Empty;
        }

        public virtual bool Has(string name)
        {
            return values.ContainsKey(name);
        }
    }
}

namespace Org.W3c.Dom
{
    [Register("org/w3c/dom/Node", DoNotGenerateAcw = true)]
    public interface INode : IJavaObject
    {
    }

    [Register("org/w3c/dom/Element", DoNotGenerateAcw = true)]
    public interface IElement : INode
    {
    }

    [Register("org/w3c/dom/Document", DoNotGenerateAcw = true)]
    public interface IDocument : INode
    {
    }
}

namespace Android.Bluetooth
{
    [Register("android/bluetooth/BluetoothAdapter", DoNotGenerateAcw = true)]
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        /// <summary>The simulated device has no Bluetooth adapter.</summary>
        public static BluetoothAdapter DefaultAdapter
        {
            get { return null; }
        }
    }
}

namespace Android.Nfc
{
    [Register("android/nfc/NfcAdapter", DoNotGenerateAcw = true)]
    public sealed class NfcAdapter : Java.Lang.Object
    {
        /// <summary>The simulated device has no NFC adapter.</summary>
        public static NfcAdapter GetDefaultAdapter(Android.Content.Context context)
        {
            return null;
        }
    }
}
