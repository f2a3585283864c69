/*
 * Renders any bound value as text through its ToString method.
 */
using System;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class ToStringConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value.ToString();
        }
    }
}
