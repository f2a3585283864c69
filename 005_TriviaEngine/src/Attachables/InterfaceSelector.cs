/*
 * Attached properties that animate WPF interface changes. Setting Interface on a Panel fades the
 * previous element out and the new one in, and the two fades run at the same time. Setting
 * WindowSize on a Window animates its width and then its height. Both use the FadeDuration stored
 * on the panel: for Interface that is the sending panel, and for WindowSize it is the panel that
 * is the window's Content. Each fade changes IsEnabled and Visibility at a fixed point, so an
 * element only takes input once it is fully shown.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace TriviaEngine.Attachables
{
    public static class InterfaceSelector
    {
        /// <summary>
        /// Defaults to two seconds. The change callbacks read it at the moment of the change, so it
        /// must already be set on the panel before Interface or WindowSize changes for the new
        /// value to apply.
        /// </summary>
        public static readonly DependencyProperty FadeDurationProperty = DependencyProperty.RegisterAttached("FadeDuration", typeof(Duration), typeof(InterfaceSelector), new PropertyMetadata(new Duration(TimeSpan.FromSeconds(2))));
        public static readonly DependencyProperty InterfaceProperty = DependencyProperty.RegisterAttached("Interface", typeof(FrameworkElement), typeof(InterfaceSelector), new PropertyMetadata(null, new PropertyChangedCallback(_interfaceChanged)));
        public static readonly DependencyProperty WindowSizeProperty = DependencyProperty.RegisterAttached("WindowSize", typeof(Size), typeof(InterfaceSelector), new PropertyMetadata(Size.Empty, new PropertyChangedCallback(_windowSizeChanged)));

        private static void _interfaceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is Panel))
                throw new ArgumentException("Must be used with panel classes only.");

            // If there was no previous element, such as on the first assignment, the fade-out step
            // is skipped and only the fade-in runs.
            if (e.OldValue is FrameworkElement)
                _fadeControlOut(GetFadeDuration(sender as Panel), e.OldValue as FrameworkElement);

            if (e.NewValue is FrameworkElement)
                _fadeControlIn(GetFadeDuration(sender as Panel), e.NewValue as FrameworkElement);
        }

        private static void _fadeControlIn(Duration fadeDuration, FrameworkElement uie)
        {
            DoubleAnimation daOpacityAnimation = new DoubleAnimation(0, 1, fadeDuration);
            // The element is enabled only when the fade finishes. An element left disabled by an
            // earlier fade-out stays unusable until then.
            daOpacityAnimation.Completed += new EventHandler((S, E) => uie.IsEnabled = true);

            uie.Visibility = Visibility.Visible;
            uie.BeginAnimation(FrameworkElement.OpacityProperty, daOpacityAnimation);
        }

        private static void _fadeControlOut(Duration fadeDuration, FrameworkElement uie)
        {
            DoubleAnimation daOpacityAnimation = new DoubleAnimation(1, 0, fadeDuration);
            // Hidden is applied only at the end of the fade, so the element stays visible while
            // its opacity drops. Hidden keeps its layout space, unlike Collapsed.
            daOpacityAnimation.Completed += new EventHandler((S, E) => uie.Visibility = Visibility.Hidden);

            // Input is cut off at once, before the fade begins.
            uie.IsEnabled = false;
            uie.BeginAnimation(FrameworkElement.OpacityProperty, daOpacityAnimation);
        }

        private static void _windowSizeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is Window))
                throw new ArgumentException("Must be used with window classes only.");

            Size newSize = (Size)e.NewValue;
            Window w = sender as Window;

            // If the window's content is not a Panel, the new size is ignored and the window keeps
            // its current size.
            if (w.Content is Panel)
            {
                Duration duration = GetFadeDuration(w.Content as Panel);
                DoubleAnimation daWidthAnimation = new DoubleAnimation(w.Width, newSize.Width, duration);
                DoubleAnimation daHeightAnimation = new DoubleAnimation(w.Height, newSize.Height, duration);
                // Height starts only after width completes, and each takes the full duration. With
                // the two-second default the resize therefore takes four seconds.
                daWidthAnimation.Completed += new EventHandler((S, E) => w.BeginAnimation(FrameworkElement.HeightProperty, daHeightAnimation));

                w.BeginAnimation(FrameworkElement.WidthProperty, daWidthAnimation);
            }
        }

        #region Accessors
        public static Duration GetFadeDuration(Panel p)
        {
            return (Duration)p.GetValue(FadeDurationProperty);
        }

        public static void SetFadeDuration(Panel p, Duration value)
        {
            p.SetValue(FadeDurationProperty, value);
        }

        public static FrameworkElement GetInterface(Panel p)
        {
            return p.GetValue(InterfaceProperty) as FrameworkElement;
        }

        public static void SetInterface(Panel p, FrameworkElement value)
        {
            p.SetValue(InterfaceProperty, value);
        }

        public static Size GetWindowSize(Window w)
        {
            return (Size)w.GetValue(WindowSizeProperty);
        }

        public static void SetWindowSize(Window w, Size value)
        {
            w.SetValue(WindowSizeProperty, value);
        }
        #endregion
    }
}
