/*
 * Joins two bound doubles into a Point for a multi-binding, and splits a Point back into X and Y
 * for the two sources.
 */
using System;
using System.Linq;

using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class PointConverter : ConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // If either source has no value yet, the Point is withheld instead of casting
            // UnsetValue to double.
            if (values.Contains(DependencyProperty.UnsetValue))
                return DependencyProperty.UnsetValue;

            return new Point((double)values[0], (double)values[1]);
        }

        public override object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            // Each target gets UnsetValue, so neither source is set from a missing Point.
            if (value == DependencyProperty.UnsetValue)
                return new object[] { DependencyProperty.UnsetValue, DependencyProperty.UnsetValue };

            return new object[] { ((Point)value).X, ((Point)value).Y };
        }
    }
}
