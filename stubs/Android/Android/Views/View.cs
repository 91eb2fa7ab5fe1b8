// Stand-in for Android.Views: the view tree of the phone stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        Center = 17,
        CenterHorizontal = 1,
        CenterVertical = 16,
        Top = 48,
        Bottom = 80,
        Left = 3,
        Right = 5
    }

    public enum WindowManagerTypes
    {
        Application = 2,
        SystemAlert = 2003,
        SystemError = 2010
    }

    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }
        public virtual int Id { get; set; } = NoId;
        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public Drawable Background { get; private set; }
        public Java.Lang.Object Tag { get; set; }
        public int MinimumWidth { get; private set; }
        public int MinimumHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public event EventHandler Click;

        /// <summary>Runs the click handlers; false when there are none.</summary>
        public bool PerformClick()
        {
            var handler = Click;
            if (handler == null)
                return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetMinimumWidth(int minWidth)
        {
            MinimumWidth = minWidth;
        }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
        }

        public void SetBackgroundColor(Color color)
        {
            Background = new ColorDrawable(color);
        }

        public void SetBackgroundDrawable(Drawable background)
        {
            Background = background;
        }

        /// <summary>A colour or a drawable of the app's resources.</summary>
        public void SetBackgroundResource(int resid)
        {
            Background = Drawable.FromResource(resid);
        }

        public View FindViewById(int id)
        {
            return Find(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Find(id);
        }

        internal virtual View Find(int id)
        {
            return Id == id ? this : null;
        }

        /// <summary>The views of this tree that are shown, this one first.</summary>
        internal IEnumerable<View> Shown()
        {
            if (Visibility != ViewStates.Visible)
                yield break;
            yield return this;
            foreach (var child in ShownChildren())
                foreach (var view in child.Shown())
                    yield return view;
        }

        /// <summary>The children that are on the screen when this view is.</summary>
        internal virtual IEnumerable<View> ShownChildren()
        {
            yield break;
        }
    }

    public class ViewGroup : View, IViewParent
    {
        private readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public int ChildCount
        {
            get { return children.Count; }
        }

        public View GetChildAt(int index)
        {
            return index >= 0 && index < children.Count ? children[index] : null;
        }

        public virtual void AddView(View child)
        {
            // Android throws IllegalStateException here, not InvalidOperationException.
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            child.Parent = this;
            children.Add(child);
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        internal override View Find(int id)
        {
            var found = base.Find(id);
            for (int i = 0; found == null && i < children.Count; i++)
                found = children[i].Find(id);
            return found;
        }

        internal override IEnumerable<View> ShownChildren()
        {
            return children.Where(c => c.Visibility == ViewStates.Visible);
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>The stand-in's screen is 720 by 1280 pixels.</summary>
    public class Display : Java.Lang.Object
    {
        public int Width
        {
            get { return 720; }
        }

        public int Height
        {
            get { return 1280; }
        }
    }

    public class Window : Java.Lang.Object
    {
        public WindowManagerTypes Type { get; private set; } = WindowManagerTypes.Application;

        public void SetType(WindowManagerTypes type)
        {
            Type = type;
        }
    }
}
