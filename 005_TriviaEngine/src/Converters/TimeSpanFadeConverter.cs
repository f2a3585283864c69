/*
 * Divides the ticks of the first bound TimeSpan by the ticks of the last one, giving a progress
 * fraction.
 */
using System;
using System.Linq;
using System.Windows.Data;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class TimeSpanFadeConverter : ConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // 2 seconds against 4 seconds gives 0.5; if any value is not a TimeSpan, the binding
            // keeps its current target value.
            if (!values.Any(v => !(v is TimeSpan)))
            {
                // first one = MediaElement.Position
                // second one = TimeSpan based on fade/total
                return ((TimeSpan)values.First()).Ticks / (double)((TimeSpan)values.Last()).Ticks;
            }

            return Binding.DoNothing;
        }
    }
}
