/*
 * Translates between a FontWeight and its OpenType numeric weight, such as Bold and 700, so a
 * weight can be bound as a plain number.
 */
using System;
using System.Globalization;

using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class FontWeightConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((FontWeight)value).ToOpenTypeWeight();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The incoming value must be a boxed int for this cast to succeed.
            return FontWeight.FromOpenTypeWeight((int)value);
        }
    }
}
