/*
 * Labels an answer with a letter for its position among the question's displayed answers, and
 * leaves the letter out when more than four answers are displayed.
 */
using System;
using System.Linq;
using System.Windows;

using TriviaEngine.Abstract;
using TriviaEngine.Models;

namespace TriviaEngine.Converters
{
    public class AnswerTextConverter2 : ConverterBase
    {
        public override object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.First() is AnswerModel && values.Last() is QuestionModel)
            {
                AnswerModel AM = values.First() as AnswerModel;

                QuestionModel QM = values.Last() as QuestionModel;

                // The position is that of the first displayed answer with the same text, so
                // answers that share text get the same letter; position 1 gives B.
                string prefix = QM.DisplayedAnswers.Count() <= 4 ? $"{(char)(65 + QM.DisplayedAnswers.IndexOf((QM.DisplayedAnswers.FirstOrDefault((AnswerModel answer) => answer.Text == AM.Text))))} : " : string.Empty;

                return $"{prefix}{AM.Text}";
            }
            return string.Empty;
        }
    }
}
