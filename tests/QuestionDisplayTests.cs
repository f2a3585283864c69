/*
 * Tests the quiz display controls by building them off-screen and reading back either the text of
 * named child controls or the pixels they draw. The controls covered are the plain and animated
 * question views, the board that switches between them, the answer chart, the buzz-in popup and
 * the winners screen. Questions and players come from one-row DataTables holding only the columns
 * these tests use. Brain.Instance and Settings.Default are shared static state, so each test that
 * depends on them sets its own values before showing anything.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ALVEZO;
using ALVEZO.Classes;
using ALVEZO.Controls;
using ALVEZO.Controls.Questions;
using ALVEZO.Forms;
using ALVEZO.Properties;
using ALVEZO.Questions;
using Xunit;

namespace Tests
{
    public class QuestionDisplayTests
    {
        /// <summary>
        /// Builds a question from a single row of id, title and type, then attaches a one-column
        /// table of answer titles in the order given; with no answers that table is empty.
        /// </summary>
        static Question MakeQuestion(uint id, string text, string type, params string[] answers)
        {
            var table = new DataTable();
            table.Columns.Add("session_question_id", typeof(uint));
            table.Columns.Add("title", typeof(string));
            table.Columns.Add("type", typeof(string));
            var question = new Question(table.Rows.Add(id, text, type), false);
            var options = new DataTable();
            options.Columns.Add("title", typeof(string));
            answers.ToList().ForEach(answer => options.Rows.Add(answer));
            question.dtAnswers = options;
            return question;
        }

        /// <summary>
        /// Makes the question the second of two in the game, as Brain holds them.
        /// </summary>
        static Question Current(Question question)
        {
            // With a two-item list and the question at index 1, the position label reads "Question
            // 2 Of 2", as the plain view test expects.
            Brain.Instance.Questions = new List<Question> { MakeQuestion(1, "First", "Q1A"), question };
            Brain.Instance.CurrentQuestion = question;
            return question;
        }

        /// <summary>
        /// Searches all descendants by name and takes the first match; First throws when no control
        /// has that name, so a renamed label fails here rather than at the assertion.
        /// </summary>
        internal static string Text(Control parent, string name) => parent.Controls.Find(name, true).First().Text;

        /// <summary>
        /// Builds a player control from a row holding id, name and score, the columns the winners
        /// test relies on.
        /// </summary>
        static ucPlayer Player(uint id, string name, int score)
        {
            var table = new DataTable();
            table.Columns.Add("participant_id", typeof(uint));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("score", typeof(int));
            return new ucPlayer(table.Rows.Add(id, name, score));
        }

        [Fact]
        public void PlainViewShowsTextNumberAndAnswers()
        {
            Question question = Current(MakeQuestion(7, "Which planet is the largest?", "Q2-6A", "Mars", "Jupiter", "Venus"));
            var view = new ucBasicQuestion { Size = new Size(800, 600) };
            view.ShowQuestion(question);
            Assert.Equal("Which planet is the largest?", Text(view, "lblQuestion"));
            Assert.Equal("Question 2 Of 2", Text(view, "lblQuestionXOfY"));
            // Labels are compared in order, so the first three answer rows must land in labels
            // One, Two and Three respectively.
            Assert.Equal(new[] { "Mars", "Jupiter", "Venus" }, new[] { "lblAnswerOne", "lblAnswerTwo", "lblAnswerThree" }.Select(name => Text(view, name)));
        }

        [Fact]
        public void AnimatedViewSendsTheQuestionAndAnswers()
        {
            // The ampersand checks that the text reaches the movie unchanged, and the repeated
            // "Yes" checks that duplicate answers are kept rather than merged.
            Question question = Current(MakeQuestion(8, "Rock & roll?", "Q2-6A", "Yes", "No", "Yes"));
            var view = new ucFlashQuestion { Size = new Size(800, 600) };
            view.ShowQuestion(question);
            var movie = (TriviaFlashObject)view.Controls.Find("swfFlashControl", true).First();
            Assert.Equal("Rock & roll?", movie.QuestionText);
            Assert.Equal(new[] { "Yes", "No", "Yes" }, movie.Answers);
            view.BuzzIn("Ann & Bob");
            // A buzz-in replaces the question text with the player's name followed by the prompt.
            Assert.Equal("Ann & Bob! Your Answer, Please?", movie.QuestionText);
            view.Survey(frmOptions.Survey.Average, 3.5f, 2);
            // After a survey result the movie text begins with the original question again; the
            // survey figures may follow it.
            Assert.StartsWith("Rock & roll?", movie.QuestionText);
        }

        [Fact]
        public void BuzzInReachesTheViewThatTurningAnimationOnBroughtToFront()
        {
            Question question = Current(MakeQuestion(10, "Who sang it?", "Q1A"));
            // Animation starts off, so ShowQuestion uses the plain view; switching
            // AnimatedQuestion on afterwards must bring the animated view forward for the buzz-in
            // to reach it.
            Settings.Default.AnimateQuestions = false;
            var board = new ucQuestions { Size = new Size(800, 600) };
            board.ShowQuestion(question);
            board.AnimatedQuestion = true;
            board.BuzzIn("Ann");
            Assert.Equal("Ann! Your Answer, Please?", ((TriviaFlashObject)board.Controls.Find("swfFlashControl", true).First()).QuestionText);
            // Restores default settings for later tests; it runs only when the assertion above
            // passes.
            Settings.Default.Reset();
        }

        [Fact]
        public void ChartDrawsAColumnPerAnswer()
        {
            Current(MakeQuestion(9, "Pick one", "Q2-6A", "A", "B", "C"));
            var series = new Series();
            // Counts 1, 3 and 2 become white columns so that the scan below can find them by
            // brightness.
            new[] { 1, 3, 2 }.ToList().ForEach(count => series.Points.Add(new DataPoint { YValues = new double[] { count }, Color = Color.White }));
            var board = new ucQuestions { Size = new Size(600, 400) };
            board.ShowChart(series);
            var chart = (Chart)board.Controls.Find("Chart", true).First();
            var picture = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(picture, new Rectangle(Point.Empty, chart.Size));
            int columns = 0;
            bool inColumn = false;
            for (int x = 0; x < picture.Width; x++)
            {
                // Samples one pixel row at three quarters of the height, which the test expects
                // every column to cross. Each change from non-white to white starts a new run, so
                // three separate white runs give a count of 3.
                bool white = picture.GetPixel(x, chart.Height * 3 / 4).GetBrightness() > 0.9f;
                if (white && !inColumn) columns++;
                inColumn = white;
            }
            Assert.Equal(3, columns);
        }

        [Fact]
        public void PopupShowsTheBuzzedPlayerAndSurveyResults()
        {
            var popup = new ucPopup();
            popup.BuzzInPlayer("Bob");
            // The popup uses a colon and a newline between name and prompt, unlike the "!" the
            // question views use.
            Assert.Equal("Bob: \nYour Answer, Please?", Text(popup, "lblPlayerName"));
            popup.Survey(frmOptions.Survey.Average, 3.5f, 2);
            // The average shows two decimals, so 3.5 becomes "3.50", while the majority below
            // shows 4f as "4"; the third argument is not checked.
            Assert.Contains("Average: 3.50", Text(popup, "lblSurvey"));
            popup.Survey(frmOptions.Survey.Majority, 4f, 3);
            Assert.Contains("Most said: 4", Text(popup, "lblSurvey"));
        }

        [Fact]
        public void WinnersAreOrderedByScoreAndNoScoresMeansNoWinners()
        {
            var screen = new Players();
            screen.AllPlayers.AddRange(new[] { Player(1, "Ann", 10), Player(2, "Bob", 30), Player(3, "Cleo", 20) });
            screen.ShowWinners();
            // Scores 10, 30 and 20 fill the three podium labels highest first, each as "name:
            // score".
            Assert.Equal(new[] { "Bob: 30", "Cleo: 20", "Ann: 10" }, new[] { "lblWinnerName", "lblSecondName", "lblThirdName" }.Select(name => Text(screen, name)));

            screen.Reset();
            // After Reset the only player has score 0, which the screen reports as no winners.
            screen.AllPlayers.Add(Player(4, "Dan", 0));
            screen.ShowWinners();
            Assert.StartsWith("No winners today", Text(screen, "lblWinner"));
        }
    }
}
