// Stand-in for Android.Views' options menu, soft input modes and input method actions.
using System;
using System.Collections.Generic;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateAlwaysHidden = 3,
        AdjustPan = 32
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        int Order { get; }
        string Title { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetShowAsAction(ShowAsAction actionEnum);
    }

    public interface IMenu
    {
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);
    }

    internal class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        /// <summary>
        /// The group id is ignored in this stub, and the title is read as a string resource when
        /// the item is added.
        /// </summary>
        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            var item = new MenuItem(itemId, order, Android.Host.ResourceTable.Value("string", titleRes).Value);
            Items.Add(item);
            return item;
        }

        private class MenuItem : Java.Lang.Object, IMenuItem
        {
            public MenuItem(int itemId, int order, string title)
            {
                ItemId = itemId;
                Order = order;
                Title = title;
            }

            public int ItemId { get; private set; }
            public int Order { get; private set; }
            public string Title { get; private set; }

            public IMenuItem SetIcon(int iconRes)
            {
                Android.Host.ResourceTable.File(iconRes);
                return this;
            }

            /// <summary>
            /// The value is dropped in this stub, unlike Android, which uses it to decide whether
            /// the item shows in the action bar.
            /// </summary>
            public IMenuItem SetShowAsAction(ShowAsAction actionEnum)
            {
                return this;
            }
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Unspecified = 0,
        None = 1,
        Go = 2,
        Search = 3,
        Send = 4,
        Next = 5,
        Done = 6
    }
}
