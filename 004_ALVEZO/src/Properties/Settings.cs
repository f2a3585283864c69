/*
 * Holds the program's settings as typed properties over ApplicationSettingsBase's dictionary: each
 * getter reads the entry under the property's own name and casts it, and each setter stores the
 * value back. Scalar values are stored under the same setting name. User-scoped entries cover the
 * text style, the background, the flash options and the five sound levels; they have setters and
 * are written per user by Save. Application-scoped entries cover the database connection, the
 * address check page and the FTP folder with its login; they have only getters. One shared,
 * synchronized instance is handed out through Default. Only the ShowTextBorder and
 * AnimateQuestions setters also raise an event.
 */
namespace ALVEZO.Properties {
    
    
    /// <summary>
    ///   The program's settings. User settings are saved per user by Save; the host settings
    ///   (the game database, the address check page and the round-image FTP folder) are read from
    ///   the program's settings file, ALVEZO.exe.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the one instance so that calls from the UI thread and the background
        /// Brain thread are serialized; the static initializer creates it before Default is first
        /// read.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool FlickerFix {
            get {
                // The indexer key must equal a declared setting name, or ApplicationSettingsBase
                // throws SettingsPropertyNotFoundException; the cast then assumes the stored value
                // has the property's type.
                return ((bool)(this["FlickerFix"]));
            }
            set {
                this["FlickerFix"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowLeaderboard {
            get {
                return ((bool)(this["ShowLeaderboard"]));
            }
            set {
                this["ShowLeaderboard"] = value;
            }
        }
        
        /// <summary>
        /// Stored as a plain int with no check on its range; any integer value is kept as it is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SurveyMode {
            get {
                return ((int)(this["SurveyMode"]));
            }
            set {
                this["SurveyMode"] = value;
            }
        }
        
        /// <summary>
        /// The default string is turned into a Font by the Font type converter, so the text must
        /// keep its name, size and style form.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Arial, 36pt, style=Bold")]
        public global::System.Drawing.Font TextFont {
            get {
                return ((global::System.Drawing.Font)(this["TextFont"]));
            }
            set {
                this["TextFont"] = value;
            }
        }
        
        /// <summary>
        /// A color default such as White is read by the Color converter as a named color.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color TextForeColor {
            get {
                return ((global::System.Drawing.Color)(this["TextForeColor"]));
            }
            set {
                this["TextForeColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color TextBorderColor {
            // Takes effect only where ShowTextBorder is true; the two are stored separately.
            get {
                return ((global::System.Drawing.Color)(this["TextBorderColor"]));
            }
            set {
                this["TextBorderColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowTextBorder {
            get {
                return ((bool)(this["ShowTextBorder"]));
            }
            set {
                // The value is stored before the event fires, so handlers that read ShowTextBorder
                // already see the new value.
                this["ShowTextBorder"] = value;
                // Fires on every set, even when the value is the same as before; handlers should
                // not assume a change.
                ShowTextBorderChanged?.Invoke(this, global::System.EventArgs.Empty);
            }
        }
        
        /// <summary>Raised when ShowTextBorder is set; Windows Forms bindings under Mono follow it.</summary>
        public event global::System.EventHandler ShowTextBorderChanged;
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int TextBorderSize {
            // Read as an int with no range check; a negative or zero size is kept as it is.
            get {
                return ((int)(this["TextBorderSize"]));
            }
            set {
                this["TextBorderSize"] = value;
            }
        }
        
        /// <summary>
        /// The default is the enum member's name, parsed into GraphicsLib.DrawStyle; if that member
        /// is renamed, the default no longer parses.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Picture")]
        public global::GraphicsLib.DrawStyle BackgroundType {
            get {
                return ((global::GraphicsLib.DrawStyle)(this["BackgroundType"]));
            }
            set {
                this["BackgroundType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("45")]
        public float BGGradientAngle {
            get {
                // The stored value is cast to float, so it must have been saved as a float and not
                // as a double or an int.
                return ((float)(this["BGGradientAngle"]));
            }
            set {
                this["BGGradientAngle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MidnightBlue")]
        public global::System.Drawing.Color BGPrimaryColor {
            // Used together with BGSecondaryColor and BGGradientAngle; each of the three is stored
            // as its own entry.
            get {
                return ((global::System.Drawing.Color)(this["BGPrimaryColor"]));
            }
            set {
                this["BGPrimaryColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color BGSecondaryColor {
            get {
                return ((global::System.Drawing.Color)(this["BGSecondaryColor"]));
            }
            set {
                this["BGSecondaryColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AnimateQuestions {
            get {
                return ((bool)(this["AnimateQuestions"]));
            }
            set {
                // Stored first and then announced, the same order as in ShowTextBorder.
                this["AnimateQuestions"] = value;
                AnimateQuestionsChanged?.Invoke(this, global::System.EventArgs.Empty);
            }
        }
        
        /// <summary>Raised when AnimateQuestions is set; Windows Forms bindings under Mono follow it.</summary>
        public event global::System.EventHandler AnimateQuestionsChanged;
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public float FlashBorderSize {
            get {
                // Float entries, unlike TextBorderSize, which is an int; the cast must match each
                // one's declared type.
                return ((float)(this["FlashBorderSize"]));
            }
            set {
                this["FlashBorderSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public float FlashBorderOpacity {
            get {
                return ((float)(this["FlashBorderOpacity"]));
            }
            set {
                this["FlashBorderOpacity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int FlashBorderContrast {
            // An int, unlike the two float flash settings above it.
            get {
                return ((int)(this["FlashBorderContrast"]));
            }
            set {
                this["FlashBorderContrast"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlashBackground {
            get {
                // The three flash string settings are passed through as stored; nothing here
                // parses or checks their content.
                return ((string)(this["FlashBackground"]));
            }
            set {
                this["FlashBackground"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlashFonts {
            get {
                return ((string)(this["FlashFonts"]));
            }
            set {
                this["FlashFonts"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FlashTextPresentation {
            get {
                return ((string)(this["FlashTextPresentation"]));
            }
            set {
                this["FlashTextPresentation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int QuestionSoundLevel {
            // Program.PlaySound writes a sound level straight into the system volume before it
            // plays the sound; nothing here clamps the value to 0 to 100.
            get {
                // Each of the five sound levels is a separate entry, so one sound's loudness can
                // be changed without touching the others.
                return ((int)(this["QuestionSoundLevel"]));
            }
            set {
                this["QuestionSoundLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int BuzzInSoundLevel {
            get {
                return ((int)(this["BuzzInSoundLevel"]));
            }
            set {
                this["BuzzInSoundLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int CorrectSoundLevel {
            get {
                return ((int)(this["CorrectSoundLevel"]));
            }
            set {
                this["CorrectSoundLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int IncorrectSoundLevel {
            get {
                return ((int)(this["IncorrectSoundLevel"]));
            }
            set {
                this["IncorrectSoundLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int WinnerSoundLevel {
            get {
                return ((int)(this["WinnerSoundLevel"]));
            }
            set {
                this["WinnerSoundLevel"] = value;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SERVER=127.0.0.1; DATABASE=quizhost_db; UID=quizhost; PASSWORD=quizhost;")]
        public string ConnectionString {
            // Application-scoped and get-only: Save does not write it back, so a change means
            // editing the configuration file.
            get {
                return ((string)(this["ConnectionString"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8245/")]
        public string CheckIPUrl {
            // Read-only like the other host settings; the value is passed on as stored.
            get {
                return ((string)(this["CheckIPUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ftp://127.0.0.1:2121/QandAtime/")]
        public string FTPUrl {
            // Works with FTPUser and FTPPassword below; all three come from the configuration file
            // together.
            get {
                return ((string)(this["FTPUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("quizhost")]
        public string FTPUser {
            get {
                // The FTP login name, read-only like FTPUrl.
                return ((string)(this["FTPUser"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("quizhost")]
        public string FTPPassword {
            // Get-only like the rest of the host settings; nothing in the program can change it at
            // run time.
            get {
                return ((string)(this["FTPPassword"]));
            }
        }
    }
}
