// Stand-in for Android.App.AlertDialog: a dialog shows on the device's screen log; one that offers a
// choice of buttons asks the person which to press, and that button's handler runs on the main loop.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
	public class DialogClickEventArgs : EventArgs { }

	public class AlertDialog
	{
		public class Builder
		{
			readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new List<(string, EventHandler<DialogClickEventArgs>)> ();
			string title, message;

			public Builder (Context context) { }

			public Builder SetTitle (string title) { this.title = title; return this; }
			public Builder SetMessage (string message) { this.message = message; return this; }

			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add ((text, handler)); return this; }
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) { buttons.Add ((text, handler)); return this; }

			public AlertDialog Show ()
			{
				var dialog = new AlertDialog ();
				var text = $"Dialog: {title} / {message}";
				Device.Show (text + string.Concat (buttons.Select (b => $" [{b.Text}]")));
				if (buttons.Count > 1)
					Device.Post (() => {
						var answer = Device.Ask ($"{text} ({string.Join (" / ", buttons.Select (b => b.Text.ToLowerInvariant ()))})")?.Trim ();
						buttons.FirstOrDefault (b => string.Equals (b.Text, answer, StringComparison.OrdinalIgnoreCase)).Handler?.Invoke (dialog, new DialogClickEventArgs ());
					});
				return dialog;
			}
		}
	}
}
