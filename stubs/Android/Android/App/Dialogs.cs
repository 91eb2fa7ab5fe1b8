// Stand-in for Android.App's dialogs: a shown dialog is on the phone's screen until dismissed.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Host;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3
    }

    public class Dialog : Java.Lang.Object
    {
        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; private set; }
        public Window Window { get; } = new Window();
        public string Title { get; protected set; }
        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            lock (Phone.Dialogs)
                if (!Phone.Dialogs.Contains(this))
                    Phone.Dialogs.Add(this);
        }

        public void Hide()
        {
            IsShowing = false;
            lock (Phone.Dialogs)
                Phone.Dialogs.Remove(this);
        }

        public void Dismiss()
        {
            // Dismiss does no more than Hide in this stub, whereas on Android hide keeps the
            // dialog for a later show and dismiss also removes its window.
            Hide();
        }

        /// <summary>
        /// Empty body here, whereas Android records whether a touch outside the dialog cancels it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }
    }

    public class AlertDialog : Dialog
    {
        private readonly Dictionary<int, Button> buttons = new Dictionary<int, Button>();
        private readonly Dictionary<int, EventHandler<DialogClickEventArgs>> handlers = new Dictionary<int, EventHandler<DialogClickEventArgs>>();

        protected AlertDialog(Context context) : base(context)
        {
        }

        public string Message { get; protected set; }
        public View View { get; private set; }

        public Button GetButton(int whichButton)
        {
            Button button;
            return IsShowing && buttons.TryGetValue(whichButton, out button) ? button : null;
        }

        public IEnumerable<KeyValuePair<int, Button>> Buttons
        {
            get { return buttons; }
        }

        /// <summary>
        /// A button whose Click has handlers runs only those, and the dialog stays; otherwise the
        /// builder's handler runs and the dialog closes.
        /// </summary>
        public void Press(DialogButtonType which)
        {
            Button button;
            if (!buttons.TryGetValue((int)which, out button))
                throw new InvalidOperationException("The dialog has no " + which + " button.");
            if (button.PerformClick())
                return;
            Dismiss();
            EventHandler<DialogClickEventArgs> handler;
            if (handlers.TryGetValue((int)which, out handler) && handler != null)
                handler(this, new DialogClickEventArgs((int)which));
        }

        public class Builder : Java.Lang.Object
        {
            private readonly AlertDialog dialog;

            public Builder(Context context)
            {
                dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                dialog.Message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                dialog.View = view;
                return this;
            }

            /// <summary>
            /// The argument is ignored here, whereas Android uses it to decide whether the back key
            /// cancels the dialog.
            /// </summary>
            public Builder SetCancelable(bool cancelable)
            {
                return this;
            }

            private Builder SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.buttons[(int)which] = new Button(dialog.Context) { Text = text };
                dialog.handlers[(int)which] = handler;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Positive, text, handler);
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Negative, text, handler);
            }

            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton(DialogButtonType.Neutral, text, handler);
            }

            public AlertDialog Create()
            {
                return dialog;
            }

            public AlertDialog Show()
            {
                dialog.Show();
                return dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public static ProgressDialog Show(Context context, string title, string message)
        {
            var dialog = new ProgressDialog(context) { Title = title, Message = message };
            dialog.Show();
            return dialog;
        }
    }
}
