/*
 * Keeps a ViewPagerTabHomeBinaryEdit's current page and an integer source property in sync in both
 * directions. MyPageChanged on the control triggers GetPage followed by FireValueChanged. Source
 * updates are applied through SetPage. The event handler is attached in SubscribeToEvents and
 * removed in Dispose, so the two calls must be paired.
 */
using System;
using Android.Runtime;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;

namespace VALLAREN.UI.Droid.Bindings
{
    [Register("jr.ui.droid.bindings.ViewPagerTabHomeEditTargetBinding")]
    public class ViewPagerTabHomeEditTargetBinding : MvxAndroidTargetBinding<ViewPagerTabHomeBinaryEdit, int>
    {
        public ViewPagerTabHomeEditTargetBinding(ViewPagerTabHomeBinaryEdit target) : base(target)
        {
        }

        public override void SubscribeToEvents()
        {
            this.Target.MyPageChanged += TargetOnMyPageChanged;
        }

        private void TargetOnMyPageChanged(object sender, EventArgs eventArgs)
        {
            ViewPagerTabHomeBinaryEdit target = this.Target;
            // A null target means there is nothing to read, so the change is ignored.
            if (target == null) { return; }

            int page = target.GetPage();
            this.FireValueChanged(page);
        }

        protected override void SetValueImpl(ViewPagerTabHomeBinaryEdit target, int value)
        {
            target.SetPage(value);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        /// <summary>
        /// The handler is removed only on an explicit dispose, while the target is still reachable.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                ViewPagerTabHomeBinaryEdit target = this.Target;
                if (target != null)
                {
                    target.MyPageChanged -= TargetOnMyPageChanged;
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
