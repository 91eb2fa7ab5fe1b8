// Stand-in for Android.Views.LayoutInflater: builds views from the app's layout/*.axml files.
using System;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Host;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private readonly Context context;

        private LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        /// <summary>
        /// Each element names its view class (Android.Widget's, or a full class name);
        /// android:id, android:text, android:hint and android:visibility are read.
        /// </summary>
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(ResourceTable.File(resource)).Root);
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            // With attachToRoot false the root is not used here, unlike Android, which takes the
            // view's layout parameters from it.
            return view;
        }

        private View Build(XElement element)
        {
            var view = (View)Activator.CreateInstance(ViewType(element.Name.LocalName), context);
            var id = (string)element.Attribute(ResourceTable.AndroidNs + "id");
            if (id != null)
                view.Id = ResourceTable.Identifier("id", id.Substring(id.IndexOf('/') + 1));
            var text = (string)element.Attribute(ResourceTable.AndroidNs + "text");
            var textView = view as Android.Widget.TextView;
            if (text != null && textView != null)
                textView.Text = ResourceTable.Text(text);
            var hint = (string)element.Attribute(ResourceTable.AndroidNs + "hint");
            if (hint != null && textView != null)
                textView.Hint = ResourceTable.Text(hint);
            switch ((string)element.Attribute(ResourceTable.AndroidNs + "visibility"))
            {
                case "gone":
                    view.Visibility = ViewStates.Gone;
                    break;
                case "invisible":
                    view.Visibility = ViewStates.Invisible;
                    break;
            }
            foreach (var child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }

        /// <summary>
        /// A plain name is a class of Android.Widget or Android.Views; a qualified one, such as
        /// android.support.v7.widget.Toolbar, names a view class of the stand-in or the app.
        /// </summary>
        private static Type ViewType(string name)
        {
            var names = name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name };
            // Class names match ignoring case here, unlike Android, where they must match exactly.
            var type = names.SelectMany(n => new[] { typeof(View).Assembly, Phone.App }.Where(a => a != null).Select(a => a.GetType(n, false, true))).FirstOrDefault(t => t != null);
            // Android throws InflateException here, not InvalidOperationException.
            if (type == null)
                throw new InvalidOperationException("Binary XML file: Error inflating class " + name);
            return type;
        }
    }
}
