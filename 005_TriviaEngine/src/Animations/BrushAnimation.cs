/*
 * A WPF animation timeline that blends between two brushes. GetCurrentValue hands over to GCV,
 * which takes From and To when they are set and otherwise the default values that the animation
 * system passes in. Between the start and the end it builds a VisualBrush of a 1×1 border that is
 * painted with the origin brush and covered by a child border painted with the destination brush.
 * The child's opacity equals the progress. At exactly 0 or 1 it returns the plain brush.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace TriviaEngine.Animations
{
    public class BrushAnimation : AnimationTimeline
    {
        /// <summary>
        /// These are dependency properties, so their values are copied when the Freezable is cloned
        /// through CreateInstanceCore.
        /// </summary>
        public static readonly DependencyProperty FromProperty = DependencyProperty.Register("From", typeof(Brush), typeof(BrushAnimation));
        public static readonly DependencyProperty ToProperty = DependencyProperty.Register("To", typeof(Brush), typeof(BrushAnimation));

        public Brush From
        {
            get => GetValue(FromProperty) as Brush;
            set => SetValue(FromProperty, value);
        }

        public Brush To
        {
            get => GetValue(ToProperty) as Brush;
            set => SetValue(ToProperty, value);
        }

        public override Type TargetPropertyType => typeof(Brush);

        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            return GCV(defaultOriginValue as Brush, defaultDestinationValue as Brush, animationClock);
        }

        protected override System.Windows.Freezable CreateInstanceCore()
        {
            return new BrushAnimation();
        }

        public object GCV(Brush defaultOriginValue, Brush defaultDestinationValue, AnimationClock animationClock)
        {
            // A clock with no progress yet gets Transparent.
            return (animationClock.CurrentProgress == null) ? (Brush)Brushes.Transparent : GCV();

            object GCV()
            {
                defaultOriginValue = From ?? defaultOriginValue;
                defaultDestinationValue = To ?? defaultDestinationValue;

                // For example, at progress 0.25 the destination brush shows at 25% opacity over
                // the origin brush. The VisualBrush stretches the 1×1 visual to fill the target.
                if ((animationClock.CurrentProgress.Value != 0) && (animationClock.CurrentProgress.Value != 1))
                {
                    return new VisualBrush(
                        new Border()
                        {
                            Width = 1,
                            Height = 1,
                            Background = (Brush)defaultOriginValue,
                            Child = new Border()
                            {
                                Background = (Brush)defaultDestinationValue,
                                Opacity = animationClock.CurrentProgress.Value,
                            },
                        });
                }
                else
                {
                    // At the end points no blend visual is built, so the result is exactly the
                    // origin or destination brush.
                    return (animationClock.CurrentProgress.Value == 1) ? defaultDestinationValue : defaultOriginValue;
                }
            }
        }

        /// <summary>
        /// A convenience factory. Its parameter names hide the From and To properties, but the
        /// initializer still assigns the properties.
        /// </summary>
        public static BrushAnimation FromValues(Brush From, Brush To, Duration D) => new BrushAnimation
        {
            From = From,
            To = To,
            Duration = D
        };
    }
}
