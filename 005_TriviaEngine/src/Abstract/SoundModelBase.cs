/*
 * Keeps sound-effect settings whose XML stores only file names, while the audio files themselves
 * live in a Sounds folder under the app data directory. Reading a sound through the indexer
 * resolves the stored name in that folder, then falls back to the default set and then to a fixed
 * fallback name. Setting a sound copies the chosen file into that folder first. One static
 * MediaPlayer plays, stops and fades sounds for all instances, so starting one sound cuts off
 * another. The two static commands let the UI pass an object array of model and sound name to pick
 * or preview a sound.
 */
using TorroNix;
using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;

using TriviaEngine.UI;

namespace TriviaEngine.Abstract
{
    public abstract class SoundModelBase : XmlModel
    {
        #region Members

        private bool                        _isDefault;
        private static readonly DirectoryInfo _diSoundPath;
        private static readonly MediaPlayer   _mpSoundPlayer;

        private static readonly OpenFileDialog _ofdSoundSelector;

        private static readonly InvokableCommand _icSelectSound;
        private static readonly InvokableCommand _icPlaySound;
        #endregion

        #region Constructors
        static SoundModelBase()
        {
            // CreateSubdirectory also succeeds when the folder already exists, returning it, so
            // every start reuses the same Sounds folder.
            _diSoundPath = FentetorApp.AppDataDirectory.CreateSubdirectory( "Sounds" );
            _mpSoundPlayer = new MediaPlayer();

            _ofdSoundSelector = new OpenFileDialog() { CheckFileExists = true, Filter = "Audio Files( *.wav, *.mp3 ) | *.wav; *.mp3", Multiselect = false };

            // Both commands expect their parameter as an object array whose first item is the
            // SoundModelBase and whose last item is the sound name, as in { model, name }; the
            // last item is turned into a string with ToString.
            _icSelectSound = new InvokableCommand( args => ( ( args as object[] ).First() as SoundModelBase )
                                                    ._selectSoundFile( ( args as object[] ).Last().ToString() ) );
            _icPlaySound = new InvokableCommand( args => ( ( args as object[] ).First() as SoundModelBase )
                                                    .PlaySound( ( args as object[] ).Last().ToString() ) );
        }
        public SoundModelBase() :
            base() { }
        public SoundModelBase( XElement source ) :
            base( source ) { }
        #endregion

        #region Get and Set
        /// <summary>
        /// This value is kept only in this field, not in the XML. When it is false, a lookup that
        /// misses in this set asks DefaultSoundSet before trying the fallback names.
        /// </summary>
        public bool IsDefault
        {
            get => _isDefault;
            set
            {
                _isDefault = value;
                OnPropertyChanged(nameof(IsDefault));
            }
        }
        #endregion

        #region Internal Accessor Method

        /// <summary>
        /// Lookup order is the file named in this model's element, then (unless IsDefault) the
        /// default set's own lookup, then FallbackSounds[Sound], each resolved inside SoundPath and
        /// accepted only if the file exists. A stored "buzz.wav" that was deleted from SoundPath
        /// falls through to the default set. A name absent from FallbackSounds makes the dictionary
        /// throw KeyNotFoundException before the FileNotFoundException below is reached.
        /// </summary>
        protected FileInfo _getSoundFilePath( string Sound )
        {
            if( _buildSoundFilePath( getFromElement<string>( Sound ) ) is FileInfo SoundFilePath && SoundFilePath.Exists )
            { return SoundFilePath; }

            if( !IsDefault )
            {
                if( DefaultSoundSet._getSoundFilePath( Sound ) is FileInfo DefaultSoundFilePath && DefaultSoundFilePath.Exists )
                { return DefaultSoundFilePath; }
            }

            if( _buildSoundFilePath( FallbackSounds[Sound] ) is FileInfo FallbackSoundFilePath && FallbackSoundFilePath.Exists )
            { return FallbackSoundFilePath; }

            throw new FileNotFoundException( string.Format( "Could not find {0} sound file, default {0} sound file, or fallback {0} sound file.", Sound ) );
        }

        protected void _selectSoundFile(string soundFile)
        {
            _ofdSoundSelector.Title = string.Format("Select {0} Sound Effect", soundFile);

            // ShowDialog returns null or false when the user cancels, and then nothing is changed.
            if (!(_ofdSoundSelector.ShowDialog() ?? false))
            { return; }

            // This goes through the FileInfo indexer, which copies the file into SoundPath and
            // stores just its name.
            this[soundFile] = new FileInfo(_ofdSoundSelector.FileName);
        }

        public void PlaySound(string soundFile)
        {
            PlaySound(this[soundFile]);
        }

        #endregion
        #region Abstractions

        protected abstract SoundModelBase DefaultSoundSet { get; }

        protected abstract Dictionary<string, string> FallbackSounds { get; }

        #endregion
        #region Overrides

        /// <summary>
        /// Hides XmlModel's string indexer with one typed as FileInfo; names outside PropertyNames
        /// throw ArgumentException here rather than InvalidOperationException.
        /// </summary>
        public new FileInfo this[string Sound]
        {
            get
            {
                if( PropertyNames.Contains( Sound ) )
                {
                    return _getSoundFilePath( Sound );
                }

                throw new ArgumentException( string.Format( "Attempted to get undefined sound file '{0}' from SoundModel class object.", Sound ), nameof( Sound ) );
            }
            set
            {
                if( PropertyNames.Contains( Sound ) )
                {
                    // Only the file name is kept: selecting ...\Music\ding.wav targets
                    // SoundPath\ding.wav and stores "ding.wav". If a file with that name is
                    // already in SoundPath it is not overwritten, and the stored name then refers
                    // to that existing file.
                    var TargetFilePath = _buildSoundFilePath( value.Name );
                    if( !TargetFilePath.Exists )
                    {
                        _copySourceToTarget( value, TargetFilePath );
                    }

                    setToElement( Sound, value.Name );
                    return;
                }

                throw new ArgumentException( string.Format( "Attempted to set undefined sound file '{0}' to SoundModel class object.", Sound ), nameof( Sound ) );
            }
        }

        #endregion

        #region Static Helpers
        protected static void _copySourceToTarget( FileInfo source, FileInfo target )
        {
            // The progress message is started without being awaited and is closed in finally,
            // whether the copy succeeds or throws.
            _ = SimpleMessage.ShowAsync( string.Format( "Copying {0} to {1}{2}...", source.Name, Environment.NewLine, _diSoundPath.FullName ) );
            try
            {
                using( var ss = source.OpenRead() )
                using( var ts = target.Create() )
                {
                    ss.CopyTo( ts );
                }
            }
            catch
            {
                // A partial copy is removed, so it is not reused later as an existing target.
                target.Delete();
                throw;
            }
            finally
            {
                _ = SimpleMessage.CloseAsync();
            }
        }

        protected static FileInfo _buildSoundFilePath( string soundFile )
        {
            return new FileInfo( Path.Combine( _diSoundPath.FullName, soundFile ) );
        }
        #endregion

        #region Static Accessors

        public static void Stop()
        {
            _mpSoundPlayer.InvokeIfNeeded( _mpSoundPlayer.Stop );
        }

        public static void PlayIf( bool doPlay, FileInfo soundFile )
        {
            if( doPlay )
            {
                PlaySound( soundFile );
            }
        }

        public static void PlaySound( FileInfo soundFile )
        {
            // Stop, Open and Play run as one action, so the shared player stops the previous sound
            // before it opens the new file.
            _mpSoundPlayer.InvokeIfNeeded( _stopOpenAndPlay );

            void _stopOpenAndPlay()
            {
                _mpSoundPlayer.Stop();
                _mpSoundPlayer.Open( new Uri( soundFile.FullName ) );
                _mpSoundPlayer.Play();
            }
        }

        public static async void Fade()
        {
            // The fade runs on the player's own Dispatcher, and ConfigureAwait(true) keeps each
            // later step there, since a MediaPlayer may only be used from its owning thread.
            await _mpSoundPlayer.Dispatcher.InvokeAsync( _volumeDown );

            async Task _volumeDown()
            {
                // Lowering the volume by 0.01 every 10 ms takes about 100 steps from full volume,
                // so the fade lasts at least a second.
                while( _mpSoundPlayer.Volume > 0.0 )
                {
                    _mpSoundPlayer.Volume -= 0.01;
                    await Task.Delay( 10 ).ConfigureAwait( true );
                }

                _mpSoundPlayer.Stop();
                // Volume goes back to full after stopping, so the next PlaySound is not silent.
                _mpSoundPlayer.Volume = 1.0;
            }
        }

        #endregion
        #region Static Properties

        public static InvokableCommand SelectSoundCommand => _icSelectSound;
        public static InvokableCommand PlaySoundCommand => _icPlaySound;
        /// <summary>
        /// A new array of bindings is built on every read.
        /// </summary>
        public static CommandBinding[] CommandBindings => new InvokableCommand[] { SelectSoundCommand, PlaySoundCommand }.GetCommandBindings().ToArray();

        public static DirectoryInfo SoundPath => _diSoundPath;
        public static MediaPlayer SoundPlayer => _mpSoundPlayer;

        #endregion
    }
}
