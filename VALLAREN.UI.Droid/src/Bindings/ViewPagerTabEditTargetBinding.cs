/*
 * Two-way binding between an integer page index and a ViewPagerTabBinaryEdit control. When the
 * control raises MyPageChanged, the page is read back with GetPage and pushed to the source.
 * Values coming from the source are applied with SetPage. Changes only flow back once
 * SubscribeToEvents has attached the handler, and Dispose detaches it again.
 */
using System;
using Android.Runtime;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding;
using MvvmCross.Binding.Droid.Target;

namespace VALLAREN.UI.Droid.Bindings
{
    [Register("jr.ui.droid.bindings.ViewPagerTabEditTargetBinding")]
    public class ViewPagerTabEditTargetBinding : MvxAndroidTargetBinding<ViewPagerTabBinaryEdit, int>
    {
        public ViewPagerTabEditTargetBinding(ViewPagerTabBinaryEdit target) : base(target)
        {
        }

        public override void SubscribeToEvents()
        {
            this.Target.MyPageChanged += TargetOnMyPageChanged;
        }

        private void TargetOnMyPageChanged(object sender, EventArgs eventArgs)
        {
            ViewPagerTabBinaryEdit target = this.Target;
            // Target can be null by the time the event arrives, so the event is dropped instead of
            // being read.
            if (target == null) { return;}

            int page = target.GetPage();
            this.FireValueChanged(page);
        }

        protected override void SetValueImpl(ViewPagerTabBinaryEdit target, int value)
        {
            target.SetPage(value);
        }

        public override MvxBindingMode DefaultMode => MvxBindingMode.TwoWay;

        /// <summary>
        /// Unhooking the handler on dispose stops the control from calling back into a binding that
        /// is being torn down.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                ViewPagerTabBinaryEdit target = this.Target;
                if (target != null)
                {
                    target.MyPageChanged -= TargetOnMyPageChanged;
                }
            }
            base.Dispose(isDisposing);
        }
    }
}
