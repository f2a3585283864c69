/*
 * Builds an answer label from three inputs: the answer count, the answer's index and its text.
 */
using System;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class AnswerTextConverter : ConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length != 3 || !(values[0] is int) || !(values[1] is int) || !(values[2] is string))
            {
                return string.Empty;
            }

            // A letter is added only for four or fewer answers; index 2 gives character 65 + 2,
            // which is C, so the label reads "C : text".
            string prefix = (int)values[0] <= 4 ? $"{(char)(65 + (int)values[1])} : " : string.Empty;

            return $"{prefix}{values[2]}";
        }
    }
}
