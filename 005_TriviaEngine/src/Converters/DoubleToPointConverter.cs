/*
 * Maps a double offset to a Point whose X is the value plus the parameter and whose Y is fixed at
 * 0.5, and recovers the value from X.
 */
using System;
using System.Windows;
using System.Windows.Data;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class DoubleToPointConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (!(value is double) || !(parameter is double))
                return Binding.DoNothing;

            // A value of 0.2 with parameter 0.1 gives (0.3, 0.5); ConvertBack subtracts 0.1 again
            // and ignores Y.
            return new Point((double)value + (double)parameter, 0.5);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(!(value is Point) || !(parameter is double))
                return Binding.DoNothing;

            return ((Point)value).X - (double)parameter;
        }

    }
}
