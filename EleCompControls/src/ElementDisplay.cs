/*
 * Registers two attached WPF properties that store a background brush for the checked state and
 * one for the highlighted state on any DependencyObject. Both are typed Brush, default to Pink and
 * PapayaWhip respectively, and are marked AffectsRender so a change triggers a redraw.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace EleCompControls
{
    public static class ElementDisplay
    {
        public static readonly DependencyProperty BackgroundWhenCheckedProperty = DependencyProperty.RegisterAttached(
            "BackgroundWhenChecked",
            typeof(Brush),
            typeof(ElementDisplay), 
            new FrameworkPropertyMetadata(
                Brushes.Pink,
                FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

        public static Object GetBackgroundWhenChecked(DependencyObject target)
        {
            return target.GetValue(BackgroundWhenCheckedProperty);
        }

        /// <summary>
        /// The parameter is Object, but the property system rejects any value that is not a Brush,
        /// since the property is registered with that type.
        /// </summary>
        public static void SetBackgroundWhenChecked(DependencyObject target, Object value)
        {
            target.SetValue(BackgroundWhenCheckedProperty, value);
        }

        public static readonly DependencyProperty BackgroundWhenHighlightedProperty = DependencyProperty.RegisterAttached(
            "BackgroundWhenHighlighted",
            typeof(Brush),
            typeof(ElementDisplay),
            new FrameworkPropertyMetadata(
                Brushes.PapayaWhip,
                FrameworkPropertyMetadataOptions.AffectsRender
                )
            );

        public static Object GetBackgroundWhenHighlighted(DependencyObject target)
        {
            return target.GetValue(BackgroundWhenHighlightedProperty);
        }

        public static void SetBackgroundWhenHighlighted(DependencyObject target, Object value)
        {
            target.SetValue(BackgroundWhenHighlightedProperty, value);
        }

    }
}
