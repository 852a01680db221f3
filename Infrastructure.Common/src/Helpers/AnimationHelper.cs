/*
 * Declares an attached boolean IsAnimationWorking property, default false, with accessors that
 * ignore a null element on set and report false for it on get.
 */
using System.Windows;

namespace Infrastructure.Common.Helpers
{
    public class AnimationHelper
    {
        /// <summary>
        /// The is animation working property.
        /// </summary>
        public static readonly DependencyProperty IsAnimationWorkingProperty = DependencyProperty.RegisterAttached("IsAnimationWorking", typeof(bool), typeof(AnimationHelper), new PropertyMetadata(false));

        public static void SetIsAnimationWorking(UIElement element, bool value)
        {
            element?.SetValue(IsAnimationWorkingProperty, value);
        }

        // ReSharper disable once UnusedMember.Global
        public static bool GetIsAnimationWorking(UIElement element)
        {
            return (element != null) && ((bool)element.GetValue(IsAnimationWorkingProperty));
        }
    }
}
