/*
 * Produces consecutive integers, reading the parameter as the first number and the value as how
 * many numbers to produce.
 */
using System;
using System.Linq;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class IntegerToRangeConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is int && parameter is int)
            {
                // A value of 3 with parameter 1 yields 1, 2, 3.
                return Enumerable.Range((int)parameter, (int)value);
            }
            else if (value is string && parameter is string && int.TryParse((string)value, out _) && int.TryParse((string)parameter, out _))
            {
                // String inputs are accepted only when both parse as integers; any other input
                // yields UnsetValue.
                return Enumerable.Range(int.Parse((string)parameter), int.Parse((string)value));
            }

            return DependencyProperty.UnsetValue;
        }
    }
}
