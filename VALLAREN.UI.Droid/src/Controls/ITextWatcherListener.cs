/*
 * Callback that receives an edit text and its full new text.
 */
using System;
using Android.Widget;

namespace VALLAREN.UI.Droid.Controls
{
	public interface ITextWatcherListener
	{
		void OnTextChanged(EditText view, String str);
	}
}
