using ALVEZO.Classes;
using ALVEZO.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GraphicsLib;
using static ALVEZO.Classes.Tools;

namespace ALVEZO.Controls.Questions
{
    /// <summary>
    /// UserControl for showing questions in flash format
    /// </summary>
    public partial class ucFlashQuestion : UserControl, INotifyPropertyChanged
    {

        #region Constructor
        /// <summary>
        /// Initialize the control
        /// </summary>
        public ucFlashQuestion()
        {
            InitializeComponent();
            pnlBackground.BackgroundImage = GetImageFile("topimage.*");

            // Saved font choices index into this list by position, so inserting, removing or
            // reordering entries changes which font an existing setting selects.
            Fonts = new List<string>()
            {
                "A Charming Font Outline",
                "A Complete Mess",
                "Action Is, Shaded JL",
                "Agency FB Bold",
                "Arial Bold",
                "Arial Bold Italic", 
                "Arial Narrow",
                "Bertram LET Plain",
                "Blackadder ITC",
                "Bodoni MT Bold",
                "BoobToob",
                "Book Antiqua Bold",
                "Calibri Bold",
                "Century Gothic Bold",
                "Century Schoolbook Bold",
                "CHE LIVES!",
                "Cheesburger",
                "Cheri Liney",
                "Classical Garamond Bold ...",
                "Comic Sans MS Bold",
                "Consolas Bold",
                "Courier New Bold",
                "Dodger",
                "Elephant",
                "Franklin Gothic Book",
                "Garamond Bold",
                "Gargoyles Normal",
                "Haettenschweiler",
                "Impact",
                "Leonardo",
                "Oreos",
                "Oz Handicraft BT",
                "Planet Benson 2",
                "Preciosa",
                "Rockwell Bold",
                "Royal Acidbath",
                "Scramble",
                "Screen",
                "Scruff LET Plain:1.0",
                "Sketchy",
                "Star Jedi",
                "Stoney Billy",
                "Tahoma",
                "Times New Roman Bold",
                "Trebuchet MS Bold",
                "Twinkle",
                "Verdana Bold",
                "Vinque",
                "Vrinda",
            };

            pnlBackground.DrawStyle = Properties.Settings.Default.BackgroundType;
            pnlBackground.Angle = Properties.Settings.Default.BGGradientAngle;
            pnlBackground.PrimaryColor = Properties.Settings.Default.BGPrimaryColor;
            pnlBackground.SecondaryColor = Properties.Settings.Default.BGSecondaryColor;
            FontColor = Properties.Settings.Default.TextForeColor;
            // Assigning first sends the current setting to Flash at once. The binding then follows
            // later changes to the setting, and DataSourceUpdateMode.Never keeps the control from
            // writing back to the settings.
            DataBindings.Add(new Binding("FontColor", Properties.Settings.Default, "TextForeColor", true, DataSourceUpdateMode.Never));
            // SetBorderColor takes the show flag and the colour together. Each of ShowBorder and
            // BorderColor sends its own value and reads the other half from the settings.
            ShowBorder = Properties.Settings.Default.ShowTextBorder;
            DataBindings.Add(new Binding("ShowBorder", Properties.Settings.Default, "ShowTextBorder", true, DataSourceUpdateMode.Never));
            BorderColor = Properties.Settings.Default.TextBorderColor;
            DataBindings.Add(new Binding("BorderColor", Properties.Settings.Default, "TextBorderColor", true, DataSourceUpdateMode.Never));
            // These three are not bound, so later changes reach Flash only through GetNewSettings.
            BorderThickness = Properties.Settings.Default.FlashBorderSize;
            BorderContrast = Properties.Settings.Default.FlashBorderContrast;
            BorderOpacity = Properties.Settings.Default.FlashBorderOpacity;
        }
        #endregion

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                // WS_EX_COMPOSITED is applied only on Windows major version 6 and later, and only
                // while FlickerFix is false.
                if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
                    cParams.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cParams;
            }
        }

        #region Member Variables
        /// <summary>
        /// Random number generator to set the of the fonts, backgrounds, and presentation of the flash questions
        /// </summary>
        private Random RNG = new Random();
        /// <summary>
        /// A list of all of the fonts that are available for the flash question font
        /// </summary>
        private List<string> Fonts;
        /// <summary>
        /// The question to display
        /// </summary>
        public Question Question { private get; set; }
        #endregion

        #region Member Methods
        /// <summary>
        /// Show a question in this control (wrapper)
        /// </summary>
        /// <param name="Q">The Q.</param>
        public void ShowQuestion(Question Q)
        {
            Question = Q;
            BringToFront();
            UpdateStrings();
        }
        /// <summary>
        /// Show the Buzz-In screen
        /// </summary>
        /// <param name="Player">The player who is to answer the question.</param>
        public void BuzzIn(string Player)
        {
            swfFlashControl.CallFunction(
				FlashString(
					"\"SetQuestionText\"",
					new FlashArgument()
					{
						Type = "string",
						Value = $"{System.Security.SecurityElement.Escape(Player)}! Your Answer, Please?",
					}
				)
			);
            Program.PlayBuzzInSound(Properties.Settings.Default.BuzzInSoundLevel);
        }

        /// <summary>
        /// Show the correct answer screen
        /// </summary>
        public void Correct()
        {
            swfFlashControl.CallFunction(
                FlashString(
                    "\"SetQuestionText\"",
                    new FlashArgument()
                    {
                        Type = "string",
                        Value = $"CORRECT!",
                    }
                )
            );
            Program.PlayCorrectSound(Properties.Settings.Default.CorrectSoundLevel);
        }

        /// <summary>
        /// Show the incorrect answer screen
        /// </summary>
        public void Incorrect()
        {
            // Instead of a separate message, the incorrect screen re-sends the current question
            // text, which needs Question to be set.
            swfFlashControl.CallFunction(QuestionString);
            Program.PlayIncorrectSound(Properties.Settings.Default.IncorrectSoundLevel);
        }

        /// <summary>
        /// Show the results of the last survey question
        /// </summary>
        /// <param name="mode">The value to read out</param>
        /// <param name="Result">The survey result.</param>
        /// <param name="Answers">The number of answers submitted.</param>
        public void Survey(frmOptions.Survey mode, float Result, int Answers)
        {
            swfFlashControl.CallFunction(
				FlashString(
					"\"SetQuestionText\"",
					new FlashArgument()
					{
						Type = "string",
						Value =
							$"{System.Security.SecurityElement.Escape(Question.Text)}{Environment.NewLine}" +
							(mode == 0 ?
							$"Survey:{'\n'}Average: {Result.ToString("0.00")}{'\n'}" +
							$"Responses : {Answers}{'\n'}Thanks for your feedback!" :
							$"Survey : {'\n'}{((int)Result).ToString()}{'\n'}" +
							$"Responses : {Answers}{'\n'}Thanks for your feedback!"),
					}));
        }

        /// <summary>
        /// Changes font, background, and text presentation style of the flash objec
        /// </summary>
        /// <param name="DemoMode">By looking at the type of question this is, will determine the strings that are set in the flash object. In demo mode we want to show that the assets are set</param>
        public void UpdateStrings(bool DemoMode = false)
        {
            // The separator is exactly comma plus space, so "1,5" stays one entry.
            // RemoveEmptyEntries drops the empty results of an empty setting or a doubled
            // separator.
            List<string> FontsChecked = Properties.Settings.Default.FlashFonts.Split(
                new string[] { ", " }, 
                StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> BackgroundsChecked = Properties.Settings.Default.FlashBackground.Split(
                new string[] { ", " }, 
                StringSplitOptions.RemoveEmptyEntries).ToList();
            List<string> TextStylesChecked = Properties.Settings.Default.FlashTextPresentation.Split(
                new string[] { ", " },
                StringSplitOptions.RemoveEmptyEntries).ToList();
            try
            {
                // Entries in FlashFonts are 1-based positions in Fonts, not font names. For
                // example, a setting of "1, 5, 12" that draws "5" gives Fonts[4], "Arial Bold". An
                // empty setting makes RNG.Next(0, 0) return 0, and indexing the empty list throws.
                // A parsed position of 0 or past the end also throws. Both fall back to Fonts[0].
                FontFamily = Fonts[int.Parse(FontsChecked[RNG.Next(0, FontsChecked.Count)]) - 1];
            }
            catch (ArgumentOutOfRangeException)
            {
                FontFamily = Fonts[0];
            }
            try
            {
                // Random.Next excludes its upper bound, so any stored entry can be drawn. An empty
                // list throws on indexing and falls back to background "1".
                Background = BackgroundsChecked[RNG.Next(0, BackgroundsChecked.Count)];
            }
            catch (ArgumentOutOfRangeException)
            {
                Background = "1";
            }
            try
            {
                TextPresentation = TextStylesChecked[RNG.Next(0, TextStylesChecked.Count)];
            }
            catch (ArgumentOutOfRangeException)
            {
                TextPresentation = "1";
            }

            // Demo mode skips the counter label, the answer calls and the question sound.
            if (DemoMode)
                DemoStrings();
            else
            {
                //make sure the panel is visible
                tlpMain.SetRowSpan(swfFlashControl, 1);
                tlpMain.SetRow(swfFlashControl, 1);
                pnlBackground.Show();

                // TotalQuestions reads word 3 of this exact format, so changing the wording breaks
                // that getter. For example, "Question 3 Of 10" splits to "Question", "3", "Of",
                // "10", giving 10.
                lblQuestionXOfY.Text = string.Format("Question {0} Of {1}", Brain.Instance.CurrentQuestionNum, Brain.Instance.Questions.Count);
                SetFontSize(lblQuestionXOfY);
                // Each call has its own try, so one failing COM call does not stop the remaining
                // question and answer calls.
                QAStrings.ForEach(delegate(string x)
                {
                    try
                    {
                        swfFlashControl.CallFunction(x);
                    }
                    catch (COMException C)
                    {
                        Console.WriteLine("COMException Number " + C.ErrorCode.ToString() + " on function call " + x);
                    }
                });
                BringToFront();
                // The sound plays only after all question and answer calls have been attempted.
                Program.PlayQuestionSound(Properties.Settings.Default.QuestionSoundLevel);
            }
        }
        /// <summary>
        /// Show the demo background without changing settings
        /// </summary>
        /// <param name="Background">The background ID to change to</param>
        public void DemoBackground(string Background)
        {
            // this. separates the property from the parameter of the same name.
            this.Background = Background;
            DemoStrings();
        }
        /// <summary>
        /// Show demo text presentation style without changing the settings
        /// </summary>
        /// <param name="Presentation">The text presentation ID to use</param>
        public void DemoPresentation(string Presentation)
        {
            TextPresentation = Presentation;
            DemoStrings();
        }
        /// <summary>
        /// Show the demo font without changing settings
        /// </summary>
        /// <param name="FontFamily">The name of the font family to use</param>
        public void DemoFont(string FontFamily)
        {
            this.FontFamily = FontFamily;
            DemoStrings();
        }

        /// <summary>
        /// Show the demo question and answer strings
        /// </summary>
        private void DemoStrings()
        {
            // The demo hides the counter panel and lets the Flash movie fill both rows.
            pnlBackground.Hide();
            // This reverses the order used in UpdateStrings: the control moves to row 0 before its
            // span grows to 2, keeping it inside the two-row table.
            tlpMain.SetRow(swfFlashControl, 0);
            tlpMain.SetRowSpan(swfFlashControl, 2);
            // Post-increment numbers the twelve demo answers 1 to 12.
            int i = 1;
            List<List<FlashArgument>> args = new List<List<FlashArgument>>();
            List<string> QAFunctions = new List<string>()
            {
                FlashString(
					"\"SetQuestionText\"",
					new FlashArgument()
					{
						Type = "string",
						Value = "DEMO QUESTION"
					}
				)
            };
            new List<string>()
            {
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer",
                "Answer"
            }.ForEach(delegate (string arg)
            {
                args.Add(
					new List<FlashArgument>
						{
							new FlashArgument()
							{
								Type = "number",
								Value = (i++).ToString()
							},
							new FlashArgument()
							{
								Type = "string",
								Value = arg
							}
						});
            });

            // This is sent after "DEMO QUESTION", so the two question-text calls reach Flash in
            // that order, before the answers.
            QAFunctions.Add(
				FlashString(
					"\"SetQuestionText\"",
					new FlashArgument()
					{
						Type = "string",
						Value = "Question"
					}
				));
            args.ForEach(arg => QAFunctions.Add(FlashString("\"SetAnswersText\"", arg)));

            QAFunctions.ForEach(
				delegate(string FlashFunction)
				{
					try
					{
						swfFlashControl.CallFunction(FlashFunction);
					}
					catch(COMException C)
					{
						Console.WriteLine("COMException Number " + C.ErrorCode.ToString() + " on function call " + FlashFunction);
					}
				}
			);
        }
        #endregion

        #region Member Properties
        /// <summary>
        /// Gets the total questions.
        /// </summary>
        /// <value>
        /// The total questions.
        /// </value>
        public int TotalQuestions
        {
            private get
            {
                // This also parses the designer default "Question 0 of 0", since only the word
                // position matters.
                return int.Parse(lblQuestionXOfY.Text.Split(' ')[3]);
            }
            set
            {
                // Setting the total resets the shown current number to 0.
                lblQuestionXOfY.Text = string.Format("Question {0} Of {1}", 0, value);
            }
        }
        /// <summary>
        /// Gets or sets the font style of the question
        /// </summary>
        /// <value>
        /// The font style.
        /// </value>
        public Font FontStyle
        {
            get
            {
                return Properties.Settings.Default.TextFont;
            }
            set
            {
                // Only the Style flags go to Flash. The font family and size are not sent, and the
                // getter returns the settings font whatever was set.
                _FontStyle = value.Style;
            }
        }
        /// <summary>
        /// Gets or sets a value indicating whether [show border].
        /// </summary>
        /// <value>
        /// <c>true</c> if [show border]; otherwise, <c>false</c>.
        /// </value>
        public bool ShowBorder
        {
            get
            {
                return Properties.Settings.Default.ShowTextBorder;
            }
            set
            {
                _Border = new object[] { value, Properties.Settings.Default.TextBorderColor };
            }
        }
        /// <summary>
        /// Gets or sets the color of the border.
        /// </summary>
        /// <value>
        /// The color of the border.
        /// </value>
        public Color BorderColor
        {
            get
            {
                return Properties.Settings.Default.TextBorderColor;
            }
            set
            {
                _Border = new object[] { Properties.Settings.Default.ShowTextBorder, value };
            }
        }
        /// <summary>
        /// Gets or sets the font family.
        /// </summary>
        /// <value>
        /// The font family.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string FontFamily
        {
            set
            {
                try
                {
                    // Every "Complete" in the name is replaced before the call, so the name Flash
                    // receives can differ from the Fonts entry.
                    swfFlashControl.CallFunction(FlashString("\"SetFontName\"", new FlashArgument() { Type = "string", Value = value.Replace("Complete", "Damn") }));
                }
                catch (COMException){}
            }
        }
        /// <summary>
        /// Set the font style of the question text ofr the flash object
        /// </summary>
        /// <value>
        /// The font style.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private FontStyle _FontStyle
        {
            set
            {
                List<FlashArgument> args = new List<FlashArgument>();
                args.Add(new FlashArgument()
                {
                    Type = "boolean",
					Value = value.HasFlag(System.Drawing.FontStyle.Bold).ToString().ToLower()
				});
                args.Add(new FlashArgument()
                {
                    Type = "boolean",
                    Value = value.HasFlag(System.Drawing.FontStyle.Italic).ToString().ToLower()
                });
                args.Add(new FlashArgument()
                {
                    Type = "boolean",
                    Value = value.HasFlag(System.Drawing.FontStyle.Underline).ToString().ToLower()
                });

                try
                {
                    swfFlashControl.CallFunction(FlashString("\"SetFontStyle\"", args));
                }
                catch (COMException){}
            }
        }
        /// <summary>
        /// Set the font color in the falsh object
        /// </summary>
        /// <value>
        /// The color of the font.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FontColor
        {
            get
            {
                return Properties.Settings.Default.TextForeColor;
            }
            set
            {
                List<FlashArgument> args = new List<FlashArgument>();
                // Only the red, green and blue channels (0 to 255) are sent. Alpha is dropped.
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = value.R.ToString()
                });
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = value.G.ToString()
                });
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = value.B.ToString()
                });
                try
                {
                    swfFlashControl.CallFunction(FlashString("\"SetFontColor\"", args));
                }
                catch (COMException){}
            }
        }
        /// <summary>
        /// Gets or sets the _ show border for the flash object
        /// element 0 is whether to shwo the border, and element 1 is the border color
        /// </summary>
        /// <value>
        /// The _ show border.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private object[] _Border
        {
            set
            {
                List<FlashArgument> args = new List<FlashArgument>();
                // Element 0 must be a bool and element 1 a Color. Anything else throws on the cast
                // or sends the wrong text.
                args.Add(new FlashArgument()
                {
                    Type = "boolean",
                    Value = value[0].ToString().ToLower()
                });
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = ((Color)value[1]).R.ToString()
                });
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = ((Color)value[1]).G.ToString()
                });
                args.Add(new FlashArgument()
                {
                    Type = "number",
                    Value = ((Color)value[1]).B.ToString()
                });
                try
                {
                    swfFlashControl.CallFunction(FlashString("\"SetBorderColor\"", args));
                }
                catch (COMException){}
            }
        }
        /// <summary>
        /// Gets or sets the border opacity.
        /// </summary>
        /// <value>
        /// The border opacity.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float BorderOpacity
		{
			get
			{
				return Properties.Settings.Default.FlashBorderOpacity;
			}
			set
			{
                try
                {
                    // Opacity is sent with two decimals. For example, 0.456 is sent as "0.46".
                    swfFlashControl.CallFunction(FlashString("\"alpha\"", new FlashArgument()
                    {
                        Type = "number",
                        Value = value.ToString("0.00")
                    }));
                }
                catch (COMException)
                { }
            }
		}
        /// <summary>
        /// Gets or sets the thickness of the border.
        /// Used for setting both the blurX and blurY of the flash button
        /// </summary>
        /// <value>
        /// The border thickness.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public float BorderThickness
        {
            get
            {
                return Properties.Settings.Default.FlashBorderSize;
            }
            set
            {
                try
                {
                    // The same value goes to both blur axes, rounded to one decimal. For example,
                    // 4.26 is sent as "4.3".
                    swfFlashControl.CallFunction(FlashString("\"blurX\"", new FlashArgument()
                    {
                        Type = "number",
                        Value = value.ToString("0.0")
                    }));
                    swfFlashControl.CallFunction(FlashString("\"blurY\"", new FlashArgument()
                    {
                        Type = "number",
                        Value = value.ToString("0.0")
                    }));
                }
                catch (COMException)
                { }
            }
        }
        /// <summary>
        /// Gets or sets the border contrast.
        /// </summary>
        /// <value>
        /// The border contrast.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int BorderContrast
        {
            get
            {
                return Properties.Settings.Default.FlashBorderContrast;
            }
            set
            {
                try
                {
                    swfFlashControl.CallFunction(FlashString("\"strength\"", new FlashArgument()
                    {
                        Type = "number",
                        Value = value.ToString()
                    }));
                }
                catch (COMException)
                { }
            }
        }
        /// <summary>
        /// Sets the text presentation style used for the strings in the flash object
        /// </summary>
        /// <value>
        /// The text presentation.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string TextPresentation
        {
            get
            {
                // The getter always returns an empty string. The last value sent is not kept.
                return "";
            }
            set
            {
                try
                {
                    // The string is passed as a "number" argument, so it must be numeric text such
                    // as "1".
                    swfFlashControl.CallFunction(FlashString("\"SetTextPresentation\"", new FlashArgument()
                    {
                        Type = "number",
                        Value = value
                    }));
                }
                catch (COMException){}
            }
        }
        /// <summary>
        /// Set the background for the backround asset in the flash object
        /// </summary>
        /// <value>
        /// The background.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Background
        {
            get
            {
                // The getter always returns an empty string. The last value sent is not kept.
                return "";
            }
            set
            {
                try
                {
                    swfFlashControl.CallFunction(FlashString("\"SetBackground\"", new FlashArgument() { Type = "number", Value = value }));
                }
                catch (COMException){}
            }
        }
        #endregion

        #region Helper Properties
        /// <summary>
        /// Get the flash string for the question
        /// </summary>
        /// <value>
        /// The question string.
        /// </value>
        private string QuestionString
        {
            get
            {
                // The ampersand is escaped first so the entities added by the later replacements
                // are not escaped again. For example, "a<b & c" becomes "a&lt;b &amp; c". Question
                // must be set, or this throws.
                return FlashString("\"SetQuestionText\"", new FlashArgument()
                {
                    Type = "string",
                    Value = Question.Text.Replace("&", "&amp;")
                                                        .Replace("<", "&lt;")
                                                        .Replace(">", "&gt;")
                                                        .Replace("\"", "&quot;")
                });
            }
        }

        /// <summary>
        /// Get the flash string for the Q&A
        /// </summary>
        /// <value>
        /// The qa strings.
        /// </value>
        private List<string> QAStrings
        {
            get
            {
                List<List<FlashArgument>> args = new List<List<FlashArgument>>();
                List<string> QAFunctions = new List<string>();
                // Questions of type "Q1A" send only the question text and no answer calls.
                if (Question.Type != "Q1A")
                    Enumerable.Range(0, Question.Answers.Count).Where(slot => Question.Answers[slot] != "").ToList().ForEach(delegate(int slot)
                    {
                        string answer = Question.Answers[slot];
                        args.Add(new List<FlashArgument>()
                    {
                        new FlashArgument()
                        {
                            Type = "number",
                            Value = (slot + 1).ToString()
                        },
                        new FlashArgument()
                        {
                            Type = "string",
                            Value = answer.Replace("&", "&amp;")
                            .Replace("<", "&lt;")
                            .Replace(">", "&gt;")
                            .Replace("\"", "&quot;")
                        }
                    });
                    });
                QAFunctions.Add(QuestionString);
                if (Question.Type != "Q1A") args.ForEach(arg => QAFunctions.Add(FlashString("\"SetAnswersText\"", arg)));
                return QAFunctions;
            }
        }
        #endregion

        #region Settings Methods
        /// <summary>
        /// Get new settings for the control
        /// </summary>
        /// <param name="properties">The properties.</param>
        public void GetNewSettings(object[] properties)
        {
            // properties must hold at least 12 items, and each must be boxed as exactly the type
            // cast here. For example, a boxed double at index 1 throws InvalidCastException.
            // Indexes 6 and 7 are not read.
            pnlBackground.DrawStyle = (DrawStyle)properties[0];
            pnlBackground.Angle = (float)properties[1];
            pnlBackground.PrimaryColor = (Color)properties[2];
            pnlBackground.SecondaryColor = (Color)properties[3];
            ShowBorder = (bool)properties[4];
            BorderColor = (Color)properties[5];
            FontColor = (Color)properties[8];
            BorderThickness = (float)properties[9];
            BorderContrast = (int)properties[11];
            BorderOpacity = (float)properties[10];

            //if we have enabled animated questions, we want to animate the currently showing question
            if (Properties.Settings.Default.AnimateQuestions)
                UpdateStrings(Question == null);
        }
        #endregion

        #region INotifyPropertyChanged Implementation
        /// <summary>
        /// Occurs when [property changed].
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="PropertyName">Name of the property.</param>
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }
        #endregion
    }
}
