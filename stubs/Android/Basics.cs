// Stands in for the small Android and Java types the app touches: Android.OS (Bundle, Build,
// IBinder), Android.Runtime, Android.Util (Log, IAttributeSet), Android.Text (Html),
// Android.Net (Uri), Android.Graphics (Color, Typeface, drawables), Java.Lang, Java.Net,
// Java.Util, and SQLite.Resource (the resource class Resource.UpdateIdValues writes to).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        T Get<T>(string key) => values.TryGetValue(key, out var v) && v is T t ? t : default;
        public bool ContainsKey(string key) => values.ContainsKey(key);
        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => Get<string>(key);
        public void PutInt(string key, int value) => values[key] = value;
        public int GetInt(string key) => Get<int>(key);
        public void PutLong(string key, long value) => values[key] = value;
        public long GetLong(string key) => Get<long>(key);
        public void PutStringArray(string key, string[] value) => values[key] = value;
        public string[] GetStringArray(string key) => Get<string[]>(key);
    }

    /// <summary>
    /// Only two version codes exist here, where Android's enum names every API level.
    /// </summary>
    public enum BuildVersionCodes { Honeycomb = 11, Kitkat = 19 }

    public static class Build
    {
        public static class VERSION
        {
            // The stand-in plays a KitKat phone.
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Kitkat;
        }
    }

    /// <summary>
    /// Empty here, where Android's IBinder carries Transact, PingBinder, QueryLocalInterface and
    /// more.
    /// </summary>
    public interface IBinder { }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    public static class ResourceIdManager
    {
        static bool updated;

        // Xamarin calls the app's generated Resource.UpdateIdValues once, so library resource
        // classes (here SQLite.Resource) get the app's ids.
        public static void UpdateIdValues()
        {
            if (updated) return;
            updated = true;
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                var resource = Android.Content.PM.PackageManager.FindResourceClass(asm);
                resource?.GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke(null, null);
            }
        }
    }
}

namespace SQLite
{
    public class Resource
    {
        public class String
        {
            public static int ApplicationName;
            public static int Hello;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet { }

    public static class Log
    {
        /// <summary>
        /// Returns nothing and writes to standard error, where Xamarin's Log.Debug returns an int
        /// and writes to logcat.
        /// </summary>
        public static void Debug(string tag, string message) => Write("D", tag, message);
        internal static void Write(string level, string tag, string message) => Console.Error.WriteLine("{0}/{1}: {2}", level, tag, message);
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence { }

    public static class Html
    {
        class Spanned : Java.Lang.Object, ISpanned
        {
            readonly string text;
            public Spanned(string text) { this.text = text; }
            public override string ToString() => text;
        }

        // Like android.text.Html: white space collapses, <br> and paragraphs break lines, other
        // markup is dropped and entities are decoded.
        public static ISpanned FromHtml(string source)
        {
            var s = Regex.Replace(source ?? "", @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</?(p|div|h[1-6])(\s[^>]*)?>", "\n\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<(script|style)[^>]*>.*?</\1>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            s = Regex.Replace(s, "<[^>]*>", "");
            s = Regex.Replace(s, @" ?\n ?", "\n");
            return new Spanned(WebUtility.HtmlDecode(Regex.Replace(s, @"\n{3,}", "\n\n").Trim(' ')));
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        /// <summary>
        /// Accepts null without a check, where Android's Uri.Parse throws.
        /// </summary>
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly uint argb;
        internal Color(uint argb) { this.argb = argb; }
        public override string ToString() => "#" + argb.ToString("X8");
    }

    public class Typeface : Java.Lang.Object
    {
        readonly string asset;
        Typeface(string asset) { this.asset = asset; }

        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path)
        {
            // Android throws a Java RuntimeException with this message instead; the stub loads no
            // font and keeps only the path.
            if (!mgr.Exists(path)) throw new InvalidOperationException("native typeface cannot be made: " + path);
            return new Typeface(path);
        }

        public override string ToString() => asset;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        readonly string source;
        internal Drawable(string source) { this.source = source; }
        public override string ToString() => source;
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) : base(color.ToString()) { }
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    // The app imports this namespace (MainMenuView) but calls nothing in it.
    internal static class Unused { }
}

namespace Java.Lang
{
    public interface ICharSequence { }

    public class Class
    {
        internal Class(Type type) { Name = type.FullName; }
        public string Name { get; }
    }

    public class Object
    {
        /// <summary>
        /// Name is the .NET full type name, where Xamarin gives the Java class name.
        /// </summary>
        public Class Class => new Class(GetType());
        public static explicit operator int(Object value) => ((Integer)value).Value;
    }

    public sealed class Integer : Object
    {
        internal readonly int Value;
        Integer(int value) { Value = value; }
        /// <summary>
        /// Makes a new Integer on each call, where Java reuses cached ones for -128 to 127.
        /// </summary>
        public static Integer ValueOf(int i) => new Integer(i);
        public override string ToString() => Value.ToString();
    }
}

namespace Java.IO
{
    // What Android's geocoder throws when it has no network or service; the stand-in's never does.
    public class IOException : System.Exception { }
}

namespace Java.Util
{
    public interface IEnumeration
    {
        bool HasMoreElements { get; }
        Java.Lang.Object NextElement();
    }

    internal class Enumeration : IEnumeration
    {
        readonly Queue<Java.Lang.Object> items;
        public Enumeration(IEnumerable<Java.Lang.Object> items) { this.items = new Queue<Java.Lang.Object>(items); }
        public bool HasMoreElements => items.Count > 0;
        /// <summary>
        /// On an empty enumeration this throws InvalidOperationException, where Java throws
        /// NoSuchElementException.
        /// </summary>
        public Java.Lang.Object NextElement() => items.Dequeue();
    }
}

namespace Java.Net
{
    // java.net handed on to System.Net.NetworkInformation: the machine's real interfaces.
    public class NetworkInterface : Java.Lang.Object
    {
        readonly System.Net.NetworkInformation.NetworkInterface nic;
        NetworkInterface(System.Net.NetworkInformation.NetworkInterface nic) { this.nic = nic; }

        public static Java.Util.IEnumeration NetworkInterfaces =>
            new Java.Util.Enumeration(System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().Select(n => new NetworkInterface(n)));

        public bool IsUp => nic.OperationalStatus == OperationalStatus.Up;
        public bool IsLoopback => nic.NetworkInterfaceType == NetworkInterfaceType.Loopback;

        public Java.Util.IEnumeration InetAddresses =>
            new Java.Util.Enumeration(nic.GetIPProperties().UnicastAddresses.Select(a => a.Address.AddressFamily == AddressFamily.InterNetwork
                ? new Inet4Address(a.Address) : new InetAddress(a.Address)));
    }

    public class InetAddress : Java.Lang.Object
    {
        readonly IPAddress address;
        internal InetAddress(IPAddress address) { this.address = address; }
        public string HostAddress => address.ToString();
    }

    public sealed class Inet4Address : InetAddress
    {
        internal Inet4Address(IPAddress address) : base(address) { }
    }
}
