/*
 * Small UI helpers: dp and px conversion by display density, toolbar and screen sizes, text width
 * measurement, and toasts posted through a Handler. Screen width and height are measured once and
 * cached in static fields, and GetWidthTextView builds on the cached width. ShowToast wraps its
 * message in HandlerRunnable so the toast is raised from the Handler's message queue.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidHUD;
using Java.Lang;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Core.ViewModels;
using Exception = System.Exception;
using LinearLayout = Android.Widget.LinearLayout;
using Object = Java.Lang.Object;
using VALLAREN.UI.Droid.Views;
using VALLAREN.UI.Droid.Views.Fragments;
using VALLAREN.BL.Core;
using Android.Support.Design.Widget;
using Android.Support.V7.App;
using Android.Graphics.Drawables;
using MvvmCross.Plugins.Messenger;
using Android.Text;
using MvvmCross.Platform;
using Product.Droid;

namespace VALLAREN.UI.Droid.Helpers
{
        public class UiUtils
        {
                /// <summary>
                /// Java-side Runnable carrying a context and a message, so that a toast can be
                /// queued on a Handler.
                /// </summary>
                class HandlerRunnable : Object, IRunnable
                {
                        Context Context { get; set; }

                        string Message { get; set; }

                        public HandlerRunnable(Context context, string message)
                        {
                                Context = context;
                                Message = message;
                        }

                        public void Run()
                        {
                                Toast.MakeText(Context, Message, ToastLength.Short).Show();
                        }
                }

                /// <summary>
                /// Convert DP To PX based on Device Resolution
                /// </summary>
                /// <param name="context">Current Context</param>
                /// <param name="sizeInDp">to be in DP</param>
                public static float ConvertDpToPx(Context context, int sizeInDp)
                {
                        var displayMetrics = context.Resources.DisplayMetrics;
                        // Example: 16 dp at density 2.0 gives 32 px; at 1.5 it gives 24 px.
                        var Px = sizeInDp * displayMetrics.Density;
                        return Px;
                }

                /// <summary>
                /// Convert PX To DP based on Device Resolution
                /// </summary>
                /// <param name="context">Current Context</param>
                /// <param name="sizeInPx">to be in PX</param>
                public static float ConvertPxToDp(Context context, int sizeInPx)
                {
                        var displayMetrics = context.Resources.DisplayMetrics;
                        // The inverse of ConvertDpToPx: 48 px at density 3.0 gives 16 dp. The int
                        // is divided by a float, so the result keeps its fraction.
                        var dp = sizeInPx / displayMetrics.Density;
                        return dp;
                }

                /// <summary>
                /// Get ToolBarHeight based on context
                /// </summary>
                /// <param name="context">Current Context</param>
                public static int GetToolbarHeight(Context context)
                {
                        // Reads the theme's actionBarSize in pixels. If the attribute is missing,
                        // GetDimension returns the default 0 and the method returns 10.
                        var obtainStyledAttributes =
                                context.Theme.ObtainStyledAttributes(new int[] { Resource.Attribute.actionBarSize });
                        // Truncates to int and adds 10 px. Example: 56 dp at density 2.625 is 147
                        // px, so 157 is returned.
                        var toolbarHeight = (int)obtainStyledAttributes.GetDimension(0, 0) + 10;
                        // Recycle hands the typed array back for reuse, so it must come after the
                        // dimension has been read.
                        obtainStyledAttributes.Recycle();
                        return toolbarHeight;
                }

                /// <summary>
                /// A value of 0 means not yet measured. Once set, later calls return the stored
                /// value whatever context is passed, so display size changes after the first call
                /// are not picked up.
                /// </summary>
                static int screenWidth, screenHeight;

                /// <summary>
                /// Get screen height
                /// </summary>
                /// <returns>The screen height.</returns>
                /// <param name="c">C.</param>
                public static int GetScreenHeight(Context c)
                {
                        if (screenHeight == 0)
                        {
                                var display = c.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;

                                var point = new Point();
                                // GetSize fills the point with the display size in pixels; X is
                                // the width and Y the height.
                                display.GetSize(point);
                                screenHeight = point.Y;
                        }

                        return screenHeight;
                }

                /// <summary>
                /// Get screen width
                /// </summary>
                /// <returns>The screen width.</returns>
                /// <param name="c">C.</param>
                public static int GetScreenWidth(Context c)
                {
                        if (screenWidth == 0)
                        {
                                var display = c.GetSystemService(Context.WindowService).JavaCast<IWindowManager>().DefaultDisplay;

                                var point = new Point();
                                display.GetSize(point);
                                screenWidth = point.X;
                        }

                        return screenWidth;
                }

                /// <summary>
                /// Get width of the text in the textView
                /// </summary>
                /// <returns>The width text view.</returns>
                /// <param name="c">C.</param>
                /// <param name="textView">Text view.</param>
                public static int GetWidthTextView(Context c, TextView textView)
                {
                        // AtMost lets the text view take its natural width up to the screen width,
                        // and the unspecified height lets it grow freely. A short label returns
                        // its own text width, while a long one is capped at the screen width.
                        var widthMeasureSpec = View.MeasureSpec.MakeMeasureSpec(GetScreenWidth(c), MeasureSpecMode.AtMost);
                        var heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
                        textView.Measure(widthMeasureSpec, heightMeasureSpec);

                        return textView.MeasuredWidth;
                }

                /// <summary>
                /// Create Toast with message
                /// </summary>
                /// <param name="context">Current context</param>
                /// <param name="message">Message of the toast</param>
                public static void ShowToast(Context context, string message)
                {
                        // The Handler is bound to the calling thread's Looper, so that thread
                        // needs a Looper. The toast then appears on that thread on a later pass of
                        // its message loop.
                        var _handler = new Handler();
                        _handler.Post(new HandlerRunnable(context, message));
                }
        }
}
