using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

namespace ALVEZO.Classes
{
    /// <summary>
    /// One question of the session, from a session_questions row. Type "Q1A" is a buzzer
    /// question, "Q2-6A" multiple choice, and any other a survey.
    /// </summary>
    public class Question
    {
        public Question(DataRow Row, bool IsTypedAnswer)
        {
            ID = Convert.ToUInt32(Row["session_question_id"]);
            Text = Row["title"].ToString();
            Type = Row["type"].ToString();
            IsTypedAnswerQuestion = IsTypedAnswer;
        }

        public uint ID { get; private set; }
        public string Text { get; private set; }
        public string Type { get; private set; }
        public bool IsTypedAnswerQuestion { get; private set; }
        public bool IsAnswered { get; set; }
        public List<string> Answers { get; private set; } = new List<string>();
        public Image Picture { get; set; }

        /// <summary>
        /// The answer options, one per row, from the title column.
        /// </summary>
        public DataTable dtAnswers
        {
            set { Answers = value.AsEnumerable().Select(Row => Row["title"].ToString()).ToList(); }
        }
    }
}
