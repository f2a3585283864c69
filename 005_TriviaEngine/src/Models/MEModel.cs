/*
 * Runs a media editor dialog around one shared LibVLC player, whose player, video view and
 * commands the static constructor builds and wires to player events. ConfigureMedia checks the
 * chosen file and hands it to MediaStatus through MediaSettings, which loads it into the player.
 * The MediaChanged handler then starts a load task that leaves the player paused at the start
 * mark, and ConfigureMedia awaits that task before showing the dialog. While the dialog is open,
 * time ticks keep playback inside the start and end marks. A dialog result other than true
 * restores the saved trim and rate values.
 */
using LibVLCSharp.Shared;
using LibVLCSharp.WPF;
using System;
using TriviaEngine.Abstract;
using System.Windows;
using System.Linq;
using System.Windows.Input;
using System.IO;
using System.Threading.Tasks;
using static TriviaEngine.UI.Windows.MediaEditor;

namespace TriviaEngine.Models
{
    public class MEModel : ModelBase
    {
        /// <summary>
        /// Settings being edited; the setter below moves the Changed subscription to each new value
        /// and loads its file into the player.
        /// </summary>
        private MediaModel _mediaSettings;
        /// <summary>
        /// Set by the Seeking command and read by SeekingEnded, so a drag that began during
        /// playback resumes it and one that began paused stays paused.
        /// </summary>
        private static bool _wasPlaying;
        /// <summary>
        /// Load task last started by the MediaChanged handler; _configureMedia awaits it before
        /// showing the editor.
        /// </summary>
        private static Task _mediaChanged;
        private static readonly string[] _propertyNames;
        private static readonly InvokableCommand _icPlay, _icPause, _icSave, _icCancel, _icSeeking, _icSeekingEnded, _icConfigureMedia;
        /// <summary>
        /// One LibVLC object and one video view exist per process, made in the static constructor,
        /// and every command and instance works on the player they hold.
        /// </summary>
        private static readonly LibVLC _libVlc;
        private static readonly VideoView _mediaParent;
        public MEModel()
        {
            Initialized = true;
        }
        /// <summary>
        /// Runs on each player time tick and keeps playback inside the trim marks: with
        /// StartPosition 0.25 and the player at 0.1 it seeks to 0.25, and with EndPosition 0.8 it
        /// pauses once the position reaches 0.8.
        /// </summary>
        protected virtual void OnPositionChanged()
        {
            if (CurrentPosition < StartPosition)
            {
                CurrentPosition = StartPosition;
            }
            else if (CurrentPosition >= EndPosition)
            {
                MediaPlayer.Pause();
            }
            OnPropertyChanged("CurrentPosition");
        }
        #region Interface Properties
        public double StartPosition//0 - 1
        {
            get { return MediaSettings?.StartPosition ?? 0; }
            // Writes straight into the edited MediaModel, so edits land on the caller's object and
            // must be undone on cancel; MediaSettings has to be set first.
            set { MediaSettings.StartPosition = value; OnPropertyChanged(nameof(StartPosition)); }
        }
        public double CurrentPosition//0 - 1
        {
            get { return Math.Max(0, MediaPlayer.Position); }//Some weird bug was causing this value to be -1, so we protect against this.
            // Assigning the player's position makes it seek.
            set { MediaPlayer.Position = (float)value; OnPropertyChanged("Position"); }
        }
        public double EndPosition//0 - 1
        {
            get { return MediaSettings?.EndPosition ?? 1; }
            set { MediaSettings.EndPosition = value; OnPropertyChanged(nameof(EndPosition)); }
        }
        public double PlaybackRate//0.5 - 2
        {
            get { return MediaSettings?.PlaybackRate ?? 1; }
            // Applied to the player at once so the new rate is heard in the preview, and also
            // stored in the settings.
            set { MediaPlayer.SetRate((float)value); MediaSettings.PlaybackRate = value; OnPropertyChanged(nameof(PlaybackRate)); }
        }
        /// <summary>
        /// The player reports media duration in milliseconds.
        /// </summary>
        public TimeSpan Duration => TimeSpan.FromMilliseconds((long)Media?.Duration);
        /// <summary>
        /// Detaches the handler from the old settings before attaching it to the new ones.
        /// Assigning a new Media built from the file's full path raises the player's MediaChanged
        /// event, which starts the load task.
        /// </summary>
        public MediaModel MediaSettings { get => _mediaSettings; set { if (_mediaSettings != null) _mediaSettings.Changed -= _changedEventHandler; if (value != null) { value.Changed += _changedEventHandler; _mediaSettings = value; MediaPlayer.Media = new(_libVlc, value.MediaFile.FullName); } AllPropertiesChanged(); } }
        public Media Media => MediaPlayer.Media;
        public sealed override string[] PropertyNames => _propertyNames;
        #endregion

        #region Actions
        static MEModel()
        {
            #region Names
            _propertyNames = new string[] { nameof(CurrentPosition), nameof(StartPosition), nameof(EndPosition), nameof(PlaybackRate), nameof(Duration), "MediaStatus", nameof(Media)};

            #endregion

            #region Commands
            _icPause = new(_pause);
            _icPlay = new(_play);
            _icSave = new(_save);
            _icCancel = new(_cancel);
            _icSeeking = new(_onSeeking);
            _icSeekingEnded = new(_onSeekingEnded);
            _icConfigureMedia = new(_configureMedia);
            #endregion

            // LibVLCSharp needs Core.Initialize to load its native libraries before the first
            // LibVLC object is created, so this runs before the video view is built.
            Core.Initialize(Path.Combine(Environment.GetFolderPath(Environment.Is64BitOperatingSystem ? Environment.SpecialFolder.CommonProgramFilesX86 : Environment.SpecialFolder.CommonProgramFiles), "MelleLix", "Vlc", "x86"));

            // MediaPlayer reads the player from _mediaParent, so the event hooks below must come
            // after this assignment.
            _mediaParent = new()
            {
                MediaPlayer = new(_libVlc = new())
            };

            MediaPlayer.TimeChanged += (S, E) => { MediaStatus.OnPositionChanged();};
            // The task is stored rather than awaited here so that _configureMedia can wait on it.
            MediaPlayer.MediaChanged += (S, E) => { _mediaChanged = _onMediaChangedAsync(S, E); };
        }
        #region Task Based Actions
        /// <summary>
        /// Opening media in LibVLC needs a Play call, so this plays, mutes while the player reports
        /// Playing, pauses, and then on Paused unmutes and seeks to StartPosition. States are
        /// polled every 10 ms until Paused is reached, or until the player stops, ends or fails.
        /// </summary>
        private static async Task _onMediaChangedAsync(object s, MediaPlayerMediaChangedEventArgs e) {
            MediaPlayer.Play();
            while (true)
            {
                switch (MediaPlayer.State)
                {
                    case VLCState.NothingSpecial://Play has not taken effect yet.
                    case VLCState.Buffering:
                    case VLCState.Opening://Wait while media is opening.
                        await Task.Delay(10);
                        break;
                    case VLCState.Playing:
                        // The next pass after this pause takes the Paused branch.
                        MediaPlayer.Mute = true;
                        MediaPlayer.Pause();
                        await Task.Delay(10);//10 MS delay for load
                        break;
                    case VLCState.Paused://Mute getting preempted by load or forgotten, so we unmute here.
                        MediaPlayer.Mute = false;
                        // Seeks to the start mark, so the editor opens at the trim start rather
                        // than at the file's beginning.
                        MediaStatus.CurrentPosition = MediaStatus.StartPosition;
                        MediaStatus.AllPropertiesChanged();
                        return;
                    default://Stopped, Ended or Error: the media did not load, so there is nothing to wait for.
                        return;
                }
            }
        }
        #endregion Task Based Actions
        #region ICommands
        /// <summary>
        /// Opens the editor for a MediaModel. The original start, end and rate are saved first,
        /// because the editor writes straight into incoming.
        /// </summary>
        private async static void _configureMedia(object args)
        {
            var incoming = args as MediaModel;
            double sPos = incoming.StartPosition, ePos = incoming.EndPosition, pRate = incoming.PlaybackRate;
            if (!incoming.MediaFile.Exists)
            {
                Dialogues.Error($"Cannot configure {incoming.MediaFile.Name} : The file was not found.{Environment.NewLine}Please select a file and try again", "File Not Found");
                // If the user then picks an existing file that is not an image, the whole check
                // runs again with it; otherwise no editor opens.
                incoming.SelectMediaFile();
                if (incoming.MediaFile.Exists && !MME.IsImageFile(incoming))
                {
                    _configureMedia(incoming);
                }
            }
            else if (MME.IsImageFile(incoming))
            {
                Dialogues.Error($"Cannot configure {incoming.MediaFile.Name}{Environment.NewLine}The file is an image file, and has no configurable settings.", "Cannot Configure Image File");
            }
            else
            {
                // Loads the file into the player, which starts the load task through MediaChanged.
                MediaStatus.MediaSettings = incoming;
                // When the dialog loads, this binds the editor commands, places the video view in
                // the dialog's grid across seven columns, and clears HasChanged so Cancel only
                // asks for confirmation after later edits.
                Instance.Loaded += (S, E) => { Instance.CommandBindings.AddRange(MediaEditorCommandBindings); (Instance.Content as System.Windows.Controls.Grid).Children.Add(MediaParent); System.Windows.Controls.Grid.SetColumnSpan(MediaParent, 7); MediaStatus.HasChanged = false; };
                await _mediaChanged;//We have to wait for this to fully configure before making the editor.
                // Loading media does not go through the PlaybackRate setter, so the stored rate is
                // applied to the player here.
                MediaPlayer.SetRate((float)incoming.PlaybackRate);
                // Save sets DialogResult to true; any other outcome restores the saved values,
                // writing only those that differ.
                if (Instance.ShowDialog() != true)
                {//If we cancelled, we revert the values to what they were before.
                    if (incoming.StartPosition != sPos)
                        incoming.StartPosition = sPos;
                    if (incoming.EndPosition != ePos)
                        incoming.EndPosition = ePos;
                    if (incoming.PlaybackRate != pRate)
                        incoming.PlaybackRate = pRate;
                }
            }
        }
        private static void _onSeeking()
        {
            // Pauses only when media is actually playing, so SeekingEnded will not start a player
            // that was paused.
            _wasPlaying = MediaPlayer.Media != null && MediaPlayer.State == VLCState.Playing;
            if (_wasPlaying)
                MediaPlayer.Pause();
        }
        private static void _onSeekingEnded()
        {
            if (MediaPlayer.Media != null && _wasPlaying)
                MediaPlayer.Play();
        }
        private static void _play()
        {
            if (MediaPlayer.Media != null)
            {
                // Resumes from the current spot only when the player is not playing and is short
                // of the end mark. Otherwise it rewinds to StartPosition: with EndPosition 0.8 and
                // the player paused at 0.8, Play restarts from the start mark, and pressing Play
                // during playback also restarts it.
                if (MediaPlayer.State!=VLCState.Playing && MediaStatus.CurrentPosition < MediaStatus.EndPosition)
                { 
                    MediaPlayer.Play();
                }
                else
                {
                    MediaStatus.CurrentPosition = MediaStatus.StartPosition;
                    if (MediaPlayer.State!=VLCState.Playing)
                        MediaPlayer.Play();
                }
            }
        }
        private static void _pause()
        {
            if (MediaPlayer.Media != null)
            {
                if (MediaPlayer.State != VLCState.Paused)
                {
                    MediaPlayer.Pause();
                }
            }
        }
        private static void _save()
        {
            if (MediaPlayer.Media != null) 
            {
                if (MediaPlayer.State != VLCState.Stopped)
                {
                    MediaPlayer.Stop();
                }
            }
            // A true result makes _configureMedia keep the edits.
            Instance.DialogResult = true;
        }
        private static void _cancel()
        {
            // Stops the player before closing; the false result makes _configureMedia restore the
            // saved values.
            Action doCancel = () =>
            {
                if (MediaPlayer.Media != null)
                {
                    if (MediaPlayer.State != VLCState.Stopped)
                    {
                        MediaPlayer.Stop();
                    }
                }
                Instance.DialogResult = false;
            };
            // Confirmation is asked only when something was edited after the dialog loaded;
            // ConfirmAction is handed doCancel to run.
            if (MediaStatus.HasChanged)
                Dialogues.ConfirmAction("Are you sure you want to cancel? Any changes you have made will be lost!", "Really cancel changes?", doCancel);
            else
                doCancel();
        }
        #endregion Commands
        #endregion Actions

        #region UI/field dependent properties
        public static MediaPlayer MediaPlayer => _mediaParent.MediaPlayer;
        public static VideoView MediaParent => _mediaParent;
        #region ICommand resolvers
        public static InvokableCommand ConfigureMedia => _icConfigureMedia;
        public static InvokableCommand Play => _icPlay;
        public static InvokableCommand Pause => _icPause;
        public static InvokableCommand Save => _icSave;
        public static InvokableCommand Cancel => _icCancel;
        public static InvokableCommand Seeking => _icSeeking;
        public static InvokableCommand SeekingEnded => _icSeekingEnded;
        /// <summary>
        /// Builds a new array on each access from six of the commands, leaving out ConfigureMedia.
        /// </summary>
        public static CommandBinding[] MediaEditorCommandBindings => new InvokableCommand[] { Play, Pause, Save, Cancel, Seeking, SeekingEnded }.GetCommandBindings().ToArray();
        #endregion ICommand resolvers
        #endregion UI/field dependent properties

    }
}
