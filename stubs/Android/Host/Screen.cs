// Stand-in for the phone's screen and touch input: the screen as text, and taps, typing, list
// rows, dialog buttons, pickers, back, menu and tabs, each run on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    public static class Screen
    {
        private static int toastsShown;
        private static int outsideShown;

        /// <summary>
        /// The top activity's shown views, then the dialogs over it, the status bar's location
        /// icon, then the toasts and outside intents that came since the last read.
        /// </summary>
        public static string Read()
        {
            return Phone.RunOnMain(() =>
            {
                var text = new StringBuilder();
                var top = Phone.Activities.Top;
                if (top == null)
                    text.AppendLine(Phone.Activities.Closed ? "== (the app is closed)" : "== (no activity)");
                else
                {
                    text.AppendLine("== " + top.GetType().Name);
                    if (top.ContentView != null)
                        Write(text, top.ContentView, "");
                }
                foreach (var dialog in Dialogs())
                {
                    text.AppendLine("== dialog" + (string.IsNullOrEmpty(dialog.Title) ? "" : ": " + dialog.Title));
                    var alert = dialog as AlertDialog;
                    if (alert == null)
                        continue;
                    if (!string.IsNullOrEmpty(alert.Message))
                        text.AppendLine(alert.Message);
                    if (alert.View != null)
                        Write(text, alert.View, "");
                    foreach (var button in alert.Buttons)
                        text.AppendLine("[" + ((DialogButtonType)button.Key).ToString().ToLowerInvariant() + "] (" + button.Value.Text + ")");
                }
                if (Phone.Locations.Count > 0)
                    text.AppendLine("== status bar: location in use");
                lock (Phone.Toasts)
                {
                    foreach (var toast in Phone.Toasts.Skip(toastsShown))
                        text.AppendLine("== toast: " + toast);
                    toastsShown = Phone.Toasts.Count;
                }
                lock (Phone.Activities.Outside)
                {
                    foreach (var intent in Phone.Activities.Outside.Skip(outsideShown))
                        text.AppendLine("== started: " + intent);
                    outsideShown = Phone.Activities.Outside.Count;
                }
                return text.ToString();
            });
        }

        private static List<Dialog> Dialogs()
        {
            lock (Phone.Dialogs)
                return Phone.Dialogs.Where(d => d.IsShowing).ToList();
        }

        public static string IdName(View view)
        {
            if (view.Id == View.NoId)
                return null;
            try
            {
                return ResourceTable.NameOf(view.Id).Item2;
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return "#" + view.Id;
            }
        }

        private static void Write(StringBuilder text, View view, string indent)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var line = Describe(view);
            if (line != null)
                text.AppendLine(indent + line);
            var list = view as ListView;
            var rows = 0;
            foreach (var child in view.ShownChildren())
            {
                if (list != null)
                    text.AppendLine(indent + "  row " + rows++ + ":");
                Write(text, child, list != null ? indent + "    " : indent);
            }
        }

        private static string Describe(View view)
        {
            var id = IdName(view);
            var name = id == null ? "" : "[" + id + "] ";
            if (view is ListView)
                return name + "list of " + ((ListView)view).ChildCount + " rows";
            if (view is com.refractored.PagerSlidingTabStrip)
                return name + "tabs: " + ((com.refractored.PagerSlidingTabStrip)view).ChildCount;
            if (view is NumberPicker)
            {
                var picker = (NumberPicker)view;
                return name + picker.Value + " (" + picker.MinValue + ".." + picker.MaxValue + ")";
            }
            if (view is EditText)
            {
                var edit = (EditText)view;
                return name + "_" + edit.Text + "_" + (string.IsNullOrEmpty(edit.Hint) ? "" : " (" + edit.Hint + ")");
            }
            if (view is Button)
                return name + "(" + ((Button)view).Text + ")";
            if (view is TextView)
                return id == null && string.IsNullOrEmpty(((TextView)view).Text) ? null : name + ((TextView)view).Text;
            if (view is ImageView)
            {
                var drawable = ((ImageView)view).Drawable;
                return id == null && drawable == null ? null : name + "<" + (drawable == null ? "" : drawable.Name) + ">";
            }
            return null;
        }

        /// <summary>
        /// The shown view with the id: in the top dialog if one is shown, else in the activity,
        /// or inside row N of the shown list.
        /// </summary>
        private static View Find(string idName, int? row = null)
        {
            var id = ResourceTable.Identifier("id", idName);
            if (id == 0)
                throw new ArgumentException("No id " + idName + " in the app's resources.");
            var dialog = Dialogs().OfType<AlertDialog>().LastOrDefault();
            IEnumerable<View> roots = dialog != null ? new[] { dialog.View } : new[] { Phone.Activities.Top?.ContentView };
            if (row != null)
                roots = roots.Where(r => r != null).SelectMany(r => r.Shown()).OfType<ListView>().Select(l => l.GetChildAt(row.Value));
            var view = roots.Where(r => r != null).SelectMany(r => r.Shown()).FirstOrDefault(v => v.Id == id);
            if (view == null)
                throw new ArgumentException("No view " + idName + (row == null ? "" : " in row " + row) + " on the screen.");
            return view;
        }

        private static void Act(Action action)
        {
            Phone.RunOnMain(action);
            Phone.WaitIdle();
        }

        public static void Tap(string idName, int? row = null)
        {
            Act(() => Find(idName, row).PerformClick());
        }

        public static void Type(string idName, string text)
        {
            // The whole text is replaced in one step, while a typing user changes it one key at a
            // time, with a text change for each key.
            Act(() => ((TextView)Find(idName)).Text = text);
        }

        public static void Pick(string idName, int value)
        {
            Act(() => ((NumberPicker)Find(idName)).Value = value);
        }

        public static void Item(string listIdName, int row)
        {
            Act(() =>
            {
                var list = (ListView)Find(listIdName);
                if (row < 0 || row >= list.ChildCount)
                    throw new ArgumentException("The list has no row " + row + ".");
                // The row's child index is passed as both the position and the id; Android passes
                // the adapter's item id, and counts positions from the adapter's first item rather
                // than from the first shown child.
                list.PerformItemClick(list.GetChildAt(row), row, row);
            });
        }

        public static void Button(DialogButtonType which)
        {
            Act(() =>
            {
                var dialog = Dialogs().OfType<AlertDialog>().LastOrDefault();
                if (dialog == null)
                    throw new InvalidOperationException("No dialog is shown.");
                dialog.Press(which);
            });
        }

        /// <summary>Back closes the top dialog, else goes to the activity.</summary>
        public static void Back()
        {
            Act(() =>
            {
                var dialog = Dialogs().LastOrDefault();
                // Back dismisses the top dialog even when it is not cancelable, and without
                // calling its cancel listener; on Android, back cancels a dialog only if the
                // dialog is cancelable.
                if (dialog != null)
                    dialog.Dismiss();
                else if (Phone.Activities.Top != null)
                    Phone.Activities.Top.OnBackPressed();
            });
        }

        /// <summary>The titles of the top activity's options menu; with a number, picks that item (from 1).</summary>
        public static IList<string> Menu(int? pick = null)
        {
            var titles = Phone.RunOnMain(() =>
            {
                var menu = new Android.Views.Menu();
                var activity = Phone.Activities.Top;
                // Only OnCreateOptionsMenu runs, on a new menu for each call; Android also calls
                // OnPrepareOptionsMenu before it shows the menu.
                activity.OnCreateOptionsMenu(menu);
                var items = menu.Items.OrderBy(i => i.Order).ToList();
                if (pick != null)
                    activity.OnOptionsItemSelected(items[pick.Value - 1]);
                return items.Select(i => i.Title).ToList();
            });
            Phone.WaitIdle();
            return titles;
        }

        public static void Page(int position)
        {
            Act(() =>
            {
                var tabs = Phone.Activities.Top?.ContentView?.Shown().OfType<com.refractored.PagerSlidingTabStrip>().FirstOrDefault();
                if (tabs == null)
                    throw new InvalidOperationException("No tabs on the screen.");
                tabs.SelectTab(position);
            });
        }
    }
}
