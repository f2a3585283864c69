/*
 * Packs bound inputs into an object array: a multi-binding gets a shallow copy of its values, and
 * a single binding gets its value paired with the parameter.
 */
using System;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class FlatConverter : ConverterBase
    {

        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return values.Clone();
        }

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new object[] { value, parameter };
        }
    }
}
