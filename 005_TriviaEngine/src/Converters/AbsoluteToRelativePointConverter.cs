/*
 * Scales a point by a size, turning fractional coordinates into absolute ones and back again, with
 * the Size passed as the converter parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class AbsoluteToRelativePointConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Point && parameter is Size)
            {
                Point p = (Point)value;
                Size bounds = (Size)parameter;

                // Each coordinate is multiplied by the matching dimension, so (0.5, 0.25) in a 200
                // by 80 size becomes (100, 20).
                return new Point(p.X * bounds.Width, p.Y * bounds.Height);
            }

            return Binding.DoNothing;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Point && parameter is Size)
            {
                Point p = (Point)value;
                Size bounds = (Size)parameter;

                // Dividing reverses Convert and takes (100, 20) back to (0.5, 0.25).
                return new Point(p.X / bounds.Width, p.Y / bounds.Height);
            }

            return Binding.DoNothing;
        }
    }
}
