// Stand-in for Mono.Android (Android.Animation): starting an animator raises its start and end events
// at once, as nothing is drawn.
using System;
using System.Collections.Generic;

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public virtual long StartDelay { get; set; }
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ValueAnimator : Animator
    {
        public virtual ValueAnimator SetDuration(long duration) => this;
    }

    public sealed class ObjectAnimator : ValueAnimator
    {
        /// <summary>
        /// OfFloat ignores its target, property name and values, so the property never changes,
        /// unlike Android, which animates it toward the given values.
        /// </summary>
        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator();
    }

    public sealed class AnimatorSet : Animator
    {
        readonly List<Animator> items = new List<Animator>();
        public AnimatorSet() { }
        public void PlayTogether(params Animator[] items) => this.items.AddRange(items);
        public override void Start()
        {
            foreach (var a in items) a.Start();
            base.Start();
        }
    }

    public class StateListAnimator : Java.Lang.Object
    {
        public StateListAnimator() { }
        public void AddState(int[] specs, Animator animator) { }
    }
}
