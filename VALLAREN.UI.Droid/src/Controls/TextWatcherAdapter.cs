/*
 * Bridges Android's ITextWatcher to ITextWatcherListener. Every text change passes the owning edit
 * text and its full new text on, while the before and after callbacks go to optional delegates.
 */
using System;
using Android.Widget;
using Android.Text;
using Java.Lang;

namespace VALLAREN.UI.Droid.Controls
{
	public class TextWatcherAdapter : Java.Lang.Object, ITextWatcher, INoCopySpan
	{
		private EditText view;
		private ITextWatcherListener _listener;

		public Action<ICharSequence, int, int, int> BeforeTextChanged { get; set; }
		public Action<IEditable> AfterTextChanged { get; set; }

		public TextWatcherAdapter(EditText editText, ITextWatcherListener listener)
		{
			view = editText;
			_listener = listener;
		}

		void ITextWatcher.OnTextChanged(ICharSequence s, int start, int before, int count)
		{
			// The listener is called without a check, so it must be non-null.
			_listener.OnTextChanged(view, s.ToString());
		}
		void ITextWatcher.AfterTextChanged(IEditable s)
		{
			if (this.AfterTextChanged != null)
				AfterTextChanged(s);
		}
		void ITextWatcher.BeforeTextChanged(ICharSequence s, int start, int count, int after)
		{
			if (BeforeTextChanged != null)
				BeforeTextChanged(s, start, count, after);
		}
	}
}
