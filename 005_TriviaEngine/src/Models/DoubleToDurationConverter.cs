/*
 * Converts a numeric binding value into a WPF Duration using a conversion function supplied as the
 * converter parameter. A double value needs a Func<double, TimeSpan> parameter, and a long value
 * needs a Func<long, TimeSpan> parameter.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    public class DoubleToDurationConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if( value is double && parameter is Func<double, TimeSpan> )
            {
                return new Duration((parameter as Func<double, TimeSpan>).Invoke((double)value));
            }
            else if( value is long && parameter is Func<long, TimeSpan> )
            {
                return new Duration((parameter as Func<long, TimeSpan>).Invoke((long)value));
            }
            else
            {
                // Any other pairing, such as an int value or a function whose input type doesn't
                // match the value, returns Binding.DoNothing, so the target property keeps its
                // current value.
                return Binding.DoNothing;
            }
        }
    }
}
