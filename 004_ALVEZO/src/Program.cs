using System;
using System.IO;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using ALVEZO.Classes;
using ALVEZO.Properties;
using SoundControls;

namespace ALVEZO
{
    static class Program
    {
        /// <summary>
        /// The system volume when the program started; Brain restores it on exit.
        /// </summary>
        public static int InitialVolumeLevel;

        public static ApplicationContext Context;

        /// <summary>
        /// Shows the Players window, then lets Brain poll the game database on a background thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            InitialVolumeLevel = SystemVolumeControl.Volume;
            Context = new ApplicationContext(Players.Instance);
            Players.Instance.Show();
            Brain.Initialized = true;
            new Thread(Brain.Instance.Start) { IsBackground = true, Name = "Brain" }.Start();
            Application.Run(Context);
        }

        public static void PlayQuestionSound(int Level) { PlaySound(Resources.QuestionSound, Level); }
        public static void PlayBuzzInSound(int Level) { PlaySound(Resources.BuzzInSound, Level); }
        public static void PlayCorrectSound(int Level) { PlaySound(Resources.CorrectSound, Level); }
        public static void PlayIncorrectSound(int Level) { PlaySound(Resources.IncorrectSound, Level); }
        public static void PlayWinnerSound(int Level) { PlaySound(Resources.WinnerSound, Level); }

        /// <summary>
        /// Plays the sound at the level (0 to 100) through the system volume. A machine without a
        /// sound device plays nothing.
        /// </summary>
        private static void PlaySound(Stream Sound, int Level)
        {
            SystemVolumeControl.Volume = Level;
            try
            {
                new SoundPlayer(Sound).Play();
            }
            catch (Exception e)
            {
                Classes.Tools.Debug("SOUND " + e.Message, 0);
            }
        }
    }
}
