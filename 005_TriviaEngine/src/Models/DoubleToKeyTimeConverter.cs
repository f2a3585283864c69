using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media.Animation;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    public class DoubleToKeyTimeConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The parameter turns the double into a key time, for example KeyTime.FromPercent.
            if (value is double && parameter is Func<double, KeyTime>)
                return (parameter as Func<double, KeyTime>).Invoke((double)value);
            return Binding.DoNothing;
        }
    }
}
