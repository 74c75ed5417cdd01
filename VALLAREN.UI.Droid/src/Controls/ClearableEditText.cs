/*
 * An EditText that shows a right-hand icon while focused with text, clears the field when that
 * icon area is tapped, and can check its text as an email address, swapping the icon for ok or ko
 * drawables. The control registers itself as its own touch, focus and text listener (through
 * TextWatcherAdapter). Listeners set from outside are stored and called after its own handling.
 * Errors take two steps: SetError only sets a flag and raises ErrorEventHandler, and the next
 * touch applies the error background and text color.
 */
using System;
using Android.Content;
using Android.Support.V4.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Views;
using Android.Widget;
using VALLAREN.UI.Droid.Helpers;
using VALLAREN.UI.Droid;

namespace VALLAREN.UI.Droid.Controls
{
	[Android.Runtime.Register ("jr.ui.droid.controls.ClearableEditText")]
	public class ClearableEditText : EditText, View.IOnTouchListener, View.IOnFocusChangeListener, ITextWatcherListener
	{
		public interface IListener
		{
			void didClearText();
		}

		/// <summary>
		/// Set by SetError. The next OnTouch applies the error look and then clears the flag, so
		/// the look is applied once per error.
		/// </summary>
		private Boolean _modifyGraphicResource = false;

		private Boolean verifyEmail;
		/// <summary>
		/// Starts as the XML right drawable or the default cross. CheckVerifyEmail may replace it
		/// with the ok or ko drawable, which do not get the tint set in init.
		/// </summary>
		private Drawable clearIcon;
		private IListener listener;
		private Context _context;
		private Boolean leftPadding;
		private Boolean changeBackgroundWhenError;
		/// <summary>
		/// Outside listeners are kept here because the base view's listener slots hold this object.
		/// OnTouch and OnFocusChange forward to them.
		/// </summary>
		private View.IOnTouchListener touchListener;
		private View.IOnFocusChangeListener focusListener;

		public void SetListener(IListener listener)
		{
			this.listener = listener;
		}

		public EventHandler ClearEventHandler { get; set; }

		public EventHandler ErrorEventHandler { get; set; }

		public EventHandler BackEventHandler { get; set; }

		public event EventHandler TouchEditText;

		public ClearableEditText(Context context) : base(context)
		{
			init(context, null);
		}

		public ClearableEditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			init(context, attrs);
		}

		public ClearableEditText(Context context, IAttributeSet attrs, Int32 defStyle): base(context, attrs, defStyle)
		{
			init(context, attrs);
		}

		/// <summary>
		/// Stores the listener instead of registering it, so callers cannot replace this control's
		/// own handler. Init uses base.SetOnTouchListener to get past this override.
		/// </summary>
		public override void SetOnTouchListener(View.IOnTouchListener l)
		{
			this.touchListener = l;
		}

		public override View.IOnFocusChangeListener OnFocusChangeListener
		{
			set {
				this.focusListener = value;
			}
		}

		/// <summary>
		/// Back is reported on key up, before the keyboard handles it, and still goes to base so
		/// default handling continues.
		/// </summary>
		public override Boolean OnKeyPreIme(Keycode keyCode, KeyEvent e)
		{
			if (BackEventHandler != null && keyCode == Keycode.Back && e.Action == KeyEventActions.Up)
				BackEventHandler(this, EventArgs.Empty);
			return base.OnKeyPreIme(keyCode, e);
		}

		public Boolean OnTouch(View v, MotionEvent e)
		{
			if (_modifyGraphicResource)
			{
				ModifyResourceCompatibility (Resource.Drawable.bg_error_input_box, Resource.Color.colorErrorInputBox);
				_modifyGraphicResource = false;
			}

			// While the right-hand icon shows, a tap on the icon area (x past tapX) clears the
			// field; other taps fall through.
			if (this.GetCompoundDrawables()[2] != null)
			{
				var x = e.GetX();
				// Example: with a width of 400, a right padding of 20 and a 48-wide icon, tapX is
				// 332, so a touch at x 350 hits the icon.
				var tapX = Width - PaddingRight - clearIcon.IntrinsicWidth;
				if(x > tapX && e.Action == MotionEventActions.Up) 
				{
					Text = "";
					SetClearIconVisible (false, -1);
					if (_context != null)
						SetHintTextColor (ContextCompat.GetColorStateList (_context, Resource.Color.colorLabelInputBox));
					
					if(listener != null)
					{
						listener.didClearText();
					}
				}
				// Every touch in the icon area is consumed, including Down and Move, so the
				// outside listener never sees it. Only Up clears the field.
				if (x > tapX)
					return true;
			}

			// With no outside listener, touches outside the icon are left unhandled and the icon
			// is not refreshed.
			if(touchListener != null)
			{
				SetClearIconVisible(!String.IsNullOrEmpty(Text), v.Id);
				return touchListener.OnTouch(v, e);
			}
			return false;
		}

		public void OnFocusChange(View v, Boolean hasFocus)
		{
			if (hasFocus) 
			{
				// With email checking on, gaining focus does not show the icon. It appears from
				// text changes instead.
				if (!verifyEmail)
				{
					SetClearIconVisible(!String.IsNullOrEmpty(Text), v.Id);
				}
			} 
			else 
			{
				// Losing focus hides the icon. If both flags are set, IsValidEmail runs, and it
				// calls SetError on a bad address.
				SetClearIconVisible(false, -1);
				if (verifyEmail && changeBackgroundWhenError)
					IsValidEmail (this.Text);
			}
			if (focusListener != null)
				focusListener.OnFocusChange (v, hasFocus);
		}

		public void OnTextChanged(EditText view, String text)
		{
			// Text changes update the icon only while focused and only when
			// changeBackgroundWhenError is off.
			if (IsFocused && !changeBackgroundWhenError)
			{
				SetClearIconVisible(!String.IsNullOrEmpty(text), view.Id);
				CheckVerifyEmail ();
			}
		}

		private void CheckVerifyEmail ()
		{
			if (verifyEmail) 
			{
				if (IsValidEmail(this.Text))
				{
					// Compares the bitmaps of the current icon and the ok drawable, and reloads
					// only when they differ.
					if ( (clearIcon as BitmapDrawable).Bitmap != (ContextCompat.GetDrawable(_context, getDefaultOkIconId()) as BitmapDrawable).Bitmap)	
					{
						clearIcon = ContextCompat.GetDrawable(_context, getDefaultOkIconId());
						// SetCompoundDrawables draws with the drawable's own bounds, so each new
						// icon needs them set.
						clearIcon.Bounds = new Rect(0, 0, clearIcon.IntrinsicWidth, clearIcon.IntrinsicHeight);
					}
				}
				else if ( (clearIcon as BitmapDrawable).Bitmap != (ContextCompat.GetDrawable(_context, getDefaultKoIconId()) as BitmapDrawable).Bitmap)	
				{
					clearIcon = ContextCompat.GetDrawable(_context, getDefaultKoIconId());
					clearIcon.Bounds = new Rect(0, 0, clearIcon.IntrinsicWidth, clearIcon.IntrinsicHeight);
				}
			}
		}

		/// <summary>
		/// Order matters: clearIcon must exist and have bounds before SetClearIconVisible runs, and the
		/// base setters register this object as the only real listener.
		/// </summary>
		private void init(Context context, IAttributeSet attrs)
		{
			// Reads the control's XML options. The undercolor defaults to white and tints the
			// icon.
			var a = context.ObtainStyledAttributes(attrs, Resource.Styleable.ClearableEditText, 0, 0);

			var defaultBackground = a.GetColor(Resource.Styleable.ClearableEditText_undercolor, (int)Color.White);
			leftPadding = a.GetBoolean(Resource.Styleable.ClearableEditText_leftPadding, false);
			changeBackgroundWhenError = a.GetBoolean (Resource.Styleable.ClearableEditText_changeBackgroundWhenError, false);
			verifyEmail = a.GetBoolean (Resource.Styleable.ClearableEditText_verifyEmail, false);

			_context = context;
			// Index 2 is the right-hand drawable, in left, top, right, bottom order.
			clearIcon = GetCompoundDrawables() [2];

			if (clearIcon == null) 
			{
				clearIcon = ContextCompat.GetDrawable (_context, getDefaultClearIconId());
			}
			clearIcon.Bounds = new Rect(0, 0, clearIcon.IntrinsicWidth, clearIcon.IntrinsicHeight);
			// SrcAtop paints the undercolor over the icon's opaque pixels only.
			clearIcon.SetColorFilter (new Color ((int)defaultBackground), PorterDuff.Mode.SrcAtop);
			SetClearIconVisible(false, -1);
			base.SetOnTouchListener(this);
			base.OnFocusChangeListener = this;
			AddTextChangedListener(new TextWatcherAdapter(this, this));
		}

		/// <summary>
		/// Rebuilds the compound drawables, keeping left, top and bottom and putting the icon or
		/// nothing on the right. An id of -1 means no view. Left padding is 35dp with leftPadding
		/// and 10dp without. Right padding is 18dp for ProfileEmailEdit and 10dp otherwise.
		/// </summary>
		protected void SetClearIconVisible(Boolean visible, Int32 id)
		{
			var x = visible ? clearIcon : null;
			SetCompoundDrawables(GetCompoundDrawables()[0], GetCompoundDrawables()[1], x, GetCompoundDrawables()[3]);

			if (-1 != id && id == Resource.Id.ProfileEmailEdit) 
			{
				this.SetPadding((int)UiUtils.ConvertDpToPx(_context, leftPadding ? 35 : 10), 0, (int)UiUtils.ConvertDpToPx(_context, 18), 0);
				return;
			}
			this.SetPadding((int)UiUtils.ConvertDpToPx(_context, leftPadding ? 35 : 10), 0, (int)UiUtils.ConvertDpToPx(_context, 10), 0);
		}

		private Boolean IsValidEmail(String email)
		{
			// Empty or null text is invalid but does not call SetError. Only a non-matching
			// address does.
			if (String.IsNullOrEmpty (email))
				return false;

			Boolean isValid;
			var matcher = Android.Util.Patterns.EmailAddress.Matcher(email);
			if (matcher.Matches())
				isValid = true;
			else
			{
				isValid = false;
				SetError ();
			}
			return isValid;
		}

		private int getDefaultClearIconId()
		{
			int id = Resource.Drawable.ActionCross;
			// A zero resource id falls back to the fixed id below.
			if (id == 0) 
			{ 
				id = 17301610; 
			}
			return id;
		}

		private int getDefaultOkIconId()
		{
			return Resource.Drawable.ok;
		}

		private int getDefaultKoIconId()
		{
			return Resource.Drawable.ko;
		}

		#region Error notifier functions

		/// <summary>
		/// Does nothing unless changeBackgroundWhenError is set.
		/// </summary>
		public void SetError()
		{
			if (changeBackgroundWhenError) 
			{
				_modifyGraphicResource = true;

				if(ErrorEventHandler != null)
					ErrorEventHandler(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Takes a ready drawable, while ModifyResourceCompatibility below takes a background
		/// resource id. Both read the text color from a color resource.
		/// </summary>
		private void ModifyResource(Android.Graphics.Drawables.Drawable background, int colorText)
		{
			this.Background = background;
			this.SetTextColor(ContextCompat.GetColorStateList(_context, colorText));
		}

		private void ModifyResourceCompatibility(int backgroundResource, int colorText)
		{
			this.SetBackgroundResource(backgroundResource);
			this.SetTextColor(ContextCompat.GetColorStateList(_context, colorText));
		}

		#endregion
	}
}
