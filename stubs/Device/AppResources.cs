// Stands in for the phone: the app's packaged resources as Android reads them. Layouts are inflated from
// Resources/layout/<Name>.xml (Name: the Resource.Layout constant), each element made by its tag through the
// inflater's factories (DeviceHost.CreateView, where MvvmCross binds MvxBind) with all its attributes, its id
// from android:id, its size from layout_width and layout_height; strings, colours and dimensions come from
// Resources/values/*.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Util;
using Android.Views;

namespace MelriFen.Device
{
    public sealed class AppResources
    {
        private static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        private readonly Dictionary<(string Type, string Name), string> _values = new Dictionary<(string, string), string>();
        private readonly Dictionary<(string Nested, int Id), string> _names = new Dictionary<(string, int), string>();
        private readonly Assembly _app;

        public AppResources(Assembly app)
        {
            _app = app;
            Folder = FindFolder();
            foreach (var file in Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml"))
                foreach (var element in XDocument.Load(file).Root.Elements())
                {
                    var type = element.Name.LocalName == "item" ? (string)element.Attribute("type") : element.Name.LocalName;
                    if (element.Attribute("name") is { } name && type != null)
                        _values[(type, name.Value)] = element.Value;
                }
            var manifest = Path.Combine(Folder, "..", "AndroidManifest.xml");
            if (File.Exists(manifest))
                PackageName = (string)XDocument.Load(manifest).Root.Attribute("package");
        }

        /// <summary>The app's Resources folder: copied beside the device, else found up from the working folder.</summary>
        public string Folder { get; }

        public string PackageName { get; }

        private static string FindFolder()
        {
            var copied = Path.Combine(AppContext.BaseDirectory, "MelriFen.Android", "Resources");
            if (Directory.Exists(copied))
                return copied;
            for (var dir = new DirectoryInfo(Directory.GetCurrentDirectory()); dir != null; dir = dir.Parent)
            {
                var found = Path.Combine(dir.FullName, "003_MelriFenAndroid", "Resources");
                if (Directory.Exists(found))
                    return found;
            }
            throw new DirectoryNotFoundException("The app's Resources folder (003_MelriFenAndroid/Resources) is not found");
        }

        /// <summary>The name of the constant in the app's Resource.{nested} that holds the id.</summary>
        public string NameOf(string nested, int id)
        {
            lock (_names)
            {
                if (_names.TryGetValue((nested, id), out var known))
                    return known;
                var name = _app.GetTypes().Where(t => t.Name == nested && t.DeclaringType?.Name == "Resource")
                    .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    .FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(int) && (int)f.GetRawConstantValue() == id)?.Name;
                return _names[(nested, id)] = name;
            }
        }

        // ---- values ----

        private string Value(string type, int id) => Resolve(type, NameOf(type == "dimen" ? "Dimension" : char.ToUpperInvariant(type[0]) + type.Substring(1), id));

        private string Resolve(string type, string name)
        {
            if (name == null || !_values.TryGetValue((type, name), out var value))
                return null;
            return value.StartsWith("@" + type + "/", StringComparison.Ordinal) ? Resolve(type, value.Substring(type.Length + 2)) : value;
        }

        // A string resource's text, or a colour's or dimension's as it is written.
        public string GetString(int id) => Value("string", id) ?? Value("color", id) ?? Value("dimen", id);

        public int GetColor(int id)
        {
            var text = Value("color", id)?.TrimStart('#');
            // An id with no colour resource gives 0 here, where Android's Resources.GetColor
            // throws Resources.NotFoundException.
            if (text == null || !uint.TryParse(text, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var argb))
                return 0;
            return (int)(text.Length <= 6 ? 0xFF000000 | argb : argb);
        }

        public float GetDimension(int id)
        {
            // An id with no dimension resource gives 0 here, where Android's
            // Resources.GetDimension throws Resources.NotFoundException.
            var text = Value("dimen", id);
            return text == null ? 0f : Dimension(text);
        }

        // A dimension as it is written (12dp, 14sp, 3px) in pixels at the device's density.
        private static float Dimension(string text)
        {
            var unit = new string(text.SkipWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            float.TryParse(text.Substring(0, text.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var number);
            var metrics = DeviceHost.DisplayMetrics;
            // Only dp, dip and sp are scaled here, and every other unit, pt, in and mm included,
            // is taken as pixels; Android converts those three units by the display's physical
            // dpi.
            return unit switch { "dp" or "dip" => number * metrics.Density, "sp" => number * metrics.ScaledDensity, _ => number };
        }

        // ---- layouts ----

        /// <summary>LayoutInflater.Inflate: the root when attached to it, else the layout's own root view.</summary>
        public View Inflate(LayoutInflater inflater, int layoutId, ViewGroup root, bool attach)
        {
            var name = NameOf("Layout", layoutId);
            var file = Path.Combine(Folder, "layout", name + ".xml");
            if (name == null || !File.Exists(file))
                throw new InflateException($"Layout {name ?? "#0x" + layoutId.ToString("x")} has no file {Path.Combine("Resources", "layout", name + ".xml")}");
            var element = XDocument.Load(file).Root;
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attach)
                    throw new InflateException($"<merge /> of {name} needs a root to attach to");
                AddChildren(inflater, element, root);
                return root;
            }
            var view = Create(inflater, root, element);
            AddChildren(inflater, element, view as ViewGroup);
            if (root != null && attach)
            {
                root.AddView(view);
                SetSize(view, element);
                return root;
            }
            // Not attached to the root given: the view still gets layout parameters from it, as Android's inflater does.
            if (root != null)
                view.LayoutParameters ??= new ViewGroup.MarginLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            SetSize(view, element);
            return view;
        }

        private void AddChildren(LayoutInflater inflater, XElement element, ViewGroup parent)
        {
            foreach (var child in element.Elements())
            {
                var tag = child.Name.LocalName;
                // A requestFocus tag is skipped here, where Android's inflater has the parent view
                // take focus.
                if (tag == "requestFocus")
                    continue;
                if (tag == "include")
                {
                    var included = ((string)child.Attribute("layout") ?? string.Empty).Replace("@layout/", string.Empty);
                    var id = DeviceHost.ResourceId(included, "layout");
                    if (XDocument.Load(Path.Combine(Folder, "layout", included + ".xml")).Root.Name.LocalName == "merge")
                    {
                        Inflate(inflater, id, parent, true);
                        continue;
                    }
                    var root = Inflate(inflater, id, parent, false);
                    // Only the include's android:id is carried over here; Android also applies the
                    // include's layout_width, layout_height and other layout_ attributes to the
                    // included root.
                    SetId(root, (string)child.Attribute(AndroidNs + "id"));
                    parent.AddView(root);
                    continue;
                }
                var view = Create(inflater, parent, child);
                AddChildren(inflater, child, view as ViewGroup);
                parent?.AddView(view);
                SetSize(view, child);
            }
        }

        // The size the element's layout_width and layout_height give, set on the layout parameters its parent gave it.
        private static void SetSize(View view, XElement element)
        {
            if (view.LayoutParameters is not { } parameters)
                return;
            if (Size((string)element.Attribute(AndroidNs + "layout_width")) is int width)
                parameters.Width = width;
            if (Size((string)element.Attribute(AndroidNs + "layout_height")) is int height)
                parameters.Height = height;
        }

        private static int? Size(string text) => text switch
        {
            null => null,
            "match_parent" or "fill_parent" => ViewGroup.LayoutParams.MatchParent,
            "wrap_content" => ViewGroup.LayoutParams.WrapContent,
            _ => (int)(Dimension(text) + 0.5f),
        };

        private static View Create(LayoutInflater inflater, View parent, XElement element)
        {
            var tag = element.Name.LocalName == "view" ? (string)element.Attribute("class") : element.Name.LocalName;
            var attrs = new AttributeSetStandIn(element.Attributes().Where(a => !a.IsNamespaceDeclaration)
                .Select(a => (a.Name.NamespaceName, a.Name.LocalName, a.Value)));
            var view = DeviceHost.CreateView(inflater, parent, tag, attrs)
                       ?? throw new InflateException($"Error inflating class {tag}");
            SetId(view, (string)element.Attribute(AndroidNs + "id"));
            return view;
        }

        private static void SetId(View view, string id)
        {
            if (id == null)
                return;
            var name = id.Substring(id.IndexOf('/') + 1);
            var value = DeviceHost.ResourceId(name, "id");
            if (value == 0)
                Console.WriteLine($"[device] layout id {name} is not in Resource.Id");
            else
                view.Id = value;
        }
    }
}
