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
        public static readonly string Root = FindRoot(Path.GetDirectoryName(typeof(RunningProgram).Assembly.Location));

        public RunningProgram()
        {
            Settings.Default.Reset();
            QuizHost("setup");
            QuizHost("finalize");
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
            Screen.BeginInvoke(new Action(() => Thread.Sleep(Timeout.Infinite)));
            Thread.Sleep(1000);
        }

        static string FindRoot(string folder) =>
            File.Exists(Path.Combine(folder, "Games.sln")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));

        public static void QuizHost(params string[] args)
        {
            var run = Process.Start(new ProcessStartInfo("/usr/bin/python3", "stubs/quizhost/quizhost.py " + string.Join(" ", args))
                { WorkingDirectory = Root, UseShellExecute = false });
            run.WaitForExit();
            Assert.Equal(0, run.ExitCode);
        }

        public T OnScreen<T>(Func<T> read) => (T)Screen.Invoke(read);

        public string Text(string control) => OnScreen(() => Screen.Controls.Find(control, true).First().Text);

        public bool InFront(string control) => OnScreen(() =>
        {
            Control found = Screen.Controls.Find(control, true).First();
            return found.Parent.Controls.GetChildIndex(found) == 0;
        });

        public DataTable Query(string sql)
        {
            var table = new DataTable();
            using (var adapter = new MySqlDataAdapter(sql, Settings.Default.ConnectionString))
                adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Opens a game and waits until the display shows its key.
        /// </summary>
        public void NewGame()
        {
            QuizHost("newgame");
            Wait.Until(() => Text("lblKey") == "Game Key: QUIZ42", "the key is shown");
        }

        public void Start()
        {
            QuizHost("start");
            Wait.Until(() => OnScreen(() => Screen.AllPlayers.Count) == 3, "the players are shown");
        }

        /// <summary>
        /// Ends and finalizes the game, and waits until the display is reset for the next.
        /// </summary>
        public void Finish()
        {
            QuizHost("end");
            QuizHost("finalize");
            Wait.Until(() => Text("lblKey") == "" && OnScreen(() => Screen.AllPlayers.Count) == 0, "the display resets");
        }
    }

    public static class Wait
    {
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

    public class ProgramTests : IClassFixture<RunningProgram>
    {
        readonly RunningProgram program;
        public ProgramTests(RunningProgram program) { this.program = program; }

        [Fact]
        public void PendingGameShowsKeyAndCountdownAndActivatesPlayers()
        {
            program.NewGame();
            Wait.Until(() => program.Text("lblTimer").StartsWith("Starts in 4:"), "the start countdown runs");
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
            RunningProgram.QuizHost("buzz", "2");
            Wait.Until(() => program.Text("lblPlayerName").StartsWith("Bob:") && program.InFront("lblPlayerName"), "the buzzed player is asked");
            RunningProgram.QuizHost("answer", "2", "correct");
            Wait.Until(() => program.InFront("lblCorrect"), "Correct is shown");
            Wait.Until(() => program.OnScreen(() => program.Screen.ActivePlayers[0].PlayerName == "Bob" && program.Screen.ActivePlayers[0].PlayerScore == 10), "Bob leads with 10");
            program.Finish();
        }

        [Fact]
        public void MultipleChoiceQuestionEndsInAChartOfTheAnswers()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("next");
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "Q2-6A"), "the second question is current");
            RunningProgram.QuizHost("answer", "1", "Jupiter");
            RunningProgram.QuizHost("answer", "2", "Jupiter");
            RunningProgram.QuizHost("answer", "3", "Mars");
            var chart = program.OnScreen(() => (System.Windows.Forms.DataVisualization.Charting.Chart)program.Screen.Controls.Find("Chart", true).First());
            Wait.Until(() => program.OnScreen(() => chart.Series.Count == 1 && program.InFront("Chart")), "the chart is shown");
            var counts = program.OnScreen(() => chart.Series[0].Points.Select(p => $"{p.AxisLabel}={p.YValues[0]}").ToArray());
            Assert.Equal(new[] { "Mars=1", "Jupiter=2", "Venus=0", "Earth=0" }, counts);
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
            Wait.Until(() => program.Text("lblSurvey").Contains("Average: 3.67") && program.InFront("lblSurvey"), "the average is shown");
            program.Finish();
        }

        [Fact]
        public void EndShowsTheWinnersAndFinalizedResets()
        {
            program.NewGame();
            program.Start();
            RunningProgram.QuizHost("buzz", "1");
            Wait.Until(() => program.Text("lblPlayerName").StartsWith("Ann:"), "Ann is asked");
            RunningProgram.QuizHost("answer", "1", "correct");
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
            MethodInfo keyDown = typeof(Players).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            Action<Keys> press = key => program.OnScreen(() => keyDown.Invoke(program.Screen, new object[] { new KeyEventArgs(key) }));
            const string session = "(SELECT MAX(game_session_id) FROM game_sessions)";
            const string players = "SELECT participant_id FROM session_participants WHERE session_id = " + session + " ORDER BY participant_id";

            press(Keys.D2);
            uint second = (uint)program.Query(players).Rows[1][0];
            Assert.Equal(second, (uint)program.Query("SELECT buzzer_user_id FROM game_sessions WHERE game_session_id = " + session).Rows[0][0]);
            Assert.Equal("manual", program.Query($"SELECT type FROM participant_answers WHERE session_participant_id = {second}").Rows[0][0]);

            RunningProgram.QuizHost("next");
            Wait.Until(() => program.OnScreen(() => Brain.Instance.CurrentQuestion?.Type == "Q2-6A"), "the multiple-choice question is current");
            press(Keys.D1);
            press(Keys.B);
            uint first = (uint)program.Query(players).Rows[0][0];
            Assert.Equal("Jupiter", program.Query($"SELECT answer FROM participant_answers WHERE session_participant_id = {first}").Rows[0][0]);
            program.Finish();
        }
    }
}
