// Stand-in for Android.Widget: the widgets of the phone stand-in.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public virtual string Text { get; set; } = "";
        public string Hint { get; set; }
        public Color TextColor { get; private set; }
        public Android.Views.InputMethods.ImeAction ImeOptions { get; set; }
        public Android.Text.InputTypes InputType { get; private set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public void SetTextColor(Android.Content.Res.ColorStateList colors)
        {
            // Keeps only the list's default color, while Android keeps the whole list and changes
            // the text color with the view's state, such as pressed or disabled.
            TextColor = new Color(colors.DefaultColor);
        }

        /// <summary>
        /// Ignores the flag; in Android it makes focusing the field select all of its text.
        /// </summary>
        public void SetSelectAllOnFocus(bool selectAllOnFocus)
        {
        }

        public void SetRawInputType(Android.Text.InputTypes type)
        {
            InputType = type;
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    /// <summary>The value always stays within the bounds.</summary>
    public class NumberPicker : LinearLayout
    {
        private int value;

        public NumberPicker(Context context) : base(context)
        {
        }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }

        public int Value
        {
            get { return Math.Min(Math.Max(value, MinValue), MaxValue); }
            set { this.value = value; }
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public Bitmap Bitmap { get; private set; }
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

        public void SetImageBitmap(Bitmap bitmap)
        {
            // Sets only Bitmap and leaves Drawable as it was, whereas Android wraps the bitmap in
            // a drawable that the view's Drawable then returns.
            Bitmap = bitmap;
        }

        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable)
        {
            Drawable = drawable;
        }

        public void SetImageResource(int resId)
        {
            Drawable = Android.Graphics.Drawables.Drawable.FromResource(resId);
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action DataSetChanged;

        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            var handler = DataSetChanged;
            if (handler != null)
                handler();
        }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public bool PerformItemClick(View view, int position, long id)
        {
            var handler = ItemClick;
            if (handler == null)
                return false;
            handler(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
    }

    /// <summary>
    /// Its rows are the adapter's views, built anew whenever the adapter reports a change.
    /// </summary>
    public class ListView : AdapterView
    {
        private BaseAdapter adapter;

        public ListView(Context context) : base(context)
        {
        }

        public bool TextFilterEnabled { get; set; }
        public bool FastScrollEnabled { get; set; }
        public View EmptyView { get; set; }

        public BaseAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null)
                    adapter.DataSetChanged -= Fill;
                adapter = value;
                if (adapter != null)
                    adapter.DataSetChanged += Fill;
                Fill();
            }
        }

        private void Fill()
        {
            RemoveAllViews();
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
                AddView(adapter.GetView(i, null, this));
            if (EmptyView != null)
                EmptyView.Visibility = adapter.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    /// <summary>
    /// A shown toast is kept in the phone's list of toasts.
    /// </summary>
    public class Toast : Java.Lang.Object
    {
        private string text;

        public Toast(Context context)
        {
        }

        public View View { get; set; }
        public GravityFlags Gravity { get; private set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The duration is dropped, unlike Android, where it sets how long the toast stays on
            // screen.
            return new Toast(context) { text = text };
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
            Gravity = gravity;
        }

        public void Show()
        {
            var shown = text;
            if (View != null)
                shown = string.Join(" ", System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<TextView>(View.Shown()), t => t.Text));
            lock (Android.Host.Phone.Toasts)
                Android.Host.Phone.Toasts.Add(shown);
        }
    }
}
