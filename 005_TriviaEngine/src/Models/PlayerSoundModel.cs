/*
 * Holds a player's six sound slots (ring-in, correct, incorrect, time over, tie, winner) as
 * FileInfo properties. Each slot is read and written through the SoundModelBase indexer under a
 * key that is also its element name. The static constructor fills a fallback table mapping each
 * key to a sound file name, builds the default "Sounds" document in which every slot holds the
 * marker "DEFAULT", and creates a shared default model flagged IsDefault. These three are returned
 * through the FallbackSounds, Default and DefaultSoundSet overrides.
 */
using System.Collections.Generic;
using TriviaEngine.Abstract;
using System.Xml.Linq;
using System.IO;
using System.Windows.Media.Effects;

namespace TriviaEngine.Models
{
    public class PlayerSoundModel : SoundModelBase
    {
        private static readonly PlayerSoundModel _smDefault;
        private static readonly Dictionary<string, string> _dctFallbackSounds;

        private static readonly XDocument _xdDefault;
        protected override XDocument Default => _xdDefault;

        protected override SoundModelBase DefaultSoundSet => _smDefault;
        protected override Dictionary<string, string> FallbackSounds => _dctFallbackSounds;

        /// <summary>
        /// Each property key must match a key of _dctFallbackSounds and an element name written by
        /// newElement.
        /// </summary>
        public FileInfo RingIn { get { return this["RingIn"]; } set { this["RingIn"] = value; } }
        public FileInfo Correct { get { return this["Correct"]; } set { this["Correct"] = value; } }
        public FileInfo Incorrect { get { return this["Incorrect"]; } set { this["Incorrect"] = value; } }
        public FileInfo TimeOver { get { return this["TimeOver"]; } set { this["TimeOver"] = value; } }
        public FileInfo Tie { get { return this["Tie"]; } set { this["Tie"] = value; } }
        public FileInfo Winner { get { return this["Winner"]; } set { this["Winner"] = value; } }

        public PlayerSoundModel() : base() { }
        public PlayerSoundModel(XElement source) : base(source) { }

        #region Static Stuff
        static PlayerSoundModel()
        {
            // The ring-in file name contains a space, and the time-over sound is a .wav while the
            // others are .mp3.
            _dctFallbackSounds = new Dictionary<string, string>()
            {
                {"RingIn" ,"Ring In.mp3"},
                {"Correct","Correct.mp3"},
                {"Incorrect","Incorrect.mp3"},
                {"TimeOver","TimeOver.wav"},
                {"Tie","Tie.mp3"},
                {"Winner","Winner.mp3"}
            };
            _xdDefault = new XDocument(_XDocumentHeader, newElement());
            // Built last, so that while its constructors run, Default and FallbackSounds already
            // return finished objects rather than null.
            _smDefault = new PlayerSoundModel() { IsDefault = true };
        }
        public static XElement newElement()
        {
            // Every slot starts as "DEFAULT"; the order of the elements differs from the fallback
            // table but uses the same six names.
            return new XElement("Sounds",
                    new XElement("Tie", "DEFAULT"),
                    new XElement("Winner", "DEFAULT"),
                    new XElement("RingIn", "DEFAULT"),
                    new XElement("Correct", "DEFAULT"),
                    new XElement("Incorrect", "DEFAULT"),
                    new XElement("TimeOver", "DEFAULT")
                    );
        }

        public static PlayerSoundModel New() => new PlayerSoundModel();
        public static PlayerSoundModel New(XElement source) => new PlayerSoundModel(source);
        #endregion
    }

}
