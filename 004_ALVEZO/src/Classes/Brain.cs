/*
 * Runs the host side of a trivia game by polling a MySQL database. It finds the entertainer logged
 * in from this machine's public IP, locates that host's game session, loads the session's
 * questions and images, then follows the session through pending, in progress or paused, end and
 * finalized while mirroring players, scores, buzz-ins, answers and wagers onto the Players form.
 * Each polling method returns a NextFunction value, and Main looks up and calls the next method
 * until Start comes back, at which point Start resets the per-game state and loops. GameRow,
 * CurrentQuestion and Questions are shared by these methods, and SessionID, GameID and GameStatus
 * all read GameRow, so GameStatusQuery must load it before the others run. All SQL goes through
 * GetDataTable or ModifyTable, which bind positional arguments to numbered @param_val
 * placeholders, while a 30-second timer separately confirms that the host is still logged in.
 */
using ALVEZO.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Tools;
using MySql.Data.MySqlClient;
using System.IO;
using System.Net;
using System.Timers;
using ALVEZO.Properties;
using SoundControls;
using Timer = System.Timers.Timer;
using System.Data.SqlClient;

namespace ALVEZO.Classes
{
    /// <summary>
    /// Holds the polling state for one host session and is normally reached through Instance. Form
    /// updates are marshalled with Invoke because the polling loop and the keep-alive timer both
    /// run off the UI thread.
    /// </summary>
    public class Brain : IDisposable
    {
        #region Old Variable Declarations
        public static bool Initialized = false;
        private static Brain Me;
        /// <summary>
        /// Lazily creates the shared Brain. Because Dispose sets IsDisposed, the next read after a
        /// Dispose builds a fresh instance with new timers and an empty question list instead of
        /// returning the torn-down one.
        /// </summary>
        public static Brain Instance
        {
            get
            {
                if (Me == null || Me.IsDisposed)
                {
                    Me = new Brain();
                }
                return Me;
            }
        }
        #endregion

        /// <summary>
        /// Main dispatches a value by looking it up in dctNextFunction, so a dispatched method may
        /// only return values registered in the constructor, or Start. Start ends dispatch, and
        /// Exit is checked only on the result of UserQuery.
        /// </summary>
        private enum NextFunction
        {
            Exit = -1,
            GameStatusQuery = 0,
            GameInfoQuery = 1,
            CheckBuzzIn = 2,
            CheckResponse = 4,
            CheckAllResponses = 8,
            Start = 16,
            CheckIsWager = 32,
            CheckWagersIn = 64
        }

        private string IPAddress;
        /// <summary>
        /// Maps each dispatchable state to the parameterless method that handles it. Each handler
        /// polls the database once and returns the state to run next.
        /// </summary>
        private Dictionary<NextFunction, Func<NextFunction>> dctNextFunction;

        private DataRow GameRow { get; set; }
        private string UserID { get; set; }
        public string UserName { get; private set; }
        /// <summary>
        /// Returns null when GameRow has not been loaded yet, by catching the
        /// NullReferenceException. GameStatusQuery relies on that null to tell a first search from
        /// a follow-up on a known session.
        /// </summary>
        private string SessionID { get { try { return GameRow["game_session_id"].ToString(); } catch (NullReferenceException) { return null; } } }
        /// <summary>
        /// The game_id column is read with Field&lt;uint&gt;, so it must come back as an unsigned
        /// integer. Before any session is loaded this yields the placeholder text instead.
        /// </summary>
        public string GameID { get { return GameRow?.Field<uint>("game_id").ToString() ?? "GAME NOT STARTED"; } }
        /// <summary>
        /// Unlike SessionID, this has no null guard, so it may only be read after GameStatusQuery
        /// has assigned GameRow.
        /// </summary>
        private string GameStatus { get { return GameRow["status"].ToString(); } }
        private int BuzzID { get; set; }
        public int Reserved { get; private set; }
        private string ConnectionString = Settings.Default.ConnectionString;
        private System.Timers.Timer tmrKeepAlive = new System.Timers.Timer();
        private Timer tmrDemoFlashTimer = new Timer();
        public Question CurrentQuestion = null;
        public List<Question> Questions = new List<Question>();
        private bool FoundPendingGame = false;
        private bool ActivatedPlayers = false;
        private bool GotStartTime = false;
        private bool GotEndTime = false;
        private bool GotWinners = false;
        /// <summary>
        /// Subtracts created_at from the database server's own UNIX_TIMESTAMP, so the local clock
        /// plays no part. For example, NOW 1000 and created_at 880 give 120 seconds. The casts
        /// unbox, so they must match the provider's types exactly: long for the timestamp and uint
        /// for created_at.
        /// </summary>
        private TimeSpan CreatedElapsed { get { string NowQuery = "SELECT UNIX_TIMESTAMP() AS NOW"; string CreatedAtQuery = "SELECT created_at FROM game_sessions WHERE game_session_id = @param_val_1"; return TimeSpan.FromSeconds((long)GetDataTable(NowQuery).Rows[0]["NOW"] - (uint)GetDataTable(CreatedAtQuery, SessionID).Rows[0]["created_at"]); } }
        /// <summary>
        /// Same calculation as CreatedElapsed, but measured from started_at, which is unboxed as
        /// int rather than uint.
        /// </summary>
        private TimeSpan StartedElapsed { get { string NowQuery = "SELECT UNIX_TIMESTAMP() AS NOW"; string StartedAtQuery = "SELECT started_at FROM game_sessions WHERE game_session_id = @param_val_1"; return TimeSpan.FromSeconds((long)GetDataTable(NowQuery).Rows[0]["NOW"] - (int)GetDataTable(StartedAtQuery, SessionID).Rows[0]["started_at"]); } }
        /// <summary>
        /// One-based position of CurrentQuestion in Questions. It is 0 when CurrentQuestion is null
        /// or not in the list, because IndexOf then returns -1. CheckQuestion uses this value as
        /// the insert index for dynamically added questions.
        /// </summary>
        public int CurrentQuestionNum { get { return Questions.IndexOf(CurrentQuestion) + 1; } }
        private bool GotQuestions { get { return Questions.Count > 0; } }

        private bool IsDisposed = false;

        public Brain()
        {
            // The CheckAllResponses entry calls it with Skipped left at false. Only CheckQuestion
            // forces a tally with Skipped set to true.
            dctNextFunction = new Dictionary<NextFunction, Func<NextFunction>>
            {
                { NextFunction.CheckAllResponses, () => this.CheckAllResponses() },
                { NextFunction.CheckBuzzIn,       () => this.CheckBuzzIn() },
                { NextFunction.CheckResponse,     () => this.CheckResponse() },
                { NextFunction.GameInfoQuery,     () => this.GameInfoQuery() },
                { NextFunction.GameStatusQuery,   () => this.GameStatusQuery() },
            };

            // Fires CheckHostStatus every 30 seconds on a System.Timers thread-pool thread,
            // independently of the polling loop.
            tmrKeepAlive.Interval = 30000;
            tmrKeepAlive.Elapsed += new ElapsedEventHandler(CheckHostStatus);
        }

        /// <summary>
        /// Never returns. Each pass of the outer loop clears all per-game state and runs Main for
        /// one game, so a finalized game leads straight into waiting for the next one. The public
        /// IP is resolved once, before the loop.
        /// </summary>
        public void Start()
        {
            Tools.Debug("BRAIN", 89);

            tmrKeepAlive.Start();

            IPAddress = GetIPAddress();
            while (true)
            {
                Tools.Debug("BRAIN", 92);

                Questions.Clear();
                CurrentQuestion = null;
                // Every one-shot flag must be cleared here, or the next game would skip showing
                // the key, loading the start timer, activating players or showing winners.
                FoundPendingGame = ActivatedPlayers = GotStartTime = GotEndTime = GotWinners = IsDisposed = false;
                // Clearing GameRow makes SessionID return null again, which puts GameStatusQuery
                // back into its broad search mode.
                GameRow = null;
                bool Retry = false;

                // Invoke throws InvalidOperationException until the Players form has a window
                // handle. The loop waits a second, pumps messages and tries again until the form
                // is ready to take updates.
                while (!Retry)
                {
                    try
                    {
                        Tools.Debug("BRAIN", 99);

                        Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Launching..."));

                        Retry = true;
                    }
                    catch (InvalidOperationException) { Tools.Debug("BRAIN", 104); Thread.Sleep(1000); Application.DoEvents(); }
                }

                Tools.Debug("BRAIN", 109);

                Main();
            }
        }

        private void Main()
        {
            Tools.Debug("BRAIN", 116);

            // UserQuery returns Exit only when no logged-in entertainer row matches this IP. In
            // that case the volume is restored and the process is ended rather than returned from.
            if (UserQuery() == NextFunction.Exit)
            {
                Players.Instance.Invoke(new Action(() => MessageBox.Show(Players.Instance.InfoSplash, "Please log in at QAndATime before running ALVEZO. If you are logging in from a new location, please log out and log in again. ALVEZO will now close.", "Please log in first!")));
                SystemVolumeControl.Volume = Program.InitialVolumeLevel;
                Dispose();
                Players.Instance.Exit();
                Application.ExitThread();
                Environment.Exit(0);
            }

            Tools.Debug("BRAIN", 126);
            // GameStatusQuery keeps returning GameStatusQuery while no session is found, while the
            // game is still pending, or after it has ended. This loop repeats the query until the
            // game is running or finalized.
            NextFunction result = GameStatusQuery();
            while (result == NextFunction.GameStatusQuery)
            {
                Tools.Debug("BRAIN", 129);
                result = GameStatusQuery();
            }

            // Dispatch loop. Each handler's result names the next handler, until GameStatusQuery
            // reports finalized by returning Start.
            while (result != NextFunction.Start)
            {
                Tools.Debug("BRAIN", 134);

                result = dctNextFunction[result]();
            }
        }

        #region User Function
        /// <summary>
        /// Identifies the host by matching users.last_ip_address against the public IP from
        /// GetIPAddress, limited to the entertainer role and an active login. If several rows
        /// match, the first one wins. UserID is kept as a string and later scopes every session
        /// query and the keep-alive check.
        /// </summary>
        private NextFunction UserQuery()
        {
            Tools.Debug("BRAIN", 138);

            Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Checking for logged in host..."));
            Tools.Debug("BRAIN", 140);

            Console.WriteLine("Checking for logged in entertainers...");

            string command = "SELECT user_name, user_id\r\n" +
                                  "FROM users \r\n" +
                                  "WHERE last_ip_address = @param_val_1 \r\n" +
                                  "AND role = @param_val_2 \r\n" +
                                  "AND is_login = 1" +
                                  "";
            Tools.Debug("BRAIN", 150);

            DataTable dtUserQuery = GetDataTable(command, IPAddress, "entertainer");
            if (dtUserQuery.Rows.Count > 0)
            {
                Tools.Debug("BRAIN", 153);
                UserID = dtUserQuery.Rows[0]["user_id"].ToString();
                UserName = dtUserQuery.Rows[0]["user_name"].ToString();
                return NextFunction.GameStatusQuery;
            }
            else
            {
                return NextFunction.Exit;
            }
        }
        #endregion
        #region Game Status Function
        /// <summary>
        /// Runs in two modes. Until a session is found, it searches for any session created by this
        /// host whose status is pending, in progress or paused. After that, it re-reads only the
        /// session whose id is in GameRow. Pending work returns GameStatusQuery so polling
        /// continues, in progress or paused moves on to GameInfoQuery, and finalized returns Start.
        /// </summary>
        private NextFunction GameStatusQuery()
        {
            Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Searching for game..."));

            Console.WriteLine("Checking for pending game...");

            DataTable dtGameStatus;
            string command;
            if (!FoundPendingGame)
            {
                command = "SELECT game_session_id, game_id, status \r\n" +
                                "FROM game_sessions \r\n" +
                                "WHERE created_by = @param_val_1 \r\n" +
                                "AND status IN (@param_val_2, @param_val_3, @param_val_4)";
                Tools.Debug("BRAIN", 190);

                dtGameStatus = GetDataTable(command, UserID, "pending", "in progress", "paused");
                // SessionID is still null at this point on the first hit, because GameRow is
                // assigned only below. The flag therefore switches later calls to the narrower
                // query by session id.
                if ((dtGameStatus.Rows.Count > 0) && (SessionID == null))
                    FoundPendingGame = true;
            }
            else
            {
                command = "SELECT game_session_id, game_id, status\r\n" +
                                "FROM game_sessions \r\n" +
                                "WHERE created_by = @param_val_1 \r\n" +
                                "AND game_session_id = @param_val_2";
                Tools.Debug("BRAIN", 201);

                dtGameStatus = GetDataTable(command, UserID, SessionID);
            }

            // No row means there is no session yet, or the tracked one no longer matches this
            // host, so the caller simply polls again.
            if (dtGameStatus.Rows.Count == 0)
                return NextFunction.GameStatusQuery;

            GameRow = dtGameStatus.Rows[0];
            // The work in the pending branch is guarded by flags, so repeated polling shows the
            // key each time but builds questions, sets the start countdown and activates players
            // only once per game.
            if (GameStatus == "pending")
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Game Found!"));
                Console.WriteLine("Game Pending. Acquiring game key, searching for players.");

                string SessionKeyQuery = "SELECT * \r\n" +
                                           "FROM game_sessions \r\n" +
                                           "WHERE game_session_id = @param_val_1";
                DataTable dtSessionKey = GetDataTable(SessionKeyQuery, SessionID);
                string Key = dtSessionKey.Rows[0]["key"].ToString();
                Players.Instance.Invoke(new Action(() => Players.Instance.ShowKey(Key)));

                if (!GotQuestions)
                {
                    Console.WriteLine("Building question set.");
                    BuildQuestionSet();
                }

                if (!GotStartTime)
                {
                    string StartTimerQuery = "SELECT start_timer FROM game_timers WHERE game_id = @param_val_1";
                    // The countdown is start_timer minutes minus the time since the session was
                    // created. For example, start_timer 5 with 2 minutes 30 seconds elapsed leaves
                    // 2.5 minutes, which is passed as 2 whole minutes plus 30 seconds.
                    TimeSpan TimeToStart = TimeSpan.FromMinutes((uint)GetDataTable(StartTimerQuery, GameID).Rows[0]["start_timer"]).Subtract(CreatedElapsed);
                    // When the start time has already passed, no countdown is shown, but
                    // GotStartTime is still set so the check is not repeated.
                    if (TimeToStart.TotalMinutes > 0) Players.Instance.Invoke(new Action(() => Players.Instance.SetupTimer((int)TimeToStart.TotalMinutes, TimeToStart.Seconds, "pending")));
                    GotStartTime = true;
                }

                if (!ActivatedPlayers)
                {
                    // The flag is set before the UPDATE, so the switch from reserved to active
                    // participants is attempted once per game, even across repeated polls.
                    ActivatedPlayers = true;
                    string ActivatePlayersUpdate = "UPDATE session_participants\r\n" +
                                               "SET status = @param_val_1 \r\n" +
                                               "WHERE session_id = @param_val_2\r\n" +
                                               "AND   status = @param_val_3";
                    ModifyTable(ActivatePlayersUpdate, "active", SessionID, "reserved");
                }
            }
            else
            {
                #region In Progress \ Paused
                // This branch covers a host joining or resuming a running game. Questions are
                // loaded if the pending branch never ran, and the finish countdown is set once.
                if ((GameStatus == "in progress") || (GameStatus == "paused"))
                {
                    if (!GotQuestions)
                    {
                        Console.WriteLine("Building question set.");
                        string SessionQuery = $"SELECT * FROM game_sessions WHERE game_session_id = @param_val_1";
                        Tools.Debug("BRAIN", 264);

                        GetDataTable(SessionQuery, SessionID);
                        BuildQuestionSet();
                    }

                    Tools.Debug("BRAIN", 269);
                    if (!GotEndTime)
                    {
                        string TimeLimitQuery = "SELECT time_limit FROM games WHERE game_id = @param_val_1";
                        Tools.Debug("BRAIN", 281);

                        // Remaining time is time_limit minutes minus the time since started_at.
                        // When the limit has already passed, the timer is set to zero rather than
                        // skipped.
                        TimeSpan TimeToFinish = TimeSpan.FromMinutes((uint)GetDataTable(TimeLimitQuery, GameID).Rows[0]["time_limit"]).Subtract(StartedElapsed);
                        if (TimeToFinish.TotalMinutes > 0) Players.Instance.Invoke(new Action(() => Players.Instance.SetupTimer((int)TimeToFinish.TotalMinutes, TimeToFinish.Seconds, "inProgress")));
                        else Players.Instance.Invoke(new Action(() => Players.Instance.SetupTimer(0, 0, "inProgress")));
                        GotEndTime = true;
                    }

                    return NextFunction.GameInfoQuery;
                }
                else
                {
                    // On end, scores are refreshed and the winners are shown once. Polling then
                    // continues until the status becomes finalized.
                    if ((GameStatus == "end") && (!GotWinners))
                    {
                        CheckUpdatePlayers();
                        Players.Instance.Invoke(new Action(() => Players.Instance.ShowWinners()));
                        GotWinners = true;
                    }
                    else if (GameStatus == "finalized")
                    {
                        // Finalized clears the form and returns Start, which ends Main so that
                        // Start begins the next game.
                        Players.Instance.Invoke(new Action(() => Players.Instance.Reset()));
                        return NextFunction.Start;
                    }
                }
                #endregion
            }

            return NextFunction.GameStatusQuery;
        }
        #endregion
        #region Game Info Function
        /// <summary>
        /// Re-reads the session row on each cycle so that pause and status changes are seen.
        /// Rows[0] assumes the session still exists. Paused keeps the loop here. Otherwise the
        /// method refreshes players and the current question, then picks the buzzer path or the
        /// all-responses path.
        /// </summary>
        private NextFunction GameInfoQuery()
        {
            string command = "SELECT game_session_id, game_id, status\r\n" +
                                  "FROM game_sessions \r\n" +
                                  "WHERE created_by = @param_val_1 \r\n" +
                                  "AND game_session_id = @param_val_2";
            Tools.Debug("BRAIN", 326);

            GameRow = GetDataTable(command, UserID, SessionID).Rows[0];

            if (GameStatus == "paused")
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.Pause(false)));
                return NextFunction.GameInfoQuery;
            }
            else
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.Pause(true)));

                CheckUpdatePlayers();
                if ((CheckQuestion()) && (!CurrentQuestion.IsAnswered))
                {
                    // Only non-typed Q1A questions use the buzz-in flow. Typed-answer Q1A
                    // questions and all other types collect answers from every active player.
                    if ((CurrentQuestion.Type == "Q1A") && (!CurrentQuestion.IsTypedAnswerQuestion))
                        return NextFunction.CheckBuzzIn;
                    else
                        return NextFunction.CheckAllResponses;
                }
                else
                {
                    // Runs CheckQuestion a second time, with its queries and form updates. False
                    // means no current unpassed question, which sends control back to
                    // GameStatusQuery where the end of the game can be detected.
                    if (!CheckQuestion())
                        return NextFunction.GameStatusQuery;
                    else
                        return NextFunction.GameInfoQuery;
                }
            }
        }

        /// <summary>
        /// Syncs the form's player controls with session_participants. Known players are matched by
        /// ID, and unknown rows become new ucPlayer controls. Name and score changes are applied on
        /// each control's own thread, and sorting happens once at the end, only if something
        /// changed.
        /// </summary>
        private void CheckUpdatePlayers()
        {
            string command = "SELECT participant_id, name, score, status\r\n" +
                                  "FROM session_participants\r\n" +
                                  "WHERE session_id = @param_val_1\r\n" +
                                  "ORDER BY participant_id ASC";
            Tools.Debug("BRAIN", 362);

            DataTable dtParticipants = GetDataTable(command, SessionID);

            bool NeedSort = false;
            dtParticipants.Rows.OfType<DataRow>().ToList().ForEach(x =>
            {
                // The participant_id and score unboxes require the provider to return uint and int
                // for those columns.
                var TargetPlayer = Players.Instance.AllPlayers.Where(y => y.ID == (uint)x["participant_id"]).DefaultIfEmpty(new Controls.ucPlayer(x) { Margin = new Padding(0), Dock = DockStyle.Fill }).FirstOrDefault();
                if (TargetPlayer.PlayerName != x["name"].ToString()) { TargetPlayer.Invoke(new Action(() => TargetPlayer.PlayerName = x["name"].ToString())); NeedSort = true; }
                if (TargetPlayer.PlayerScore != (int)x["score"]) { TargetPlayer.Invoke(new Action(() => TargetPlayer.PlayerScore = (int)x["score"])); NeedSort = true; }
                if (!Players.Instance.AllPlayers.Contains(TargetPlayer)) { Players.Instance.AllPlayers.Add(TargetPlayer); NeedSort = true; }
            });

            if (NeedSort)
                Players.Instance.Invoke(new Action(() => Players.Instance.SortPlayers()));
        }

        /// <summary>
        /// Returns false only when the session has no current unpassed question. Otherwise it
        /// returns true, after switching CurrentQuestion and showing it if the current question id
        /// changed, or if none was set yet. Questions missing from the preloaded list are fetched
        /// with DynamicQuestion.
        /// </summary>
        private bool CheckQuestion()
        {
            string command = "SELECT session_question_id \r\n" +
                                  "FROM session_questions \r\n" +
                                  "WHERE session_id = @param_val_1 AND current = 1 AND passed = 0";
            Tools.Debug("BRAIN", 392);

            DataTable dtQuestion = GetDataTable(command, SessionID);

            if (dtQuestion.Rows.Count == 0)
                return false;

            if (CurrentQuestion != null)
            {
                if (CurrentQuestion.ID != (uint)dtQuestion.Rows[0]["session_question_id"])
                {
                    // Before leaving an unanswered multi-response question, its results are
                    // tallied with Skipped set, so they still appear even if not every player
                    // answered.
                    if ((!CurrentQuestion.IsAnswered) && (CurrentQuestion.Type != "Q1A"))
                        CheckAllResponses(true);

                    if (Questions.Count(x => x.ID == (uint)dtQuestion.Rows[0]["session_question_id"]) > 0)
                    {
                        CurrentQuestion = Questions.Where(x => x.ID == (uint)dtQuestion.Rows[0]["session_question_id"]).First();
                        if (IsWagerQuestion())
                        {
                            // A wager on the last question of the list is treated as the final
                            // question, and any other wager question as a daily double.
                            if (CurrentQuestion == Questions.Last())
                                Players.Instance.Invoke(new Action(() => Players.Instance.FinalQuestion(false)));
                            else
                                Players.Instance.Invoke(new Action(() => Players.Instance.DailyDouble(false)));

                            // Blocks this polling thread, checking once a second until all wagers
                            // are in or the question changes. Application.DoEvents keeps messages
                            // pumping during the wait.
                            while (WaitForWagers())
                            {
                                Thread.Sleep(1000);
                                Application.DoEvents();
                            }

                            Players.Instance.Invoke(new Action(() => Players.Instance.Pause(true)));
                        }
                        Players.Instance.Invoke(new Action(() => Players.Instance.ShowQuestion(CurrentQuestion)));
                    }
                    else
                    {
                        Question q = DynamicQuestion();
                        // Inserts the new question right after the previous current one. For
                        // example, if the current question is at index 3, CurrentQuestionNum is 4
                        // and the new question goes to index 4.
                        Questions.Insert(CurrentQuestionNum, q);
                        CurrentQuestion = q;
                        Players.Instance.Invoke(new Action(() => Players.Instance.ShowQuestion(CurrentQuestion)));
                    }
                }
            }
            else
            {
                if (Questions.Where(x => x.ID == (uint)dtQuestion.Rows[0]["session_question_id"]).Count() > 0)
                {
                    // Single requires exactly one preloaded question with this id, whereas the
                    // branch above uses First.
                    CurrentQuestion = Questions.Where(x => x.ID == (uint)dtQuestion.Rows[0]["session_question_id"]).Single();
                    if (IsWagerQuestion())
                    {
                        if (CurrentQuestion == Questions.Last())
                            Players.Instance.Invoke(new Action(() => Players.Instance.FinalQuestion(false)));
                        else
                            Players.Instance.Invoke(new Action(() => Players.Instance.DailyDouble(false)));

                        while (WaitForWagers())
                        {
                            Thread.Sleep(1000);
                            Application.DoEvents();
                        }

                        Players.Instance.Invoke(new Action(() => Players.Instance.Pause(true)));
                    }
                    Players.Instance.Invoke(new Action(() => Players.Instance.ShowQuestion(CurrentQuestion)));
                }
                else
                {
                    Question q = DynamicQuestion();
                    // CurrentQuestion is null in this branch, so CurrentQuestionNum is 0 and the
                    // dynamic question is inserted at the front of the list.
                    Questions.Insert(CurrentQuestionNum, q);
                    CurrentQuestion = q;
                    Players.Instance.Invoke(new Action(() => Players.Instance.ShowQuestion(CurrentQuestion)));
                }
            }

            return true;
        }

        /// <summary>
        /// A question counts as a wager question when any session_wager_info row exists for its id.
        /// </summary>
        private bool IsWagerQuestion()
        {
            string command = "SELECT session_question_id \r\n" +
                                  "FROM session_wager_info\r\n" +
                                  "WHERE session_question_id = @param_val_1";
            DataTable dtWagerQuestion = GetDataTable(command, CurrentQuestion.ID);
            return dtWagerQuestion.Rows.Count > 0;
        }

        /// <summary>
        /// Returns true, meaning keep waiting, only while this question is still current and the
        /// participant count differs from the wager count. For example, 4 players and 3 wagers
        /// gives true, and 4 and 4 gives false. A changed question, or any failed lookup such as a
        /// missing current row, returns false and ends the wait.
        /// </summary>
        private bool WaitForWagers()
        {
            string PlayerCountQuery = "SELECT COUNT(participant_id) AS players\r\n" +
                                       "FROM session_participants\r\n" +
                                       "WHERE session_id = @param_val_1";
            string WagerCountQuery = "SELECT COUNT(session_participant_id) AS wagers\r\n" +
                                       "FROM participant_wager\r\n" +
                                       "WHERE session_question_id = @param_val_1";
            string CurrentQuestionQuery = "SELECT session_question_id \r\n" +
                                       "FROM session_questions \r\n" +
                                       "WHERE session_id = @param_val_1 AND current = 1 AND passed = 0";

            DataTable dtPlayers = GetDataTable(PlayerCountQuery, SessionID);
            DataTable dtWagers = GetDataTable(WagerCountQuery, CurrentQuestion.ID);
            DataTable dtCurrentQuestion = GetDataTable(CurrentQuestionQuery, SessionID);

            try
            {
                if (CurrentQuestion.ID == (uint)dtCurrentQuestion.Rows[0]["session_question_id"])
                    return ((long)dtPlayers.Rows[0]["players"] != (long)dtWagers.Rows[0]["wagers"]);
                else
                    return false;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Builds a Question for a current row that was not in the preloaded set. It is always
        /// marked as not typed-answer, and option titles are loaded for every type except Q1A.
        /// </summary>
        private Question DynamicQuestion()
        {
            string QuestionQuery = "SELECT\r\n" +
                                        "    session_question_id, \r\n" +
                                        "    title, \r\n" +
                                        "    type, \r\n" +
                                        "    sort_order\r\n" +
                                        "FROM\r\n" +
                                        "    session_questions\r\n" +
                                        "WHERE\r\n" +
                                        "    session_id = @param_val_1\r\n" +
                                        "AND \r\n" +
                                        "    current = 1\r\n" +
                                        "AND\r\n" +
                                        "    passed = 0";
            string AnswerQuery = "SELECT\r\n" +
                                      "    title\r\n" +
                                      "FROM\r\n" +
                                      "    session_question_options\r\n" +
                                      "WHERE\r\n" +
                                      "    session_question_id = @param_val_1";

            Question q = new Question(GetDataTable(QuestionQuery, SessionID).Rows[0], false);
            if (q.Type != "Q1A") q.dtAnswers = GetDataTable(AnswerQuery, q.ID);

            return q;
        }     
        #endregion

        #region Game Methods
        #region Buzzer Methods
        /// <summary>
        /// Polls buzzer_user_id on the session row. A nonzero id highlights that player and is
        /// stored in the BuzzID property for CheckResponse. Zero returns control to GameInfoQuery.
        /// </summary>
        private NextFunction CheckBuzzIn()
        {
            Console.WriteLine("Checking for player buzzing in...");
            string command = "SELECT buzzer_user_id \r\n" +
                                  "FROM game_sessions \r\n" +
                                  "WHERE game_session_id = @param_val_1";
            Tools.Debug("BRAIN", 420);

            // This local shadows the property, which is why the property is assigned through
            // this.BuzzID below. The value is unboxed as uint and then converted to int.
            int BuzzID = (int)(uint)GetDataTable(command, SessionID).Rows[0]["buzzer_user_id"];

            if (BuzzID != 0)
            {
                Console.Write("Player buzzed in. Waiting for response...");

                Players.Instance.Invoke(new Action(() => Players.Instance.BuzzInPlayer(BuzzID)));

                this.BuzzID = BuzzID;
                return NextFunction.CheckResponse;
            }
            else
                return NextFunction.GameInfoQuery;
        }

        /// <summary>
        /// While the buzzed question is still current, it reads that participant's most recent
        /// answer row. No row or an empty answer keeps polling, "correct" credits the participant
        /// and "incorrect" clears the buzz. If the question has moved on, the buzz is treated as
        /// incorrect.
        /// </summary>
        private NextFunction CheckResponse()
        {
            Console.WriteLine("Checking for response...");
            string command = "SELECT session_question_id \r\n" +
                                  "FROM session_questions \r\n" +
                                  "WHERE session_id = @param_val_1 AND current = 1 AND passed = 0";
            Tools.Debug("BRAIN", 437);

            DataTable dtCurrentQuestion = GetDataTable(command, SessionID);

            if ((dtCurrentQuestion.Rows.Count > 0) && ((uint)dtCurrentQuestion.Rows[0]["session_question_id"] == CurrentQuestion.ID))
            {
                string ResponseQuery = "SELECT answer, session_participant_id \r\n" +
                                           "FROM participant_answers \r\n" +
                                           "WHERE session_participant_id = @param_val_1 \r\n" +
                                           "AND session_id = @param_val_2\r\n" +
                                           "AND question_id = @param_val_3\r\n" +
                                           "ORDER BY answer_id DESC \r\n" +
                                           "LIMIT 1";
                Tools.Debug("BRAIN", 451);

                DataTable ResponseTable = GetDataTable(ResponseQuery, BuzzID, SessionID, CurrentQuestion.ID);

                if (ResponseTable.Rows.Count <= 0)
                    return NextFunction.CheckResponse;

                string answerResult = ResponseTable.Rows[0]["answer"].ToString();

                // An empty answer keeps CheckResponse polling. This includes the placeholder row
                // that InjectBuzzIn writes with an empty answer.
                if (string.IsNullOrEmpty(answerResult))
                    return NextFunction.CheckResponse;

                Console.WriteLine("Response found. Preparing for game info querying...");

                // Any answer text other than "correct" or "incorrect" changes nothing on the form
                // and simply returns to GameInfoQuery.
                if (answerResult == "correct")
                    Players.Instance.Invoke(new Action(() => Players.Instance.Correct((uint)ResponseTable.Rows[0]["session_participant_id"])));
                else if (answerResult == "incorrect")
                    Players.Instance.Invoke(new Action(() => Players.Instance.Incorrect()));

                return NextFunction.GameInfoQuery;
            }
            else
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.Incorrect()));
                return NextFunction.GameInfoQuery;
            }
        }

        /// <summary>
        /// Simulates a buzz for the one-based PlayerNumber, using participants in ascending
        /// participant_id order. For example, player 2 maps to the second row. The buzz is refused,
        /// with BuzzedIn reset, if the buzzer is taken, someone already answered correctly, or this
        /// player already has an answer row.
        /// </summary>
        public void InjectBuzzIn(int PlayerNumber)
        {
            string BuzzerAvailableQuery = "SELECT buzzer_available\r\n" +
                                        "FROM game_sessions\r\n" +
                                        "WHERE game_session_id = @param_val_1";

            string CorrectAnswerCountQuery = "SELECT count(answer)\r\n" +
                                 "FROM participant_answers \r\n" +
                                 "WHERE answer = @param_val_1\r\n" +
                                 "AND session_id = @param_val_2\r\n" +
                                 "AND question_id = @param_val_3";

            string ParticipantsQuery = "SELECT participant_id\r\n" +
                                        "FROM session_participants\r\n" +
                                        "WHERE session_id = @param_val_1\r\n" +
                                        "ORDER BY participant_id ASC";

            string PlayerAnswerCountQuery = "SELECT count(*)\r\n" +
                                 "FROM participant_answers\r\n" +
                                 "WHERE session_participant_id = @param_val_1\r\n" +
                                 "AND question_id = @param_val_2\r\n" +
                                 "AND session_id = @param_val_3";

            string BuzzInUpdate = "UPDATE game_sessions \r\n" +
                                 "SET buzzer_user_id = @param_val_1,\r\n" +
                                 "    buzzer_available = 0\r\n" +
                                 "WHERE game_session_id = @param_val_2";

            string AnswerInsert = "INSERT INTO participant_answers \r\n" +
                                 "SET session_participant_id = @param_val_1,\r\n" +
                                 "    question_id = @param_val_2,\r\n" +
                                 "    session_id = @param_val_3,\r\n" +
                                 "    answer = @param_val_4,\r\n" +
                                 "    type = @param_val_5";

            // buzzer_available is unboxed as uint, so a value below 1 means 0, meaning someone
            // already holds the buzzer.
            if ((uint)GetDataTable(BuzzerAvailableQuery, SessionID).Rows[0][0] < 1)
            {
                Players.Instance.BuzzedIn = false;
                return;
            }

            if ((long)GetDataTable(CorrectAnswerCountQuery, "correct", SessionID, CurrentQuestion.ID).Rows[0][0] > 0)
            {
                Players.Instance.BuzzedIn = false;
                return;
            }

            uint InjectedID = (uint)GetDataTable(ParticipantsQuery, SessionID).Rows[PlayerNumber - 1][0];
            if ((long)GetDataTable(PlayerAnswerCountQuery, InjectedID, CurrentQuestion.ID, SessionID).Rows[0][0] > 0)
            {
                Players.Instance.BuzzedIn = false;
                return;
            }

            // Claims the buzzer first, which sets buzzer_available to 0 so later injections are
            // refused. It then writes an empty manual answer row that marks this player as having
            // answered.
            ModifyTable(BuzzInUpdate, InjectedID, SessionID);
            ModifyTable(AnswerInsert, InjectedID, CurrentQuestion.ID, SessionID, "", "manual");
        }
        #endregion
        #region Multiple Choice QMA Answers
        /// <summary>
        /// Marks active players who have any answer row as having answered. Once all of them have
        /// answered, or Skipped is true, and at least one player is active, the results are shown.
        /// Typed-answer questions only reset the flags, Q2-6A questions show a bar chart, and other
        /// types show a survey figure. In each of these cases the question is then flagged as
        /// answered.
        /// </summary>
        private NextFunction CheckAllResponses(bool Skipped = false)
        {
            string command = "SELECT session_participant_id, answer\r\n" +
                                  "FROM participant_answers\r\n" +
                                  "WHERE question_id = @param_val_1 AND session_id = @param_val_2";
            Tools.Debug("BRAIN", 482);

            DataTable allResponses = GetDataTable(command, CurrentQuestion.ID, SessionID);

            Tools.Debug("BRAIN", 486);
            try
            {
                allResponses.Rows.OfType<DataRow>().ToList()
                                   .ForEach(x => Players.Instance.Invoke(new Action(() => Players.Instance.ActivePlayers.Where(y => (uint)x["session_participant_id"] == y.ID).ToList().ForEach(y => y.HasAnswered = true))));
                }
            catch { }
          
            // Leaves IsAnswered unset while any active player is still unanswered, or when there
            // are no active players, so GameInfoQuery keeps returning here on later cycles.
            if (((Skipped==true) || (Players.Instance.ActivePlayers.Where(x => x.HasAnswered == false).Count() == 0)) && (Players.Instance.ActivePlayers.Count > 0))
            {
                if (CurrentQuestion.IsTypedAnswerQuestion)
                {
                    Players.Instance.Invoke(new Action(() => Players.Instance.AllPlayers.ForEach(player => player.HasAnswered = false)));
                    
                }
                else
                {
                    Dictionary<string, int> AnswerData = new Dictionary<string, int>();
                    Tools.Debug("BRAIN", 495);

                    try
                    {
                        // Seeds one zero count per option text. If two options share the same
                        // text, Add throws on the second one and the catch ends the ForEach there,
                        // so later options get no key.
                        CurrentQuestion.Answers.ForEach(x => AnswerData.Add(x, 0));
                    }
                    catch (ArgumentException) { }

                    Tools.Debug("BRAIN", 499);
                    allResponses.Rows.OfType<DataRow>().ToList()
                                       .ForEach(dtRow => { try { AnswerData[dtRow["answer"].ToString()]++; } catch (KeyNotFoundException) { } });
                    if (CurrentQuestion.Type == "Q2-6A")
                    {
                        Players.Instance.Invoke(new Action(() => Players.Instance.ShowChart(PrepareChart(AnswerData))));
                        Tools.Debug("BRAIN", 509);

                        Players.Instance.Invoke(new Action(() => Players.Instance.AllPlayers.ForEach(player => player.HasAnswered = false)));
                    }
                    else
                    {
                        if (Settings.Default.SurveyMode == 0)
                        {
                            // Survey mode 0 shows the mean of the numeric answers. For example,
                            // "1" chosen twice and "5" once gives 7 divided by 3, about 2.33.
                            // Non-numeric keys add to the total count but not to the sum, and zero
                            // answers gives an average of 0.
                            int answerValues = 0, totalAnswers = 0;
                            AnswerData.Keys.ToList().ForEach(key =>
                            {
                                int intKey;
                                if (int.TryParse(key, out intKey))
                                    answerValues += (intKey * AnswerData[key]);
                                totalAnswers += AnswerData[key];
                            });
                            float avg = 0;
                            if (totalAnswers > 0)
                                avg = (float)answerValues / totalAnswers;
                            Players.Instance.Invoke(new Action(() => Players.Instance.Survey(avg, totalAnswers)));
                        }
                        else
                        {
                            // Other survey modes show the most chosen numeric answer and its
                            // count. Because maxAnswers is raised before the comparison, a later
                            // key that ties the top count replaces maxValue. A non-numeric key at
                            // the top leaves the earlier value in place.
                            int maxValue = 0, maxAnswers = 0;
                            AnswerData.Keys.ToList().ForEach(key =>
                            {
                                maxAnswers = Math.Max(maxAnswers, AnswerData[key]);
                                int intKey;
                                if (maxAnswers == AnswerData[key] && int.TryParse(key, out intKey))
                                    maxValue = intKey;
                            });
                            Players.Instance.Invoke(new Action(() => Players.Instance.Survey(maxValue, maxAnswers)));
                        }
                    }
                }

                CurrentQuestion.IsAnswered = true;
            }
            return NextFunction.GameInfoQuery;
        }

        /// <summary>
        /// Records a multiple-choice answer for the one-based PlayerNumber. The letter becomes an
        /// option index by subtracting 65 from its char code, so 'C' (67) selects Answers[2]. The
        /// insert happens only if this player has no answer for the current question yet.
        /// </summary>
        public void InjectQMAResponse(int PlayerNumber, char ResponseValue)
        {
            string command = "SELECT participant_id\r\n" +
                                  "FROM session_participants\r\n" +
                                  "WHERE session_id = @param_val_1\r\n" +
                                  "ORDER BY participant_id ASC";

            uint participant_id = (uint)GetDataTable(command, SessionID).Rows[PlayerNumber - 1][0];
            string answer = CurrentQuestion.Answers[ResponseValue - 65];

            string AnswerInsert = "INSERT INTO participant_answers \r\n" +
                                       "SET session_participant_id = @param_val_1, \r\n" +
                                       "    question_id = @param_val_2, \r\n" +
                                       "    answer = @param_val_3, \r\n" +
                                       "    session_id = @param_val_4,\r\n" +
                                       "    type = @param_val_5";
            string PlayerAnswerQuery = "SELECT session_participant_id \r\n" +
                                       "FROM participant_answers \r\n" +
                                       "WHERE session_id = @param_val_1 \r\n" +
                                       "AND session_participant_id = @param_val_2 \r\n" +
                                       "AND question_id = @param_val_3";

            if (GetDataTable(PlayerAnswerQuery, SessionID, participant_id, CurrentQuestion.ID).Rows.Count == 0)
                ModifyTable(AnswerInsert, participant_id, CurrentQuestion.ID, answer, SessionID, CurrentQuestion.Type);
        }
        #endregion

        #region Chart Preparation
        /// <summary>
        /// Produces one column per answer key, with the chosen count as its height and the key as
        /// its axis label, in dictionary enumeration order.
        /// </summary>
        private Series PrepareChart(Dictionary<string, int> AnswerData)
        {
            Series srsAnswers = new Series
            {
                IsVisibleInLegend = false,
                ChartType = SeriesChartType.Column
            };
            foreach (string key in AnswerData.Keys)
            {
                DataPoint pnt = new DataPoint();
                pnt.YValues = new double[] { (AnswerData[key]) };
                pnt.AxisLabel = key;
                srsAnswers.Points.Add(pnt);
                pnt.Color = System.Drawing.Color.White;

                pnt.BackGradientStyle = System.Windows.Forms.DataVisualization.Charting.GradientStyle.DiagonalRight;
                pnt.BackSecondaryColor = System.Drawing.Color.Gold;
                pnt.CustomProperties = "LabelStyle = Bottom";
                pnt.IsValueShownAsLabel = true;
                pnt.Font = new Font("Arial", 48F);
                pnt.LabelForeColor = System.Drawing.Color.Goldenrod;
            }
            return srsAnswers;
        }
        #endregion

        #region Method Callers
        #region Question Set Building
        /// <summary>
        /// Loads every question row for this game and session, flags the ones listed as
        /// typed-answer, attaches option titles for types other than Q1A, then attaches images.
        /// Missing image files are downloaded first. Finally it reports the question count and
        /// closes the splash.
        /// </summary>
        private void BuildQuestionSet()
        {
            Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Building question set..."));

            string QuestionQuery = "SELECT\r\n" +
                                        "    session_question_id, \r\n" +
                                        "    title, \r\n" +
                                        "    type, \r\n" +
                                        "    sort_order\r\n" +
                                        "FROM\r\n" +
                                        "    session_questions\r\n" +
                                        "WHERE\r\n" +
                                        "    game_id = @param_val_1\r\n" +
                                        "AND\r\n" +
                                        "    session_id = @param_val_2";

            string AnswerQuery = "SELECT\r\n" +
                                        "    title\r\n" +
                                        "FROM\r\n" +
                                        "    session_question_options\r\n" +
                                        "WHERE\r\n" +
                                        "    session_question_id = @param_val_1";

            string ImageQuery = "SELECT\r\n" +
                                        "    session_question_id, \r\n" +
                                        "    image\r\n" +
                                        "FROM\r\n" +
                                        "    session_question_photos\r\n" +
                                        "WHERE\r\n" +
                                        "    game_id = @param_val_1";

            string TypedAnswerQuery = "SELECT\r\n" +
                                  "	session_question_id\r\n" +
                                  "FROM\r\n" +
                                  "	session_allow_typed_answers\r\n" +
                                  "WHERE\r\n" +
                                  "	session_question_id IN ( \r\n" +
                                  "		SELECT\r\n" +
                                  "			session_question_id\r\n" +
                                  "		FROM\r\n" +
                                  "			session_questions\r\n" +
                                  "		WHERE\r\n" +
                                  "			session_id = @param_val_1 )";

            Tools.Debug("BRAIN", 575);

            Thread.Sleep(5000);
            
            DataTable dtQuestions = GetDataTable(QuestionQuery, GameID, SessionID);
            //get the list of typed answer questions in this session
            DataTable TypedAnswerInfo = GetDataTable(TypedAnswerQuery, SessionID);

            Tools.Debug("BRAIN", 600);
            DataTable dtImages = GetDataTable(ImageQuery, GameID);

            dtQuestions.Rows.OfType<DataRow>().ToList().ForEach(x =>
                {
                //determine if the question is a typed answer qustion
                bool isTypedAnswerQuestion = TypedAnswerInfo.AsEnumerable().Any(DR => DR.Field<uint>("session_question_id") == x.Field<uint>("session_question_id"));

                    Question q = new Question(x, isTypedAnswerQuestion);
                    if (x["type"].ToString() != "Q1A") q.dtAnswers = GetDataTable(AnswerQuery, x["session_question_id"].ToString());
                    Questions.Add(q);
                });

            Tools.Debug("BRAIN", 611);

            if (dtImages.Rows.Count > 0)
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Preparing to get round image files..."));

                Tools.Debug("BRAIN", 600);

                dtImages.Rows.OfType<DataRow>().ToList().ForEach(x =>
                {
                    // The local file name is the part of the stored image path after the first
                    // '/', made file-safe. For example, "photos/cat.png" gives "cat.png". This
                    // matches the name FTPGet writes, so a file downloaded once is reused on later
                    // runs.
                    string imageFilePath = Path.Combine(Tools.TriviaImagePath.FullName, x["image"].ToString().Split('/')[1].ToFileSafeString());
                    if (!File.Exists(imageFilePath))
                        FTPGet(x["image"].ToString());
                    try
                    {
                        // A missing file after the download attempt falls back to BrokenImage.jpg.
                        // An image row whose id matches no loaded question makes First throw
                        // InvalidOperationException, which is ignored.
                        Questions.First(y => (int)y.ID == Convert.ToInt32(x["session_question_id"])).Picture = Image.FromFile(imageFilePath);
                    }
                    catch (FileNotFoundException)
                    {
                        Questions.First(y => (int)y.ID == Convert.ToInt32(x["session_question_id"])).Picture = Image.FromFile(Path.Combine(Tools.TriviaImagePath.FullName, "BrokenImage.jpg"));
                    }
                    catch (InvalidOperationException) { }
                });
            }

            Players.Instance.Invoke(new Action(() => Players.Instance.TotalQuestions = Questions.Count));
            Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Close()));
        }
        #endregion
        #region SQL Connections
        private DataTable GetDataTable(string command_string, params object[] parameters)
        {
            Tools.Debug("BRAIN", 598);

            DataSet dsTemp = new DataSet();
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (MySqlException)
                {
                    Console.WriteLine("Tried to open already-open connection (for some reason -.-)");
                }

                MySqlDataAdapter dataAdapter = new MySqlDataAdapter();
                MySqlCommand cmd = new MySqlCommand(command_string, conn);
                for (int i = 0; i < parameters.Length; i++)
                    cmd.Parameters.AddWithValue($"@param_val_{i + 1}", parameters[i]);
                cmd.CommandType = CommandType.Text;
                dataAdapter.SelectCommand = cmd;

                Tools.Debug("BRAIN", 609);

                dataAdapter.Fill(dsTemp);
                conn.Close();
            }
            try
            {
                return dsTemp.Tables[0];
            }
            catch (IndexOutOfRangeException) { return GetDataTable(command_string, parameters); }
        }

        private void ModifyTable(string update_string, params object[] parameters)
        {
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (MySqlException)
                {
                    Console.WriteLine("Tried to open already-open connection (for some reason -.-)");
                }

                MySqlCommand cmd = new MySqlCommand(update_string, conn);
                for (int i = 0; i < parameters.Length; i++)
                    cmd.Parameters.AddWithValue($"@param_val_{i + 1}", parameters[i]);
                cmd.CommandType = CommandType.Text;

                cmd.ExecuteNonQuery();
            }
        }
        #endregion
        #region FTP
        /// <summary>
        /// Takes the text between the first and second ':' of the response, drops its first
        /// character and cuts it at '&lt;'. For example, "Label: value&lt;/p&gt;" yields "value". A
        /// "No Server Response" reply from HTTPGet triggers a recursive retry.
        /// </summary>
        [DebuggerStepThrough]
        private string GetIPAddress()
        {
            HTTPGet HTTP = new HTTPGet();
            HTTP.Request(Settings.Default.CheckIPUrl);

            string[] ResponseParts = HTTP.ResponseBody.Split(':');
            if (ResponseParts[0] == "No Server Response")
            {
                Console.WriteLine("IP Request timed out. Attempting again.");
                return GetIPAddress();
            }
            return ResponseParts[1].Substring(1).Split('<')[0];
        }

        /// <summary>
        /// Downloads FTPUrl plus the stored path using the configured credentials and saves it
        /// under the same file-safe name BuildQuestionSet checks. On WebException nothing is
        /// written, which leads BuildQuestionSet to use the broken-image fallback.
        /// </summary>
        private void FTPGet(string file)
        {
            using (WebClient request = new WebClient())
            {
                Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "Downloading " + file.Split('/')[1]));
                request.Credentials = new NetworkCredential(Settings.Default.FTPUser, Settings.Default.FTPPassword);
                try
                {
                    byte[] fileData = request.DownloadData(Settings.Default.FTPUrl + file);
                    string imageFilePath = Path.Combine(Tools.TriviaImagePath.FullName, file.Split('/')[1].ToFileSafeString());
                    File.WriteAllBytes(imageFilePath, fileData);
                }
                catch (WebException)
                {
                    Players.Instance.Invoke(new Action(() => Players.Instance.InfoSplash.Text = "ERROR: FIle Not Found - Skipping File."));
                }
            }
        }
        #endregion
        #region Timers and Checkers

        /// <summary>
        /// Runs on a timer thread. The timer is stopped for the duration of the check so that
        /// checks never overlap, and restarted only after a successful read. Any is_login value
        /// other than "1" restores the volume, shows a message and ends the process. If no table
        /// comes back, the check is repeated at once.
        /// </summary>
        private void CheckHostStatus(object sender, ElapsedEventArgs e)
        {
            tmrKeepAlive.Stop();
            using (MySqlConnection conn = new MySqlConnection(ConnectionString))
            {
                try
                {
                    conn.Open();
                }
                catch (MySqlException)
                {
                    Console.WriteLine("Tried to open already-open connection (for some reason -.-)");
                }

                MySqlCommand cmd;
                DataSet hstDataSet;
                MySqlDataAdapter dataAdapter;
                string LoginQuery =
                    "SELECT is_login FROM users WHERE user_id = @param_val_1";
                hstDataSet = new DataSet();
                dataAdapter = new MySqlDataAdapter();
                cmd = new MySqlCommand(LoginQuery, conn);
                cmd.Parameters.AddWithValue("@param_val_1", UserID);
                cmd.CommandType = CommandType.Text;
                dataAdapter.SelectCommand = cmd;
                dataAdapter.Fill(hstDataSet);
                conn.Close();

                if (hstDataSet.Tables.Count > 0)
                {
                    if (hstDataSet.Tables[0].Rows[0][0].ToString() != "1")
                    {
                        SystemVolumeControl.Volume = Program.InitialVolumeLevel;
                        MessageBox.Show("hstDataSet.Tables.Count <= 0 : Host May Be Dead...", "Exiting Program...", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Environment.Exit(0);
                    }
                }
                else
                {
                    CheckHostStatus(sender, e);
                    return;
                }
            }

            tmrKeepAlive.Start();
        }

        #endregion
        #region Query Results
        /// <summary>
        /// Shows an OK/Cancel box on the main form's thread through Invoke and returns true when OK
        /// is chosen.
        /// </summary>
        private bool _ExitQuery(string text, string caption)
        {
            Func<DialogResult> work = () => MessageBox.Show(text, caption, MessageBoxButtons.OKCancel,
                MessageBoxIcon.Hand);

            return (DialogResult)Program.Context.MainForm.Invoke(work) == DialogResult.OK;
        }

        #endregion
        #endregion
        #endregion
        #region IDisposable Support
        /// <summary>
        /// Runs the shared cleanup and suppresses finalization, since the timers have already been
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~Brain()
        {
            Dispose(false);
        }

        /// <summary>
        /// Stops and releases both timers, then empties and drops the question list. It also sets
        /// IsDisposed, which makes Instance build a new Brain on its next read. The null checks
        /// make a second call harmless.
        /// </summary>
        private void Dispose(bool CalledByUser)
        {
            if (tmrDemoFlashTimer != null)
            {
                tmrDemoFlashTimer.Stop();
                tmrDemoFlashTimer.Dispose();
                tmrDemoFlashTimer = null;
            }

            if (tmrKeepAlive != null)
            {
                tmrKeepAlive.Stop();
                tmrKeepAlive.Dispose();
                tmrKeepAlive = null;
            }

            ConnectionString = null;
            if (Questions != null)
            {
                Questions.Clear();
                Questions = null;
            }
            IsDisposed = true;
        }
        #endregion
    }
}
