/*
 * BottomBar subclass that adds no behaviour of its own. Each constructor forwards its arguments
 * unchanged to the matching base constructor. This provides the usual Android view overloads, so
 * the bar can be created from code or inflated from layout XML.
 */
using Android.Content;
using BottomNavigationBar;
using Android.Util;

namespace VALLAREN.UI.Droid
{
    public class CustomBottomBar : BottomBar
    {
        public CustomBottomBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {

        }

        public CustomBottomBar(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {

        }

        public CustomBottomBar(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {

        }

        public CustomBottomBar(Context context)
            : base(context)
        {
        }
    }
}
