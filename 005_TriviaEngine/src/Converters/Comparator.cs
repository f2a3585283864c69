/*
 * Returns true only when the bound value compares greater than the converter parameter; 5 against
 * 3 gives true, and equal values give false.
 */
using System;
using System.Windows;
using System.Globalization;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class Comparator : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            IComparable a = value as IComparable;
            IComparable b = parameter as IComparable;

            return a.CompareTo(b) > 0;
        }
    }
}
