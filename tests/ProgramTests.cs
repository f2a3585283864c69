/*
 * End-to-end tests of the whole program, run against a local MariaDB that the quizhost.py script
 * prepares and drives. RunningProgram is a class fixture. Its constructor resets the settings,
 * prepares the database, starts the program's entry point on a background STA thread and waits for
 * the main window, and its Dispose parks that thread. Tests steer the game from outside with
 * QuizHost commands and simulated key presses. They read the window through OnScreen, which runs
 * each read on the window's own thread, check the database through Query, and poll every outcome
 * with Wait.Until. Each test opens a game with NewGame and closes it with Finish, so the next one
 * meets a reset display.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALVEZO;
using ALVEZO.Classes;
using ALVEZO.Properties;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Starts the program once, as Program.Main does, against the local MariaDB loaded by the
    /// game server's stand-in (stubs/quizhost), with no open game.
    /// </summary>
    public class RunningProgram : IDisposable
    {
        /// <summary>
        /// This walks up from the test assembly's folder to the folder holding Games.sln. QuizHost
        /// runs its script from there.
        /// </summary>
        public static readonly string Root = FindRoot(Path.GetDirectoryName(typeof(RunningProgram).Assembly.Location));

        public RunningProgram()
        {
            // Resetting makes the program start with the default settings, including the
            // connection string that Query also uses.
            Settings.Default.Reset();
            QuizHost("setup");
            // Setup loads the database and finalize closes any game, so the program starts with no
            // open game.
            QuizHost("finalize");
            // Windows Forms needs an STA thread. The thread is a background one so that it does
            // not keep the test process alive.
            var ui = new Thread(() => typeof(Players).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Wait.Until(() => Program.Context?.MainForm?.IsHandleCreated == true, "the program shows its window");
        }

        public Players Screen => (Players)Program.Context.MainForm;

        /// <summary>
        /// Parks the program's window thread, and with it the game loop's next call into it, so
        /// that the test process ends with neither of them painting or polling.
        /// </summary>
        public void Dispose()
        {
            // Queuing an endless sleep on the window's thread stops it from handling any further
            // messages. The following one-second sleep gives it time to reach that call before the
            // tests end.
            Screen.BeginInvoke(new Action(() => Thread.Sleep(Timeout.Infinite)));
            Thread.Sleep(1000);
        }

        /// <summary>
        /// Trimming the trailing '/' makes GetDirectoryName step up one folder on each call rather
        /// than return the same folder.
        /// </summary>
        static string FindRoot(string folder) =>
            File.Exists(Path.Combine(folder, "Games.sln")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));

        public static void QuizHost(params string[] args)
        {
            // The arguments are joined with spaces, so each one must be a single word, such as a
            // player number or an answer.
            var run = Process.Start(new ProcessStartInfo("/usr/bin/python3", "stubs/quizhost/quizhost.py " + string.Join(" ", args))
                { WorkingDirectory = Root, UseShellExecute = false });
            run.WaitForExit();
            // A non-zero exit from the script fails the calling test straight away.
            Assert.Equal(0, run.ExitCode);
        }

        /// <summary>
        /// Controls may only be touched on their own thread. Invoke runs the read there and blocks
        /// until it returns its value.
        /// </summary>
        public T OnScreen<T>(Func<T> read) => (T)Screen.Invoke(read);

        public string Text(string control) => OnScreen(() => Screen.Controls.Find(control, true).First().Text);

        /// <summary>
        /// In a Windows Forms parent, child index 0 is the front of the z-order, so this tells
        /// whether the control is drawn above its siblings.
        /// </summary>
        public bool InFront(string control) => OnScreen(() =>
        {
            Control found = Screen.Controls.Find(control, true).First();
            return found.Parent.Controls.GetChildIndex(found) == 0;
        });

        public DataTable Query(string sql, params object[] values)
        {
            var table = new DataTable();
            using (var adapter = new MySqlDataAdapter(sql, Settings.Default.ConnectionString))
            {
                for (int i = 0; i < values.Length; i++)
                    adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i]);
                adapter.Fill(table);
            }
            return table;
        }

        public bool MessageShown(string start) => OnScreen(() =>
        {
            Control message = Screen.Controls.Find("lblMessage", true).First();
            // A null start means the message label must be hidden. Otherwise the label must be
            // visible and its text must begin with start.
            return start == null ? !message.Visible : message.Visible && message.Text.StartsWith(start);
        });

        public void Press(Keys key)
        {
            // Invoking the protected OnKeyDown on the window's thread acts as a key press on the
            // form without real keyboard input.
            MethodInfo keyDown = typeof(Players).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            OnScreen(() => keyDown.Invoke(Screen, new object[] { new KeyEventArgs(key) }));
        }

        /// <summary>
        /// While no question is current, the null-conditional read yields null, which does not
        /// count as a match, so the wait goes on.
        /// </summary>
        public void CurrentIs(string text) =>
            Wait.Until(() => OnScreen(() => Brain.Instance.CurrentQuestion?.Text.Contains(text) == true), "the question is current: " + text);

        /// <summary>
        /// Opens a game and waits until the display shows its key.
        /// </summary>
        public void NewGame()
        {
            QuizHost("newgame");
            // This waits for the label to show the game key that the newgame command sets up.
            Wait.Until(() => Text("lblKey") == "Game Key: QUIZ42", "the key is shown");
        }

        public void Start()
        {
            QuizHost("start");
            // The started game has three players, and the wait lasts until all of them are listed
            // on the screen.
            Wait.Until(() => OnScreen(() => Screen.AllPlayers.Count) == 3, "the players are shown");
        }

        /// <summary>
        /// Ends and finalizes the game, and waits until the display is reset for the next.
        /// </summary>
        public void Finish()
        {
            QuizHost("end");
            QuizHost("finalize");
            // An empty key label together with no players marks the display as ready for the next
            // game.
            Wait.Until(() => Text("lblKey") == "" && OnScreen(() => Screen.AllPlayers.Count) == 0, "the display resets");
        }
    }

    public static class Wait
    {
        /// <summary>
        /// The condition is checked before the clock, so a condition that is already true returns
        /// at once. After that it is polled every 200 ms until the given number of seconds, 60 by
        /// default, fails the test.
        /// </summary>
        public static void Until(Func<bool> condition, string what, int seconds = 60)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out waiting until " + what);
                Thread.Sleep(200);
            }
        }
    }

    /// <summary>
    /// A single RunningProgram is shared by every test in this class, and xUnit runs those tests
    /// one at a time.
    /// </summary>
    public class ProgramTests : IClassFixture<RunningProgram>
    {
        readonly RunningProgram program;
        public ProgramTests(RunningProgram program) { this.program = program; }

        [Fact]
        public void PendingGameShowsKeyAndCountdownAndActivatesPlayers()
        {
            program.NewGame();
            Wait.Until(() => program.Text("lblTimer").StartsWith("Starts in 4:"), "the start countdown runs");
            // MAX(game_session_id) picks the newest session, which is the game just opened. Every
            // one of its participants must reach the active status.
            Wait.Until(() => program.Query("SELECT status FROM session_participants WHERE session_id = (SELECT MAX(game_session_id) FROM game_sessions)")
                .AsEnumerable().All(row => (string)row[0] == "active"), "the reserved players become active");
            program.Finish();
        }

        [Fact]
        public void BuzzerQuestionShowsPlayersTheBuzzedPlayerAndCorrect()
        {
            program.NewGame();
            program.Start();
            Assert.Equal(new[] { "Ann", "Bob", "Cleo" }, program.OnScreen(() => program.Screen.AllPlayers.Select(p => p.PlayerName).ToArray()));
            Wait.Until(() => program.Text("lblQuestion").Contains("capital of France"), "the question is shown");
            // Player 2 is Bob, the second of the three players listed as Ann, Bob and Cleo.
            RunningProgram.QuizHost("buzz", "2");
            Wait.Until(() => program.Text("lblPlayerName").StartsWith("Bob:") && program.InFront("lblPlayerName"), "the buzzed player is asked");
            RunningProgram.QuizHost("answer", "2", "correct");
            Wait.Until(() => program.InFront("lblCorrect"), "Correct is shown");
            Wait.Until(() => program.OnScreen(() => program.Screen.ActivePlayers[0].PlayerName == "Bob" && program.Screen.ActivePlayers[0].PlayerScore == 10), "Bob leads with 10");
            program.Finish();
        }

        [Fact]
        public void MultipleChoiceQuestionEndsInAChartOfTheAnswersWithTheLeaderboardHidden()
        {
            program.NewGame();
            program.Start();
            // Hiding the leaderboard checks that the chart still appears without it. The
            // leaderboard is shown again before finishing, because later tests use the same
            // window.
            program.OnScreen(() => program.Screen.Controls.Find("tlpPlayers", true).First().Visible = false);
            RunningProgram.QuizHost("next");
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "Q2-6A"), "the second question is current");
            // An answer for participant 999999, who is not in the game, is still counted in the
            // chart as the single Venus vote. The id of the current question is bound as @p0.
            program.Query("INSERT INTO participant_answers (session_participant_id, session_id, question_id, answer, type) "
                + "VALUES (999999, (SELECT MAX(game_session_id) FROM game_sessions), @p0, 'Venus', 'Q2-6A')", program.OnScreen(() => Brain.Instance.CurrentQuestion.ID));
            RunningProgram.QuizHost("answer", "1", "Jupiter");
            RunningProgram.QuizHost("answer", "2", "Jupiter");
            RunningProgram.QuizHost("answer", "3", "Mars");
            var chart = program.OnScreen(() => (System.Windows.Forms.DataVisualization.Charting.Chart)program.Screen.Controls.Find("Chart", true).First());
            Wait.Until(() => program.OnScreen(() => chart.Series.Count == 1 && program.InFront("Chart")), "the chart is shown");
            var counts = program.OnScreen(() => chart.Series[0].Points.Select(p => $"{p.AxisLabel}={p.YValues[0]}").ToArray());
            // The points are not sorted by count. Earth, which got no answers, still appears with
            // a zero.
            Assert.Equal(new[] { "Mars=1", "Jupiter=2", "Venus=1", "Earth=0" }, counts);
            program.OnScreen(() => program.Screen.Controls.Find("tlpPlayers", true).First().Visible = true);
            program.Finish();
        }

        [Fact]
        public void SurveyShowsTheAverageAnswer()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("next");
            RunningProgram.QuizHost("next");
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "S"), "the survey is current");
            RunningProgram.QuizHost("answer", "1", "3");
            RunningProgram.QuizHost("answer", "2", "4");
            RunningProgram.QuizHost("answer", "3", "4");
            // The answers 3, 4 and 4 average 11 / 3 = 3.666…, which is shown rounded to two places
            // as 3.67.
            Wait.Until(() => program.Text("lblSurvey").Contains("Average: 3.67") && program.InFront("lblSurvey"), "the average is shown");
            program.Finish();
        }

        [Fact]
        public void TypedAnswerQuestionAfterASurveyMarksWhoAnswersAndTakesNoLetter()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("next");
            RunningProgram.QuizHost("next");
            program.CurrentIs("rate tonight's quiz");
            for (int i = 1; i <= 3; i++)
                RunningProgram.QuizHost("answer", i.ToString(), "5");
            Wait.Until(() => program.InFront("lblSurvey"), "the survey result is shown");
            RunningProgram.QuizHost("next");
            program.CurrentIs("primary colour");
            // Hand entry of player 1 with the letter A on a typed-answer question must write no
            // answer row at all.
            program.Press(Keys.D1);
            program.Press(Keys.A);
            uint typed = program.OnScreen(() => Brain.Instance.CurrentQuestion.ID);
            // COUNT(*) comes back as a boxed 64-bit integer, so the expected value is written as
            // 0L in order to compare equal.
            Assert.Equal(0L, program.Query("SELECT COUNT(*) FROM participant_answers WHERE question_id = @p0", typed).Rows[0][0]);
            RunningProgram.QuizHost("answer", "2", "Red");
            // Only Bob's typed answer counts, so only the second player is marked as having
            // answered.
            Wait.Until(() => program.OnScreen(() => program.Screen.AllPlayers.Select(p => p.HasAnswered).SequenceEqual(new[] { false, true, false })), "only Bob is marked");
            program.Finish();
        }

        [Fact]
        public void FinalQuestionWaitsForEveryWager()
        {
            program.NewGame();
            program.Start();
            // Four next commands reach the final question.
            for (int i = 0; i < 4; i++)
                RunningProgram.QuizHost("next");
            Wait.Until(() => program.MessageShown("FINAL QUESTION!"), "the wager message is shown");
            RunningProgram.QuizHost("wager", "1", "10");
            RunningProgram.QuizHost("wager", "2", "20");
            // With two of the three wagers in, the wager message must still be showing two seconds
            // later. Only the third wager lets the question follow.
            Thread.Sleep(2000);
            Assert.True(program.MessageShown("FINAL QUESTION!"));
            RunningProgram.QuizHost("wager", "3", "30");
            Wait.Until(() => program.MessageShown(null) && program.Text("lblQuestion").Contains("Second World War"), "the question follows the wagers");
            program.Finish();
        }

        [Fact]
        public void PauseShowsAndClears()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("pause");
            Wait.Until(() => program.MessageShown("GAME PAUSED"), "the pause screen is shown");
            RunningProgram.QuizHost("resume");
            Wait.Until(() => program.MessageShown(null), "the pause screen clears");
            program.Finish();
        }

        [Fact]
        public void NextGameOpensWithNoSplashLeft()
        {
            // The private _InfoSplash field is read through reflection. A null field counts as no
            // visible splash.
            FieldInfo splash = typeof(Players).GetField("_InfoSplash", BindingFlags.Instance | BindingFlags.NonPublic);
            // Running two games in a row checks that a splash from the first game does not stay up
            // into the second.
            for (int game = 0; game < 2; game++)
            {
                program.NewGame();
                program.Start();
                Wait.Until(() => program.Text("lblQuestion").Contains("capital of France"), "the question is shown");
                // The one-second wait gives a late splash time to appear before the check.
                Thread.Sleep(1000);
                Assert.False(program.OnScreen(() => ((Form)splash.GetValue(program.Screen))?.Visible == true));
                program.Finish();
            }
        }

        [Fact]
        public void EndShowsTheWinnersAndFinalizedResets()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("buzz", "1");
            Wait.Until(() => program.Text("lblPlayerName").StartsWith("Ann:"), "Ann is asked");
            RunningProgram.QuizHost("answer", "1", "correct");
            // The game ends right after Ann's correct answer, so she is shown as the winner with
            // her 10 points.
            RunningProgram.QuizHost("end");
            Wait.Until(() => program.Text("lblWinnerName") == "Ann: 10", "the winner is shown");
            program.Finish();
        }

        [Fact]
        public void HandEntryWritesTheBuzzAndTheAnswer()
        {
            program.NewGame();
            program.Start();
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "Q1A"), "the buzzer question is current");
            const string session = "(SELECT MAX(game_session_id) FROM game_sessions)";
            const string players = "SELECT participant_id FROM session_participants WHERE session_id = " + session + " ORDER BY participant_id";

            program.Press(Keys.D4);
            program.Press(Keys.D2);
            // The unboxing casts require the participant id columns to come back as UInt32.
            // Ordering by participant_id makes the second row the second player.
            uint second = (uint)program.Query(players).Rows[1][0];
            Assert.Equal(second, (uint)program.Query("SELECT buzzer_user_id FROM game_sessions WHERE game_session_id = " + session).Rows[0][0]);
            // After the two key presses, the second participant is recorded as the buzzer, and an
            // answer row of type 'manual' is written for them.
            Assert.Equal("manual", program.Query("SELECT type FROM participant_answers WHERE session_participant_id = @p0", second).Rows[0][0]);

            RunningProgram.QuizHost("next");
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "Q2-6A"), "the multiple-choice question is current");
            program.Press(Keys.D1);
            program.Press(Keys.B);
            uint first = (uint)program.Query(players).Rows[0][0];
            // Entering player 1 with the letter B on the multiple-choice question stores the
            // answer Jupiter for the first participant.
            Assert.Equal("Jupiter", program.Query("SELECT answer FROM participant_answers WHERE session_participant_id = @p0", first).Rows[0][0]);
            program.Finish();
        }
    }
}
