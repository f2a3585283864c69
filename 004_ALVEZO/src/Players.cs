/*
 * Runs the game display as a single form that Instance creates on first use, and again after it is
 * disposed; callers push state in through its public methods, which set the key, the countdown,
 * the player tiles and the board layers. The board stacks the message label over the question view
 * over the winners view, and each method brings its layer to the front or hides the message.
 * SortPlayers copies the tiles of AllPlayers into ActivePlayers by score, and a tile's 1-based
 * position there is the number the host types. Reset runs between games to dispose the tiles and
 * rebuild the winners view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ALVEZO.Classes;
using ALVEZO.Controls;
using ALVEZO.Controls.Questions;
using ALVEZO.Forms;
using ALVEZO.Properties;

namespace ALVEZO
{
    /// <summary>
    /// The game display: the game key and countdown on top, the players and their scores on the
    /// right, and the board (questions, charts, surveys, winners and the pause screen). Brain
    /// drives it from its own thread through Invoke. The host can also enter a buzz (a player's
    /// number) or an answer (a player's number, then the answer's letter) from the keyboard.
    /// </summary>
    public class Players : Form
    {
        /// <summary>
        /// Backing field for Instance; a closed form is disposed, so Instance makes a fresh one
        /// rather than return it.
        /// </summary>
        private static Players Me;
        public static Players Instance
        {
            get
            {
                if (Me == null || Me.IsDisposed) Me = new Players();
                return Me;
            }
        }

        /// <summary>
        /// Every tile of the current game; Reset disposes them and empties the list.
        /// </summary>
        public List<ucPlayer> AllPlayers = new List<ucPlayer>();
        /// <summary>
        /// The players on the board, highest score first, as SortPlayers laid them out.
        /// </summary>
        public List<ucPlayer> ActivePlayers = new List<ucPlayer>();
        /// <summary>
        /// Set on a buzz and cleared by ShowQuestion, Correct, Incorrect and Reset; while it is
        /// set, number keys on a buzzer question send nothing.
        /// </summary>
        public bool BuzzedIn;

        /// <summary>
        /// The live countdown; SetupTimer, ShowWinners and Reset stop its tick timer before it is
        /// replaced or left.
        /// </summary>
        private CountDown.CountDown Timer;
        private Form _InfoSplash;
        private bool ShowSplash = true;
        private int _TotalQuestions;
        /// <summary>
        /// Board position (1 = top) of the player whose answer letter is awaited; 0 means no player
        /// is chosen.
        /// </summary>
        private int AnsweringPlayer;

        public Players()
        {
            InitializeComponent();
            tlpPlayers.Visible = Settings.Default.ShowLeaderboard;
            Board.BackgroundImage = Classes.Tools.GetImageFile("backimage.*");
        }

        /// <summary>
        /// A small window whose title shows what the program is doing, shown while ShowSplash is set.
        /// Closing it clears ShowSplash until Reset readies the next game.
        /// </summary>
        public Form InfoSplash
        {
            get
            {
                if (_InfoSplash == null || _InfoSplash.IsDisposed)
                {
                    _InfoSplash = new Form
                    {
                        FormBorderStyle = FormBorderStyle.FixedToolWindow,
                        ControlBox = false,
                        ShowInTaskbar = false,
                        StartPosition = FormStartPosition.CenterScreen,
                        Size = new Size(480, 40),
                        TopMost = true,
                    };
                    _InfoSplash.FormClosed += (sender, e) => ShowSplash = false;
                }
                // The window is shown on every access while ShowSplash holds, owned by this form
                // so it stays above it.
                if (ShowSplash && !_InfoSplash.Visible) _InfoSplash.Show(this);
                return _InfoSplash;
            }
        }

        public int TotalQuestions
        {
            get { return _TotalQuestions; }
            set
            {
                _TotalQuestions = value;
                lblInfo.Text = $"{value} Questions";
            }
        }

        public void Exit()
        {
            // A call from another thread goes through Invoke to this form's thread, where Close
            // can run.
            if (InvokeRequired)
            {
                Invoke(new Action(Exit));
                return;
            }
            Close();
        }

        public void ShowKey(string Key)
        {
            lblKey.Text = "Game Key: " + Key;
        }

        /// <summary>
        /// Counts down from the given time: "pending" to the game's start, "inProgress" to its end.
        /// </summary>
        public void SetupTimer(int Minutes, int Seconds, string Mode)
        {
            // Stopping the previous countdown first keeps its ticks from writing over the label of
            // the new one.
            Timer?.tmrCountDown.Stop();
            string caption = Mode == "pending" ? "Starts in " : "Time left ";
            // The handlers capture this local, so they keep referring to this countdown even after
            // a later call replaces Timer.
            CountDown.CountDown timer = Timer = new CountDown.CountDown(Minutes, Seconds);
            lblTimer.Text = caption + timer;
            // Ticks post the label update to the form's thread with BeginInvoke and are dropped
            // once the countdown is no longer running.
            timer.Handler = (sender, e) => { if (timer.Running) BeginInvoke(new Action(() => lblTimer.Text = caption + timer)); };
            timer.CountdownEnd += (sender, e) => BeginInvoke(new Action(() => lblTimer.Text = Mode == "pending" ? "Starting soon" : "Time's up!"));
            // A zero time leaves the countdown unstarted, with the label showing the starting
            // text.
            if (Minutes > 0 || Seconds > 0)
                timer.Toggle();
        }

        /// <summary>
        /// False shows the pause screen, true clears it (and any other message on it).
        /// </summary>
        public void Pause(bool Resume)
        {
            ShowMessage(Resume ? null : "GAME PAUSED");
        }

        public void DailyDouble(bool Resume)
        {
            ShowMessage(Resume ? null : "DAILY DOUBLE!\nPlace your wagers");
        }

        public void FinalQuestion(bool Resume)
        {
            ShowMessage(Resume ? null : "FINAL QUESTION!\nPlace your wagers");
        }

        private void ShowMessage(string Message)
        {
            if (Message == null)
            {
                if (lblMessage.Visible) lblMessage.Hide();
                return;
            }
            lblMessage.Text = Message;
            lblMessage.Show();
            lblMessage.BringToFront();
        }

        /// <summary>
        /// Lays the player tiles out on the board, highest score first.
        /// </summary>
        public void SortPlayers()
        {
            // OrderByDescending is stable, so equal scores keep their AllPlayers order.
            ActivePlayers = AllPlayers.OrderByDescending(player => player.PlayerScore).ToList();
            tlpPlayers.SuspendLayout();
            // Clear takes the tiles off the panel without disposing them; they stay alive in
            // AllPlayers.
            tlpPlayers.Controls.Clear();
            tlpPlayers.RowStyles.Clear();
            // One 50-pixel row per tile plus a final percent row that takes the leftover height,
            // so the tiles stack at the top.
            tlpPlayers.RowCount = ActivePlayers.Count + 1;
            for (int i = 0; i < ActivePlayers.Count; i++)
            {
                tlpPlayers.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
                tlpPlayers.Controls.Add(ActivePlayers[i], 0, i);
                // Brain invokes on each tile, which needs its window handle.
                IntPtr handle = ActivePlayers[i].Handle;
            }
            tlpPlayers.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpPlayers.ResumeLayout(true);
        }

        public void ShowQuestion(Question Q)
        {
            // Each new question clears the buzz, the pending answerer and every tile's check mark
            // before the view changes.
            BuzzedIn = false;
            AnsweringPlayer = 0;
            AllPlayers.ForEach(player => player.HasAnswered = false);
            Questions.ShowQuestion(Q);
            Questions.BringToFront();
        }

        public void BuzzInPlayer(int ParticipantID)
        {
            BuzzedIn = true;
            // First throws InvalidOperationException when no tile has that id.
            Questions.BuzzIn(AllPlayers.First(player => player.ID == ParticipantID).PlayerName);
        }

        public void Correct(uint ParticipantID)
        {
            BuzzedIn = false;
            Questions.Correct();
        }

        public void Incorrect()
        {
            BuzzedIn = false;
            Questions.Incorrect();
        }

        public void ShowChart(Series Data)
        {
            Questions.ShowChart(Data);
            Questions.BringToFront();
        }

        public void Survey(float Value, int Total)
        {
            Questions.Survey((frmOptions.Survey)Settings.Default.SurveyMode, Value, Total);
            Questions.BringToFront();
        }

        /// <summary>
        /// Shows the three highest scorers; players without points do not win.
        /// </summary>
        public void ShowWinners()
        {
            Timer?.tmrCountDown.Stop();
            // Players with zero or negative scores are dropped before sorting; scores 5, 0 and 3
            // pass as 5 then 3.
            Winners.ShowWinners(AllPlayers.Where(player => player.PlayerScore > 0).OrderByDescending(player => player.PlayerScore).ToList());
        }

        /// <summary>
        /// Clears the players, the key, the countdown and the board for the next game.
        /// </summary>
        public void Reset()
        {
            Timer?.tmrCountDown.Stop();
            lblKey.Text = lblTimer.Text = lblInfo.Text = "";
            tlpPlayers.Controls.Clear();
            AllPlayers.ForEach(player => player.Dispose());
            AllPlayers.Clear();
            ActivePlayers.Clear();
            BuzzedIn = false;
            ShowSplash = true;
            // The winners view is rebuilt rather than reused, and SendToBack puts it under the
            // question view and the message.
            Board.Controls.Remove(Winners);
            Winners.Dispose();
            Winners = new ucWinners { Dock = DockStyle.Fill, Margin = new Padding(0) };
            Board.Controls.Add(Winners);
            Winners.SendToBack();
            ShowMessage("Waiting for the next game");
        }

        public void GetNewSettings(params object[] Properties)
        {
            // The same arguments go to both views, then the leaderboard visibility is read again
            // from settings.
            Questions.GetNewSettings(Properties);
            Winners.GetNewSettings(Properties);
            tlpPlayers.Visible = Settings.Default.ShowLeaderboard;
        }

        /// <summary>
        /// A player's number (of a player on the board) buzzes that player in on a buzzer question; on
        /// multiple-choice questions and surveys it is followed by the letter of one of the shown
        /// answers. A typed-answer question takes no letter.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With no current question every key is ignored.
            Question question = Brain.Instance.CurrentQuestion;
            if (question == null) return;
            // Both digit rows map to 1 to 9, for example D3 minus D0 gives 3; any other key gives
            // 0.
            int number = e.KeyCode >= Keys.D1 && e.KeyCode <= Keys.D9 ? e.KeyCode - Keys.D0
                : e.KeyCode >= Keys.NumPad1 && e.KeyCode <= Keys.NumPad9 ? e.KeyCode - Keys.NumPad0 : 0;
            if (number > 0 && number <= ActivePlayers.Count)
            {
                // On anything but a plain buzzer question, the number only picks the player whose
                // letter comes next.
                if (question.Type != "Q1A" || question.IsTypedAnswerQuestion)
                    AnsweringPlayer = number;
                else if (!BuzzedIn)
                {
                    BuzzedIn = true;
                    // BuzzedIn is set before the call so a second press, or another player's
                    // number, is ignored until it is cleared.
                    Brain.Instance.InjectBuzzIn(number);
                }
            }
            else if (AnsweringPlayer > 0 && !question.IsTypedAnswerQuestion && e.KeyCode >= Keys.A && e.KeyCode - Keys.A < question.Answers.Count)
            {
                // The answerer is cleared before sending so one letter answers once; with four
                // answers, C gives index 2 and sends 'C', while E is ignored.
                int player = AnsweringPlayer;
                AnsweringPlayer = 0;
                Brain.Instance.InjectQMAResponse(player, (char)('A' + (e.KeyCode - Keys.A)));
            }
        }

        #region Designer
        private IContainer components = null;
        private TableLayoutPanel tlpTop;
        private gLabel.gLabel lblKey;
        private gLabel.gLabel lblInfo;
        private gLabel.gLabel lblTimer;
        private TableLayoutPanel tlpPlayers;
        private Panel Board;
        private ucQuestions Questions;
        private ucWinners Winners;
        private gLabel.gLabel lblMessage;
        private ContextMenuStrip mnuPlayers;
        private ToolStripMenuItem mnuOptions;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added as Board, tlpPlayers, tlpTop because docking starts from the last
        /// added: the top bar takes the full width, the player column the right edge below it, and
        /// the board the rest. KeyPreview lets OnKeyDown see keys while a child control has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.lblKey = new gLabel.gLabel();
            this.lblInfo = new gLabel.gLabel();
            this.lblTimer = new gLabel.gLabel();
            this.tlpPlayers = new System.Windows.Forms.TableLayoutPanel();
            this.Board = new System.Windows.Forms.Panel();
            this.Questions = new ALVEZO.Controls.Questions.ucQuestions();
            this.Winners = new ALVEZO.Controls.ucWinners();
            this.lblMessage = new gLabel.gLabel();
            this.mnuPlayers = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.tlpTop.SuspendLayout();
            this.Board.SuspendLayout();
            this.mnuPlayers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 3;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tlpTop.Controls.Add(this.lblKey, 0, 0);
            this.tlpTop.Controls.Add(this.lblInfo, 1, 0);
            this.tlpTop.Controls.Add(this.lblTimer, 2, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(1280, 70);
            // 
            // lblKey
            // 
            this.lblKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKey.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.lblKey.ForeColor = System.Drawing.Color.Gold;
            this.lblKey.Name = "lblKey";
            this.lblKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            this.lblInfo.ForeColor = System.Drawing.Color.White;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTimer
            // 
            this.lblTimer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTimer.Font = new System.Drawing.Font("Arial", 26F, System.Drawing.FontStyle.Bold);
            this.lblTimer.ForeColor = System.Drawing.Color.White;
            this.lblTimer.Name = "lblTimer";
            this.lblTimer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tlpPlayers
            // 
            this.tlpPlayers.ColumnCount = 1;
            this.tlpPlayers.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPlayers.Dock = System.Windows.Forms.DockStyle.Right;
            this.tlpPlayers.Margin = new System.Windows.Forms.Padding(0);
            this.tlpPlayers.Name = "tlpPlayers";
            this.tlpPlayers.Size = new System.Drawing.Size(340, 730);
            // 
            // Board
            // 
            this.Board.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Board.Controls.Add(this.lblMessage);
            this.Board.Controls.Add(this.Questions);
            this.Board.Controls.Add(this.Winners);
            this.Board.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Board.Margin = new System.Windows.Forms.Padding(0);
            this.Board.Name = "Board";
            // 
            // Questions
            // 
            this.Questions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Questions.Margin = new System.Windows.Forms.Padding(0);
            this.Questions.Name = "Questions";
            // 
            // Winners
            // 
            this.Winners.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Winners.Margin = new System.Windows.Forms.Padding(0);
            this.Winners.Name = "Winners";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = System.Drawing.Color.Black;
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold);
            this.lblMessage.ForeColor = System.Drawing.Color.Gold;
            this.lblMessage.Glow = 12;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Waiting for the game";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mnuPlayers
            // 
            this.mnuPlayers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuOptions });
            this.mnuPlayers.Name = "mnuPlayers";
            // 
            // mnuOptions
            // 
            this.mnuOptions.Name = "mnuOptions";
            this.mnuOptions.Text = "Options...";
            this.mnuOptions.Click += new System.EventHandler((sender, e) => frmOptions.Instance.Show(this));
            // 
            // Players
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.ContextMenuStrip = this.mnuPlayers;
            this.Controls.Add(this.Board);
            this.Controls.Add(this.tlpPlayers);
            this.Controls.Add(this.tlpTop);
            this.KeyPreview = true;
            this.Name = "Players";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALVEZO";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tlpTop.ResumeLayout(false);
            this.Board.ResumeLayout(false);
            this.mnuPlayers.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
