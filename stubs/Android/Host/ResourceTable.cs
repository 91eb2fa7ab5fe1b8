// Stand-in for the phone's resource table: ids from the app's Resource designer (found by
// reflection), values and files from the app's Resources/ folder and its manifest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Host
{
    public static class ResourceTable
    {
        public static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        private static Dictionary<int, Tuple<string, string>> names;
        private static Dictionary<string, int> ids;
        private static Dictionary<string, XElement> values;
        private static XDocument manifest;

        private static string ResourcesFolder
        {
            get { return Path.Combine(Phone.AppFolder ?? AppContext.BaseDirectory, "Resources"); }
        }

        public static XDocument Manifest
        {
            get
            {
                if (manifest == null)
                {
                    var path = Path.Combine(Phone.AppFolder ?? AppContext.BaseDirectory, "Properties", "AndroidManifest.xml");
                    manifest = System.IO.File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("manifest"));
                }
                return manifest;
            }
        }

        public static string PackageName
        {
            get { return (string)Manifest.Root.Attribute("package") ?? (Phone.App == null ? "android.standin" : Phone.App.GetName().Name.ToLowerInvariant()); }
        }

        private static void Load()
        {
            if (ids != null)
                return;
            Android.Runtime.ResourceIdManager.UpdateIdValues();
            var found = new Dictionary<string, int>();
            var resource = Phone.App?.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.GetMethod("UpdateIdValues") != null);
            if (resource != null)
            {
                foreach (var kind in resource.GetNestedTypes())
                    foreach (var field in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                        found[kind.Name.ToLowerInvariant() + "/" + field.Name] = (int)field.GetValue(null);
            }
            names = new Dictionary<int, Tuple<string, string>>();
            foreach (var pair in found)
            {
                var parts = pair.Key.Split('/');
                names[pair.Value] = Tuple.Create(parts[0], parts[1]);
            }
            values = new Dictionary<string, XElement>();
            // Reads only the unqualified values folder, so qualified folders such as values-de or
            // values-land are never consulted, unlike Android, which picks them by the device's
            // configuration.
            var valuesFolder = Path.Combine(ResourcesFolder, "values");
            if (Directory.Exists(valuesFolder))
            {
                foreach (var file in Directory.GetFiles(valuesFolder, "*.xml"))
                    foreach (var element in XDocument.Load(file).Root.Elements())
                        values[KindOf(element.Name.LocalName) + "/" + (string)element.Attribute("name")] = element;
            }
            ids = found;
        }

        private static string KindOf(string element)
        {
            switch (element)
            {
                case "string-array":
                case "integer-array":
                    return "array";
                default:
                    return element;
            }
        }

        /// <summary>0 when the designer holds no such resource.</summary>
        public static int Identifier(string kind, string name)
        {
            Load();
            int id;
            return ids.TryGetValue(kind + "/" + name, out id) ? id : 0;
        }

        public static Tuple<string, string> NameOf(int id)
        {
            Load();
            Tuple<string, string> name;
            if (!names.TryGetValue(id, out name))
                throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            return name;
        }

        public static XElement Value(string kind, int id)
        {
            var name = NameOf(id);
            XElement value;
            if (name.Item1 != kind || !values.TryGetValue(kind + "/" + name.Item2, out value))
                throw new Android.Content.Res.Resources.NotFoundException(kind + " resource " + name.Item2 + " (0x" + id.ToString("x") + ")");
            return value;
        }

        /// <summary>
        /// Resolves a value such as "@string/x" to its text; other text comes back unchanged.
        /// </summary>
        public static string Text(string text)
        {
            if (text != null && text.StartsWith("@string/"))
                return Value("string", Identifier("string", text.Substring(8))).Value;
            return text;
        }

        /// <summary>The file of a layout, drawable or mipmap resource.</summary>
        public static string File(int id)
        {
            var name = NameOf(id);
            // Looks only in the unqualified folder named by the kind and takes the first file with
            // the name, whereas Android chooses among qualified folders such as drawable-hdpi by
            // the device's density and configuration.
            var folder = Path.Combine(ResourcesFolder, name.Item1);
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, name.Item2 + ".*").FirstOrDefault() : null;
            if (file == null)
                throw new Android.Content.Res.Resources.NotFoundException(name.Item1 + " resource " + name.Item2 + " (0x" + id.ToString("x") + ")");
            return file;
        }
    }
}
