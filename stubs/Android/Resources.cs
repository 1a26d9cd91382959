// Stands in for the Android resource system and package manager: the platform's own ids
// (Android.Resource), the app's ids read from its generated Resource class, values, layouts,
// menus and drawables read from the app's output folder (Resources/, Assets/), and
// Android.Content.Res (Resources, AssetManager, Configuration).
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android
{
    // The platform's resources the app names (values as on Android).
    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleListItem1 = 0x01090003;
            public const int SimpleSpinnerItem = 0x01090008;
            public const int SimpleSpinnerDropDownItem = 0x01090009;
        }

        public sealed class Id
        {
            public const int Text1 = 0x01020014;
        }

        public sealed class String
        {
            public const int Cancel = 0x01040000;
            public const int Ok = 0x0104000a;
        }

        public sealed class Animation
        {
            public const int SlideInLeft = 0x010a0002;
            public const int SlideOutRight = 0x010a0003;
        }
    }
}

namespace Android.Content.PM
{
    // What Android knows of the installed app: its classes (application, activities, services,
    // generated Resource class) and its resources.
    internal class PackageManager
    {
        internal const int HomeId = 0x0102002c;
        const string Ns = "http://schemas.android.com/apk/res/android";
        internal static readonly XNamespace Android = Ns;

        static readonly Dictionary<int, (string Type, string Name)> platform = new Dictionary<int, (string, string)>
        {
            [Resource.Layout.SimpleListItem1] = ("layout", "simple_list_item_1"),
            [Resource.Layout.SimpleSpinnerItem] = ("layout", "simple_spinner_item"),
            [Resource.Layout.SimpleSpinnerDropDownItem] = ("layout", "simple_spinner_dropdown_item"),
            [Resource.Id.Text1] = ("id", "text1"),
            [HomeId] = ("id", "home"),
            [Resource.String.Ok] = ("string", "ok"),
            [Resource.String.Cancel] = ("string", "cancel"),
            [Resource.Animation.SlideInLeft] = ("anim", "slide_in_left"),
            [Resource.Animation.SlideOutRight] = ("anim", "slide_out_right"),
        };
        static readonly Dictionary<string, string> platformStrings = new Dictionary<string, string> { ["ok"] = "OK", ["cancel"] = "Cancel" };
        const string TextLayout = "<TextView xmlns:android=\"" + Ns + "\" android:id=\"@android:id/text1\" />";

        internal readonly Assembly App;
        internal readonly string Folder;
        readonly Dictionary<int, (string Type, string Name)> byId = new Dictionary<int, (string, string)>();
        readonly Dictionary<(string, string), int> byName = new Dictionary<(string, string), int>();
        Dictionary<string, XElement> values;
        int nextId = 0x7f500000;

        internal PackageManager(Assembly app)
        {
            App = app;
            Folder = Path.GetDirectoryName(app.Location);
            var resource = FindResourceClass(app) ?? throw new InvalidOperationException("the app has no generated Resource class");
            foreach (var kind in resource.GetNestedTypes())
            {
                var type = kind.Name switch { "Animation" => "anim", "Attribute" => "attr", "Dimension" => "dimen", "Boolean" => "bool", _ => kind.Name.ToLowerInvariant() };
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    var id = (int)f.GetValue(null);
                    byId.TryAdd(id, (type, f.Name));
                    byName.TryAdd((type, f.Name), id);
                }
            }
        }

        internal static Type FindResourceClass(Assembly asm)
        {
            if (asm == typeof(PackageManager).Assembly || asm.IsDynamic || !asm.GetReferencedAssemblies().Any(a => a.Name == "Android")) return null;
            return asm.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetCustomAttribute<GeneratedCodeAttribute>()?.Tool == "Xamarin.Android.Build.Tasks");
        }

        IEnumerable<Type> Types => App.GetTypes();
        internal Type ApplicationType => Types.FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null) ?? typeof(Application);
        internal Type Launcher => Types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
            ?? throw new InvalidOperationException("no activity has MainLauncher = true");
        internal Type FindType(string name) => Types.FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
            ?? Types.FirstOrDefault(t => t.Name == name);

        // An id as (type, name); platform names carry the "android:" prefix.
        internal (string Type, string Name) Lookup(int id)
        {
            if (byId.TryGetValue(id, out var r)) return r;
            if (platform.TryGetValue(id, out r)) return (r.Type, "android:" + r.Name);
            throw new Res.Resources.NotFoundException($"Resource ID #0x{id:x}");
        }

        internal string IdName(int id) => id != -1 && (byId.ContainsKey(id) || platform.ContainsKey(id)) ? Lookup(id).Name : null;

        // "@+id/x", "@id/x", "@android:id/text1", "@string/y" as an id.
        internal int Reference(string value, bool create = false)
        {
            var text = value.TrimStart('@', '+');
            var slash = text.IndexOf('/');
            var type = text.Substring(0, slash);
            var name = text.Substring(slash + 1);
            if (type.StartsWith("android:"))
                return platform.First(p => p.Value == (type.Substring(8), name)).Key;
            if (byName.TryGetValue((type, name), out var id)) return id;
            if (!create) throw new Res.Resources.NotFoundException("No resource found that matches the given name: " + value);
            id = nextId++;
            byName[(type, name)] = id;
            byId[id] = (type, name);
            return id;
        }

        internal string File(string folder, string name, params string[] exts)
        {
            var dir = Path.Combine(Folder, "Resources", folder);
            if (Directory.Exists(dir))
                foreach (var ext in exts)
                {
                    var path = Directory.GetFiles(dir).FirstOrDefault(f => string.Equals(Path.GetFileName(f), name + ext, StringComparison.OrdinalIgnoreCase));
                    if (path != null) return path;
                }
            throw new Res.Resources.NotFoundException($"Resource file Resources/{folder}/{name}{exts[0]} not found");
        }

        internal XElement Layout(int id)
        {
            var (type, name) = Lookup(id);
            if (type != "layout") throw new Res.Resources.NotFoundException($"Resource ID #0x{id:x} is a {type}, not a layout");
            // Each platform layout id here gives the same bare TextView with id text1. Android
            // inflates its own layout file for each one, which also sets text appearance, padding
            // and similar styling.
            return name.StartsWith("android:") ? XElement.Parse(TextLayout) : XDocument.Load(File("layout", name, ".axml", ".xml")).Root;
        }

        internal XElement Menu(int id)
        {
            var (type, name) = Lookup(id);
            if (type != "menu") throw new Res.Resources.NotFoundException($"Resource ID #0x{id:x} is a {type}, not a menu");
            return XDocument.Load(File("menu", name, ".xml")).Root;
        }

        XElement Value(int id, string type, string element = null)
        {
            var (t, name) = Lookup(id);
            if (values == null)
            {
                values = new Dictionary<string, XElement>();
                // Only the plain Resources/values folder is read, so folders such as values-fr or
                // values-land are ignored. Android picks among those by the device's
                // configuration.
                var dir = Path.Combine(Folder, "Resources", "values");
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements())
                            values[e.Name.LocalName + "/" + (string)e.Attribute("name")] = e;
            }
            if (t != type || !values.TryGetValue((element ?? type) + "/" + name, out var v))
                throw new Res.Resources.NotFoundException($"{type} resource ID #0x{id:x} ({t}/{name}) not found");
            return v;
        }

        internal string String(int id)
        {
            var name = Lookup(id).Name;
            // The platform strings ok and cancel come back as fixed English text, while Android
            // returns them in the device's language.
            if (name.StartsWith("android:") && platformStrings.TryGetValue(name.Substring(8), out var s)) return s;
            return Text(Value(id, "string").Value);
        }

        internal string[] StringArray(int id) => Value(id, "array", "string-array").Elements("item").Select(i => Text(i.Value)).ToArray();

        internal Color Color(int id)
        {
            var text = Value(id, "color").Value.Trim();
            if (text.StartsWith("@")) return Color(Reference(text));
            var hex = text.TrimStart('#');
            if (hex.Length <= 4) hex = string.Concat(hex.Select(c => new string(c, 2)));
            var argb = Convert.ToUInt32(hex, 16);
            return new Color(hex.Length == 6 ? argb | 0xff000000 : argb);
        }

        internal Drawable Drawable(int id)
        {
            var (type, name) = Lookup(id);
            if (type == "color") return new ColorDrawable(Color(id));
            if (type != "drawable") throw new Res.Resources.NotFoundException($"Resource ID #0x{id:x} is a {type}, not a drawable");
            // The file is only checked for existence and nothing is decoded; the returned drawable
            // holds just the resource name. Android loads the bitmap or parses the XML drawable.
            File("drawable", name, ".png", ".xml", ".jpg", ".9.png");
            return new Drawable(name);
        }

        // A string resource's text: references followed, quotes and escapes as aapt reads them.
        string Text(string raw)
        {
            raw = raw.Trim();
            if (raw.StartsWith("@string/")) return String(Reference(raw));
            if (raw.Length > 1 && raw[0] == '"' && raw[^1] == '"') raw = raw[1..^1];
            return raw.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@");
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message) { }
        }

        readonly PM.PackageManager package;
        internal Resources(PM.PackageManager package) { this.package = package; }

        public string GetString(int id) => package.String(id);
        public string[] GetStringArray(int id) => package.StringArray(id);
        public Color GetColor(int id) => package.Color(id);
        public Drawable GetDrawable(int id) => package.Drawable(id);
    }

    public class AssetManager : Java.Lang.Object
    {
        readonly string folder;
        internal AssetManager(string folder) { this.folder = folder; }
        string PathOf(string path) => System.IO.Path.Combine(folder, path.TrimStart('/'));
        internal bool Exists(string path) => File.Exists(PathOf(path));
        public Stream Open(string fileName) => File.OpenRead(PathOf(fileName));
    }

    /// <summary>
    /// Carries nothing here, unlike Android's Configuration, which describes orientation, locale,
    /// screen size and similar settings.
    /// </summary>
    public class Configuration : Java.Lang.Object { }
}
