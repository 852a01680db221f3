/*
 * Merges one WPF Style into another in place: the target type is narrowed, the second style's
 * BasedOn chain is merged first, then its setters, triggers and resources are appended to the
 * first style.
 */
using System;
using System.Windows;

namespace Infrastructure.Common.Extensions
{
    public static class MultiStyleMethods
    {
        public static void Merge(this Style style1, Style style2)
        {
            if (style1 == null)
            {
                throw new ArgumentNullException(nameof(style1));
            }

            if (style2 == null)
            {
                throw new ArgumentNullException(nameof(style2));
            }

            // Narrows to the more derived type, e.g. Control merged with a Button style becomes
            // Button; an unrelated type leaves the first style's type as it is.
            if (style1.TargetType.IsAssignableFrom(style2.TargetType))
            {
                style1.TargetType = style2.TargetType;
            }

            // Merging the base first puts inherited setters ahead of the style's own.
            if (style2.BasedOn != null)
            {
                Merge(style1, style2.BasedOn);
            }

            foreach (var setterBase in style2.Setters)
            {
                style1.Setters.Add(setterBase);
            }

            foreach (var triggerBase in style2.Triggers)
            {
                style1.Triggers.Add(triggerBase);
            }

            // A key present in both is overwritten, so the second style wins.
            foreach (var key in style2.Resources.Keys)
            {
                style1.Resources[key] = style2.Resources[key];
            }
        }
    }
}
