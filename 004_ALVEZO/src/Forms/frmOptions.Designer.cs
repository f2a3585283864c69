namespace ALVEZO.Forms
{
    partial class frmOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            gLabel.cBlendItems cBlendItems1 = new gLabel.cBlendItems();
            gLabel.cBlendItems cBlendItems2 = new gLabel.cBlendItems();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOptions));
            this.tlpApplyOkayCancel = new System.Windows.Forms.TableLayoutPanel();
            this.chkFlickerFix = new ALVEZO.Controls.Pieces.ucGraphicCheckbox();
            this.btnOkay = new Glass.GlassButton();
            this.btnPreview = new Glass.GlassButton();
            this.tabScoring = new System.Windows.Forms.TabPage();
            this.tlpMainScoring = new System.Windows.Forms.TableLayoutPanel();
            this.gbxShowScore = new System.Windows.Forms.GroupBox();
            this.chkShowLeaderboard = new ALVEZO.Controls.Pieces.ucGraphicCheckbox();
            this.gbxSurveys = new System.Windows.Forms.GroupBox();
            this.tlpSurveys = new System.Windows.Forms.TableLayoutPanel();
            this.btnSurveyHelp = new Glass.GlassButton();
            this.btnAvgvsMajority = new Glass.GlassButton();
            this.tlpSurveyTypes = new System.Windows.Forms.TableLayoutPanel();
            this.rbnAverage = new ALVEZO.Controls.Pieces.ucGraphicRadioButton();
            this.rbnMajority = new ALVEZO.Controls.Pieces.ucGraphicRadioButton();
            this.lblSurveyMode = new gLabel.gLabel();
            this.tabAppearance = new System.Windows.Forms.TabControl();
            this.tabFonts = new System.Windows.Forms.TabPage();
            this.tlpStaticPreferences = new System.Windows.Forms.TableLayoutPanel();
            this.GradientControl = new ALVEZO.Controls.OptionControls.ucGradientSettings();
            this.FontSettings = new ALVEZO.Controls.OptionControls.ucFontControls();
            this.tabFlashSettings = new System.Windows.Forms.TabPage();
            this.QuestionPresentation = new ALVEZO.Controls.OptionControls.ucStandardQuestionAppearance();
            this.tabHelpAbout = new System.Windows.Forms.TabPage();
            this.pnlReleaseDate = new GraphicsLib.GraphicsPanel();
            this.lblReleaseDate = new gLabel.gLabel();
            this.tipFlickerFix = new System.Windows.Forms.ToolTip(this.components);
            this.tabVolume = new System.Windows.Forms.TabPage();
            this.ucSoundControl1 = new ALVEZO.Controls.OptionControls.ucSoundControl();
            this.tlpApplyOkayCancel.SuspendLayout();
            this.tabScoring.SuspendLayout();
            this.tlpMainScoring.SuspendLayout();
            this.gbxShowScore.SuspendLayout();
            this.gbxSurveys.SuspendLayout();
            this.tlpSurveys.SuspendLayout();
            this.tlpSurveyTypes.SuspendLayout();
            this.tabAppearance.SuspendLayout();
            this.tabFonts.SuspendLayout();
            this.tlpStaticPreferences.SuspendLayout();
            this.tabFlashSettings.SuspendLayout();
            this.tabHelpAbout.SuspendLayout();
            this.pnlReleaseDate.SuspendLayout();
            this.tabVolume.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpApplyOkayCancel
            // 
            this.tlpApplyOkayCancel.ColumnCount = 2;
            this.tlpApplyOkayCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpApplyOkayCancel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpApplyOkayCancel.Controls.Add(this.chkFlickerFix, 0, 0);
            this.tlpApplyOkayCancel.Controls.Add(this.btnOkay, 1, 1);
            this.tlpApplyOkayCancel.Controls.Add(this.btnPreview, 0, 1);
            this.tlpApplyOkayCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpApplyOkayCancel.Location = new System.Drawing.Point(0, 473);
            this.tlpApplyOkayCancel.Margin = new System.Windows.Forms.Padding(0);
            this.tlpApplyOkayCancel.Name = "tlpApplyOkayCancel";
            this.tlpApplyOkayCancel.RowCount = 2;
            this.tlpApplyOkayCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpApplyOkayCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpApplyOkayCancel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpApplyOkayCancel.Size = new System.Drawing.Size(520, 76);
            this.tlpApplyOkayCancel.TabIndex = 7;
            // 
            // chkFlickerFix
            // 
            this.chkFlickerFix.BackColor = System.Drawing.Color.Transparent;
            this.tlpApplyOkayCancel.SetColumnSpan(this.chkFlickerFix, 2);
            this.chkFlickerFix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkFlickerFix.Location = new System.Drawing.Point(0, 0);
            this.chkFlickerFix.Margin = new System.Windows.Forms.Padding(0);
            this.chkFlickerFix.Name = "chkFlickerFix";
            this.chkFlickerFix.Size = new System.Drawing.Size(520, 21);
            this.chkFlickerFix.TabIndex = 33;
            this.chkFlickerFix.Text = "Flicker Fix (Restart Required)";
            this.tipFlickerFix.SetToolTip(this.chkFlickerFix, "Check if you see disruptive amounts of flickering on any screens. You must restart ALVEZO for this change to occur.");
            // 
            // btnOkay
            // 
            this.btnOkay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOkay.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOkay.Location = new System.Drawing.Point(260, 21);
            this.btnOkay.Margin = new System.Windows.Forms.Padding(0);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(260, 55);
            this.btnOkay.TabIndex = 1;
            this.btnOkay.Text = "OK";
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPreview.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.btnPreview.Location = new System.Drawing.Point(0, 21);
            this.btnPreview.Margin = new System.Windows.Forms.Padding(0);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(260, 55);
            this.btnPreview.TabIndex = 2;
            this.btnPreview.Text = "Preview";
            this.btnPreview.Click += new System.EventHandler(this.PreviewChanges);
            // 
            // tabScoring
            // 
            this.tabScoring.Controls.Add(this.tlpMainScoring);
            this.tabScoring.Location = new System.Drawing.Point(4, 22);
            this.tabScoring.Margin = new System.Windows.Forms.Padding(0);
            this.tabScoring.Name = "tabScoring";
            this.tabScoring.Size = new System.Drawing.Size(512, 447);
            this.tabScoring.TabIndex = 1;
            this.tabScoring.Text = "Scoring";
            this.tabScoring.UseVisualStyleBackColor = true;
            // 
            // tlpMainScoring
            // 
            this.tlpMainScoring.ColumnCount = 1;
            this.tlpMainScoring.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainScoring.Controls.Add(this.gbxShowScore, 0, 0);
            this.tlpMainScoring.Controls.Add(this.gbxSurveys, 0, 1);
            this.tlpMainScoring.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpMainScoring.Location = new System.Drawing.Point(0, 0);
            this.tlpMainScoring.Margin = new System.Windows.Forms.Padding(0);
            this.tlpMainScoring.Name = "tlpMainScoring";
            this.tlpMainScoring.RowCount = 2;
            this.tlpMainScoring.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpMainScoring.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainScoring.Size = new System.Drawing.Size(512, 219);
            this.tlpMainScoring.TabIndex = 0;
            // 
            // gbxShowScore
            // 
            this.gbxShowScore.Controls.Add(this.chkShowLeaderboard);
            this.gbxShowScore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxShowScore.Location = new System.Drawing.Point(0, 0);
            this.gbxShowScore.Margin = new System.Windows.Forms.Padding(0);
            this.gbxShowScore.Name = "gbxShowScore";
            this.gbxShowScore.Padding = new System.Windows.Forms.Padding(0);
            this.gbxShowScore.Size = new System.Drawing.Size(512, 40);
            this.gbxShowScore.TabIndex = 0;
            this.gbxShowScore.TabStop = false;
            this.gbxShowScore.Text = "Leaderboard";
            // 
            // chkShowLeaderboard
            // 
            this.chkShowLeaderboard.BackColor = System.Drawing.Color.Transparent;
            this.chkShowLeaderboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkShowLeaderboard.Location = new System.Drawing.Point(0, 13);
            this.chkShowLeaderboard.Margin = new System.Windows.Forms.Padding(0);
            this.chkShowLeaderboard.Name = "chkShowLeaderboard";
            this.chkShowLeaderboard.Size = new System.Drawing.Size(512, 27);
            this.chkShowLeaderboard.TabIndex = 0;
            this.chkShowLeaderboard.Text = "Show Leaderboard?";
            // 
            // gbxSurveys
            // 
            this.gbxSurveys.Controls.Add(this.tlpSurveys);
            this.gbxSurveys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxSurveys.Location = new System.Drawing.Point(0, 40);
            this.gbxSurveys.Margin = new System.Windows.Forms.Padding(0);
            this.gbxSurveys.Name = "gbxSurveys";
            this.gbxSurveys.Padding = new System.Windows.Forms.Padding(0);
            this.gbxSurveys.Size = new System.Drawing.Size(512, 179);
            this.gbxSurveys.TabIndex = 2;
            this.gbxSurveys.TabStop = false;
            this.gbxSurveys.Text = "Surveys";
            // 
            // tlpSurveys
            // 
            this.tlpSurveys.ColumnCount = 2;
            this.tlpSurveys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveys.Controls.Add(this.btnSurveyHelp, 0, 0);
            this.tlpSurveys.Controls.Add(this.btnAvgvsMajority, 1, 0);
            this.tlpSurveys.Controls.Add(this.tlpSurveyTypes, 1, 1);
            this.tlpSurveys.Controls.Add(this.lblSurveyMode, 0, 1);
            this.tlpSurveys.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSurveys.Location = new System.Drawing.Point(0, 13);
            this.tlpSurveys.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSurveys.Name = "tlpSurveys";
            this.tlpSurveys.RowCount = 2;
            this.tlpSurveys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveys.Size = new System.Drawing.Size(512, 166);
            this.tlpSurveys.TabIndex = 0;
            // 
            // btnSurveyHelp
            // 
            this.btnSurveyHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSurveyHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSurveyHelp.Location = new System.Drawing.Point(0, 0);
            this.btnSurveyHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnSurveyHelp.Name = "btnSurveyHelp";
            this.btnSurveyHelp.Size = new System.Drawing.Size(256, 83);
            this.btnSurveyHelp.TabIndex = 0;
            this.btnSurveyHelp.Text = "What Are Surveys?";
            this.btnSurveyHelp.Click += new System.EventHandler(this.btnSurveyHelp_Click);
            // 
            // btnAvgvsMajority
            // 
            this.btnAvgvsMajority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAvgvsMajority.Enabled = false;
            this.btnAvgvsMajority.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAvgvsMajority.Location = new System.Drawing.Point(256, 0);
            this.btnAvgvsMajority.Margin = new System.Windows.Forms.Padding(0);
            this.btnAvgvsMajority.Name = "btnAvgvsMajority";
            this.btnAvgvsMajority.Size = new System.Drawing.Size(256, 83);
            this.btnAvgvsMajority.TabIndex = 1;
            this.btnAvgvsMajority.Text = "What are Average and Majority?";
            this.btnAvgvsMajority.Click += new System.EventHandler(this.btnAvgvsMajority_Click);
            // 
            // tlpSurveyTypes
            // 
            this.tlpSurveyTypes.ColumnCount = 1;
            this.tlpSurveyTypes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveyTypes.Controls.Add(this.rbnAverage, 0, 0);
            this.tlpSurveyTypes.Controls.Add(this.rbnMajority, 0, 1);
            this.tlpSurveyTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSurveyTypes.Location = new System.Drawing.Point(256, 83);
            this.tlpSurveyTypes.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSurveyTypes.Name = "tlpSurveyTypes";
            this.tlpSurveyTypes.RowCount = 2;
            this.tlpSurveyTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveyTypes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSurveyTypes.Size = new System.Drawing.Size(256, 83);
            this.tlpSurveyTypes.TabIndex = 3;
            // 
            // rbnAverage
            // 
            this.rbnAverage.BackColor = System.Drawing.Color.Transparent;
            this.rbnAverage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnAverage.Location = new System.Drawing.Point(0, 0);
            this.rbnAverage.Margin = new System.Windows.Forms.Padding(0);
            this.rbnAverage.Name = "rbnAverage";
            this.rbnAverage.Size = new System.Drawing.Size(256, 41);
            this.rbnAverage.TabIndex = 0;
            this.rbnAverage.Text = "Average";
            // 
            // rbnMajority
            // 
            this.rbnMajority.BackColor = System.Drawing.Color.Transparent;
            this.rbnMajority.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbnMajority.Location = new System.Drawing.Point(0, 41);
            this.rbnMajority.Margin = new System.Windows.Forms.Padding(0);
            this.rbnMajority.Name = "rbnMajority";
            this.rbnMajority.Size = new System.Drawing.Size(256, 42);
            this.rbnMajority.TabIndex = 1;
            this.rbnMajority.Text = "Majority";
            // 
            // lblSurveyMode
            // 
            this.lblSurveyMode.BorderWidth = 1F;
            this.lblSurveyMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSurveyMode.Font = new System.Drawing.Font("Arial", 12F);
            this.lblSurveyMode.ForeColor = System.Drawing.Color.White;
            cBlendItems1.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems1.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblSurveyMode.ForeColorBlend = cBlendItems1;
            this.lblSurveyMode.Glow = 8;
            this.lblSurveyMode.GlowColor = System.Drawing.Color.Black;
            this.lblSurveyMode.Location = new System.Drawing.Point(0, 83);
            this.lblSurveyMode.Margin = new System.Windows.Forms.Padding(0);
            this.lblSurveyMode.MouseOver = false;
            this.lblSurveyMode.Name = "lblSurveyMode";
            this.lblSurveyMode.PulseSpeed = 25;
            this.lblSurveyMode.Size = new System.Drawing.Size(256, 83);
            this.lblSurveyMode.TabIndex = 4;
            this.lblSurveyMode.Text = "Survey Mode:";
            this.lblSurveyMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabAppearance
            // 
            this.tabAppearance.Controls.Add(this.tabFonts);
            this.tabAppearance.Controls.Add(this.tabFlashSettings);
            this.tabAppearance.Controls.Add(this.tabScoring);
            this.tabAppearance.Controls.Add(this.tabVolume);
            this.tabAppearance.Controls.Add(this.tabHelpAbout);
            this.tabAppearance.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabAppearance.Location = new System.Drawing.Point(0, 0);
            this.tabAppearance.Margin = new System.Windows.Forms.Padding(0);
            this.tabAppearance.Name = "tabAppearance";
            this.tabAppearance.SelectedIndex = 0;
            this.tabAppearance.Size = new System.Drawing.Size(520, 473);
            this.tabAppearance.TabIndex = 0;
            // 
            // tabFonts
            // 
            this.tabFonts.Controls.Add(this.tlpStaticPreferences);
            this.tabFonts.Location = new System.Drawing.Point(4, 22);
            this.tabFonts.Margin = new System.Windows.Forms.Padding(0);
            this.tabFonts.Name = "tabFonts";
            this.tabFonts.Size = new System.Drawing.Size(512, 447);
            this.tabFonts.TabIndex = 0;
            this.tabFonts.Text = "Non-Animated Fonts";
            this.tabFonts.UseVisualStyleBackColor = true;
            // 
            // tlpStaticPreferences
            // 
            this.tlpStaticPreferences.ColumnCount = 1;
            this.tlpStaticPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpStaticPreferences.Controls.Add(this.GradientControl, 0, 1);
            this.tlpStaticPreferences.Controls.Add(this.FontSettings, 0, 0);
            this.tlpStaticPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStaticPreferences.Location = new System.Drawing.Point(0, 0);
            this.tlpStaticPreferences.Margin = new System.Windows.Forms.Padding(0);
            this.tlpStaticPreferences.Name = "tlpStaticPreferences";
            this.tlpStaticPreferences.RowCount = 2;
            this.tlpStaticPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.16331F));
            this.tlpStaticPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 58.83669F));
            this.tlpStaticPreferences.Size = new System.Drawing.Size(512, 447);
            this.tlpStaticPreferences.TabIndex = 0;
            // 
            // GradientControl
            // 
            this.GradientControl.BackColor = System.Drawing.Color.Transparent;
            this.GradientControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GradientControl.Location = new System.Drawing.Point(0, 184);
            this.GradientControl.Margin = new System.Windows.Forms.Padding(0);
            this.GradientControl.Name = "GradientControl";
            this.GradientControl.Size = new System.Drawing.Size(512, 263);
            this.GradientControl.TabIndex = 2;
            // 
            // FontSettings
            // 
            this.FontSettings.BackColor = System.Drawing.Color.Transparent;
            this.FontSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FontSettings.Location = new System.Drawing.Point(0, 0);
            this.FontSettings.Margin = new System.Windows.Forms.Padding(0);
            this.FontSettings.Name = "FontSettings";
            this.FontSettings.Size = new System.Drawing.Size(512, 184);
            this.FontSettings.TabIndex = 1;
            // 
            // tabFlashSettings
            // 
            this.tabFlashSettings.Controls.Add(this.QuestionPresentation);
            this.tabFlashSettings.Location = new System.Drawing.Point(4, 22);
            this.tabFlashSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tabFlashSettings.Name = "tabFlashSettings";
            this.tabFlashSettings.Size = new System.Drawing.Size(512, 447);
            this.tabFlashSettings.TabIndex = 4;
            this.tabFlashSettings.Text = "Animated Questions";
            this.tabFlashSettings.UseVisualStyleBackColor = true;
            // 
            // QuestionPresentation
            // 
            this.QuestionPresentation.BackColor = System.Drawing.Color.Transparent;
            this.QuestionPresentation.Dock = System.Windows.Forms.DockStyle.Top;
            this.QuestionPresentation.Location = new System.Drawing.Point(0, 0);
            this.QuestionPresentation.Margin = new System.Windows.Forms.Padding(0);
            this.QuestionPresentation.Name = "QuestionPresentation";
            this.QuestionPresentation.Size = new System.Drawing.Size(512, 447);
            this.QuestionPresentation.TabIndex = 0;
            // 
            // tabHelpAbout
            // 
            this.tabHelpAbout.Controls.Add(this.pnlReleaseDate);
            this.tabHelpAbout.Location = new System.Drawing.Point(4, 22);
            this.tabHelpAbout.Margin = new System.Windows.Forms.Padding(0);
            this.tabHelpAbout.Name = "tabHelpAbout";
            this.tabHelpAbout.Size = new System.Drawing.Size(512, 447);
            this.tabHelpAbout.TabIndex = 3;
            this.tabHelpAbout.Text = "Help/About";
            this.tabHelpAbout.UseVisualStyleBackColor = true;
            // 
            // pnlReleaseDate
            // 
            this.pnlReleaseDate.Controls.Add(this.lblReleaseDate);
            this.pnlReleaseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlReleaseDate.DrawStyle = GraphicsLib.DrawStyle.Gradient;
            this.pnlReleaseDate.Location = new System.Drawing.Point(0, 0);
            this.pnlReleaseDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlReleaseDate.Name = "pnlReleaseDate";
            this.pnlReleaseDate.SecondaryColor = System.Drawing.Color.Blue;
            this.pnlReleaseDate.Size = new System.Drawing.Size(512, 447);
            this.pnlReleaseDate.TabIndex = 0;
            // 
            // lblReleaseDate
            // 
            this.lblReleaseDate.BorderWidth = 1F;
            this.lblReleaseDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReleaseDate.Font = new System.Drawing.Font("Arial", 12F);
            this.lblReleaseDate.ForeColor = System.Drawing.Color.White;
            cBlendItems2.iColor = new System.Drawing.Color[] {
        System.Drawing.Color.AliceBlue,
        System.Drawing.Color.RoyalBlue,
        System.Drawing.Color.Navy};
            cBlendItems2.iPoint = new float[] {
        0F,
        0.5F,
        1F};
            this.lblReleaseDate.ForeColorBlend = cBlendItems2;
            this.lblReleaseDate.Glow = 8;
            this.lblReleaseDate.GlowColor = System.Drawing.Color.Black;
            this.lblReleaseDate.Location = new System.Drawing.Point(0, 0);
            this.lblReleaseDate.Margin = new System.Windows.Forms.Padding(0);
            this.lblReleaseDate.MouseOver = false;
            this.lblReleaseDate.Name = "lblReleaseDate";
            this.lblReleaseDate.PulseSpeed = 25;
            this.lblReleaseDate.Size = new System.Drawing.Size(512, 447);
            this.lblReleaseDate.TabIndex = 1;
            this.lblReleaseDate.Text = "gLabel1";
            this.lblReleaseDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tipFlickerFix
            // 
            this.tipFlickerFix.ShowAlways = true;
            // 
            // tabVolume
            // 
            this.tabVolume.Controls.Add(this.ucSoundControl1);
            this.tabVolume.Location = new System.Drawing.Point(4, 22);
            this.tabVolume.Name = "tabVolume";
            this.tabVolume.Padding = new System.Windows.Forms.Padding(3);
            this.tabVolume.Size = new System.Drawing.Size(512, 447);
            this.tabVolume.TabIndex = 5;
            this.tabVolume.Text = "Volume";
            this.tabVolume.UseVisualStyleBackColor = true;
            // 
            // ucSoundControl1
            // 
            this.ucSoundControl1.BackColor = System.Drawing.Color.Transparent;
            this.ucSoundControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSoundControl1.Location = new System.Drawing.Point(3, 3);
            this.ucSoundControl1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSoundControl1.Name = "ucSoundControl1";
            this.ucSoundControl1.Size = new System.Drawing.Size(506, 150);
            this.ucSoundControl1.TabIndex = 0;
            // 
            // frmOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 549);
            this.Controls.Add(this.tlpApplyOkayCancel);
            this.Controls.Add(this.tabAppearance);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.Text = "Options";
            this.TopMost = true;
            this.tlpApplyOkayCancel.ResumeLayout(false);
            this.tabScoring.ResumeLayout(false);
            this.tlpMainScoring.ResumeLayout(false);
            this.gbxShowScore.ResumeLayout(false);
            this.gbxSurveys.ResumeLayout(false);
            this.tlpSurveys.ResumeLayout(false);
            this.tlpSurveyTypes.ResumeLayout(false);
            this.tabAppearance.ResumeLayout(false);
            this.tabFonts.ResumeLayout(false);
            this.tlpStaticPreferences.ResumeLayout(false);
            this.tabFlashSettings.ResumeLayout(false);
            this.tabHelpAbout.ResumeLayout(false);
            this.pnlReleaseDate.ResumeLayout(false);
            this.tabVolume.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpApplyOkayCancel;
        private Glass.GlassButton btnOkay;
        private System.Windows.Forms.TabPage tabScoring;
        private System.Windows.Forms.TableLayoutPanel tlpMainScoring;
        private System.Windows.Forms.GroupBox gbxShowScore;
        private System.Windows.Forms.GroupBox gbxSurveys;
        private System.Windows.Forms.TableLayoutPanel tlpSurveys;
        private Glass.GlassButton btnSurveyHelp;
        private Glass.GlassButton btnAvgvsMajority;
        private System.Windows.Forms.TableLayoutPanel tlpSurveyTypes;
        private gLabel.gLabel lblSurveyMode;
        private System.Windows.Forms.TabControl tabAppearance;
        private System.Windows.Forms.TabPage tabHelpAbout;
        private System.Windows.Forms.TabPage tabFonts;
        private ALVEZO.Controls.Pieces.ucGraphicCheckbox chkShowLeaderboard;
        private GraphicsLib.GraphicsPanel pnlReleaseDate;
        private gLabel.gLabel lblReleaseDate;
        private System.Windows.Forms.TabPage tabFlashSettings;
        private ALVEZO.Controls.OptionControls.ucStandardQuestionAppearance QuestionPresentation;
        private ALVEZO.Controls.Pieces.ucGraphicRadioButton rbnAverage;
        private ALVEZO.Controls.Pieces.ucGraphicRadioButton rbnMajority;
        private Glass.GlassButton btnPreview;
        private ALVEZO.Controls.Pieces.ucGraphicCheckbox chkFlickerFix;
        private System.Windows.Forms.ToolTip tipFlickerFix;
        private System.Windows.Forms.TableLayoutPanel tlpStaticPreferences;
        private ALVEZO.Controls.OptionControls.ucGradientSettings GradientControl;
        private ALVEZO.Controls.OptionControls.ucFontControls FontSettings;
        private System.Windows.Forms.TabPage tabVolume;
        private ALVEZO.Controls.OptionControls.ucSoundControl ucSoundControl1;
    }
}
