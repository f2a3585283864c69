/*
 * Wraps question text into lines of roughly equal length by dividing the total character count by
 * the integer parameter to get a target length per line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

using TriviaEngine.Abstract;

namespace TriviaEngine.Converters
{
    public class QuestionTextConverter : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            StringBuilder fragment = new StringBuilder();
            StringBuilder output = new StringBuilder();
            Queue<string> words = new Queue<string>(value.ToString().Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries));
            int columns = (int)parameter;
            int charactersPerFragment = value.ToString().Length / columns;

            while (words.Count > 0)
            {
                // The last word always joins the current line, with no trailing space, however
                // long that line already is.
                if (words.Count == 1)
                    fragment.Append(words.Dequeue());
                else if (fragment.Length == 0 || fragment.Length <= charactersPerFragment)
                    fragment.AppendFormat("{0}{1}", words.Dequeue(), ' ');
                else
                {
                    // A line is written only after it passes the target, so lines can run over it;
                    // for "one two three four" with parameter 2, the target is 9 and the output is
                    // "one two three", then "four".
                    output.AppendLine(fragment.ToString().TrimEnd(' '));
                    fragment.Clear();
                }
            }

            if(fragment.Length > 0)
                output.Append(fragment.ToString().TrimEnd(' '));

            return output.ToString();
        }
    }
}
