// Stand-in for Android's SharedPreferences: one XML file per name in the phone's data folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    internal class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly object fileLock = new object();
        private readonly string path;

        private SharedPreferences(string path)
        {
            this.path = path;
        }

        internal static SharedPreferences Open(string name)
        {
            return new SharedPreferences(Path.Combine(Android.Host.Phone.DataFolder, "shared_prefs", name + ".xml"));
        }

        /// <summary>
        /// Every getter reloads the file, so nothing is cached in memory, unlike Android, which
        /// loads the file once and serves reads from memory.
        /// </summary>
        private Dictionary<string, XElement> Read()
        {
            lock (fileLock)
            {
                if (!File.Exists(path))
                    return new Dictionary<string, XElement>();
                return XDocument.Load(path).Root.Elements().ToDictionary(e => (string)e.Attribute("name"));
            }
        }

        private string Value(string key)
        {
            XElement element;
            if (!Read().TryGetValue(key, out element))
                return null;
            return element.Name == "string" ? element.Value : (string)element.Attribute("value");
        }

        /// <summary>
        /// A value stored under another type is parsed if its text fits, where Android throws
        /// ClassCastException for a value of the wrong type.
        /// </summary>
        public int GetInt(string key, int defValue)
        {
            var value = Value(key);
            return value == null ? defValue : int.Parse(value, CultureInfo.InvariantCulture);
        }

        public long GetLong(string key, long defValue)
        {
            var value = Value(key);
            return value == null ? defValue : long.Parse(value, CultureInfo.InvariantCulture);
        }

        public bool GetBoolean(string key, bool defValue)
        {
            var value = Value(key);
            return value == null ? defValue : bool.Parse(value);
        }

        public string GetString(string key, string defValue)
        {
            return Value(key) ?? defValue;
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences preferences;
            private readonly List<Action<Dictionary<string, XElement>>> changes = new List<Action<Dictionary<string, XElement>>>();

            public Editor(SharedPreferences preferences)
            {
                this.preferences = preferences;
            }

            private ISharedPreferencesEditor Put(string type, string key, string value)
            {
                changes.Add(map => map[key] = type == "string"
                    ? new XElement(type, new XAttribute("name", key), value)
                    : new XElement(type, new XAttribute("name", key), new XAttribute("value", value)));
                return this;
            }

            public ISharedPreferencesEditor PutInt(string key, int value)
            {
                return Put("int", key, value.ToString(CultureInfo.InvariantCulture));
            }

            public ISharedPreferencesEditor PutLong(string key, long value)
            {
                return Put("long", key, value.ToString(CultureInfo.InvariantCulture));
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value)
            {
                return Put("boolean", key, value ? "true" : "false");
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                if (value == null)
                    return Remove(key);
                return Put("string", key, value);
            }

            public ISharedPreferencesEditor Remove(string key)
            {
                changes.Add(map => map.Remove(key));
                return this;
            }

            /// <summary>
            /// Always returns true, and a failed write throws instead, where Android's commit
            /// returns false when the write fails.
            /// </summary>
            public bool Commit()
            {
                lock (fileLock)
                {
                    var map = preferences.Read();
                    foreach (var change in changes)
                        change(map);
                    changes.Clear();
                    Directory.CreateDirectory(Path.GetDirectoryName(preferences.path));
                    new XDocument(new XElement("map", map.Values)).Save(preferences.path);
                }
                return true;
            }
        }
    }
}
