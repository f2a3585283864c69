/*
 * Models one contestant as an XML "Player" element: name, team text, score and its history, last
 * response and when it happened, routing number, state and an optional sound set. Most properties
 * read and write child elements through getFromElement/setToElement, and the static constructor
 * registers PlayerState with XME so State can round-trip. The Score and LastResponse setters also
 * record timestamps as a side effect. The static flags UsesText and UsesSoundModel apply to every
 * player: one shapes the default team text, the other gates the sound indexer.
 */
using System;
using System.IO;
using System.Xml.Linq;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    public class PlayerModel : XmlModel
    {
        /// <summary>
        /// Registers how PlayerState is converted to and from text; the State property relies on
        /// this registration.
        /// </summary>
        static PlayerModel()
        {
            XME.AddType<PlayerState>(_readPlayerState, _write);

            _xdDefault = new XDocument(_XDocumentHeader, newElement());
        }
        /// <summary>
        /// Reads the element's inner text rather than an attribute, so the source must be an
        /// XElement holding a PlayerState member name such as "Idle".
        /// </summary>
        private static PlayerState _readPlayerState(XObject source)
        {
            return
                (PlayerState)(Enum.Parse(
                                    typeof(PlayerState),
                                    (source as XElement).Value));
        }
        private static void _write(XObject target, PlayerState value)
        {
            (target as XElement).Value = value.ToString();
        }

        private PlayerSoundModel _sounds;

        private static readonly XDocument _xdDefault;
        protected override XDocument Default
        {
            get
            {
                return _xdDefault;
            }
        }

        public override System.Action ReadSource
        {
            get
            {
                return _readSource;
            }
        }
        private void _readSource()
        {
            Sounds = getModelFromElement<PlayerSoundModel>("Sounds");
        }
        public override System.Action WriteSource
        {
            get
            {
                return _writeSource;
            }
        }
        private void _writeSource()
        {
            setModelToElement("Sounds", Sounds);
        }

        public static XElement newElement()
        {
            return newElement(0);
        }
        /// <summary>
        /// For playerNumber 2, this builds a Name of "Player 2" and a Text of "Team 2" when
        /// UsesText is true, or an empty Text otherwise. Numbers and tick counts are stored through
        /// ToBase64String, both timestamps start at DateTime.MinValue, and RoutesAs starts equal to
        /// the player number.
        /// </summary>
        public static XElement newElement(int playerNumber)
        {
            return
                new XElement(
                    "Player",

                    new XElement("Name", string.Format("Player {0}", playerNumber)),
                    new XElement("Text", UsesText ? string.Format("Team {0}", playerNumber) : ""),
                    new XElement("Score", 0.ToBase64String()),
                    new XElement("ScoreHistory", 0.ToBase64String()),
                    new XElement("LastResponse", Transceiver.Button.NONE),
                    new XElement("ResponseHistory", Transceiver.Button.NONE),
                    new XElement("LastResponseTime", DateTime.MinValue.Ticks.ToBase64String()),
                    new XElement("LastScoreTime", DateTime.MinValue.Ticks.ToBase64String()),
                    new XElement("RoutesAs", playerNumber.ToBase64String()),
                    new XElement("State", PlayerState.Idle), PlayerSoundModel.newElement()
                );
        }
        public static PlayerModel New()
        {
            return new PlayerModel();
        }
        public static PlayerModel New(XElement source)
        {
            return new PlayerModel(source);
        }

        /// <summary>
        /// Applies to all players at once; while false, the sound indexer throws instead of
        /// touching the sound set.
        /// </summary>
        private static bool _bUsesSoundModel;
        public static bool UsesSoundModel
        {
            get
            {
                return _bUsesSoundModel;
            }
            set
            {
                _bUsesSoundModel = value;
            }
        }

        /// <summary>
        /// Read by newElement when it builds the default element, so it must be set before elements
        /// are created for it to affect their Text.
        /// </summary>
        private static bool _bUsesText;
        public static bool UsesText
        {
            get
            {
                return _bUsesText;
            }
            set
            {
                _bUsesText = value;
            }
        }

        public PlayerModel() : base() { }
        public PlayerModel(XElement source) : base(source) { }

        public Transceiver.Button LastResponse
        {
            get
            {
                return getFromElement<Transceiver.Button>("LastResponse");
            }
            set
            {
                setToElement("LastResponse", value);
                // HasFlag(value) is true when every flag set in value also lies within NONE |
                // BUZZ. In that case LastResponseTime stays unchanged; any other flag stamps the
                // current time.
                if(!(Transceiver.Button.NONE | Transceiver.Button.BUZZ).HasFlag(value))
                {
                    setToElement("LastResponseTime", DateTime.Now);
                }
            }
        }
        public Transceiver.Button ResponseHistory
        {
            get
            {
                return getFromElement<Transceiver.Button>("ResponseHistory");
            }
            set
            {
                setToElement("ResponseHistory", value);
            }
        }
        /// <summary>
        /// Has no setter; it changes only as a side effect of assigning LastResponse.
        /// </summary>
        public DateTime LastResponseTime
        {
            get
            {
                return getFromElement<DateTime>("LastResponseTime");
            }
        }
        public DateTime LastScoreTime
        {
            get
            {
                return getFromElement<DateTime>("LastScoreTime");
            }
        }
        public int Score
        {
            get
            {
                return getFromElement<int>("Score");
            }
            set
            {
                // The old score is read before the write so it can be compared. For example, 3 → 5
                // stamps LastScoreTime, while 5 → 2 or 5 → 5 leaves it unchanged.
                var previousScore = Score;
                setToElement("Score", value);
                if(value > previousScore)
                {
                    setToElement("LastScoreTime", DateTime.Now);
                }
            }
        }
        public int ScoreHistory
        {
            get
            {
                return getFromElement<int>("ScoreHistory");
            }
            set
            {
                setToElement("ScoreHistory", value);
            }
        }
        public int RoutesAs
        {
            get
            {
                return getFromElement<int>("RoutesAs");
            }
            set
            {
                setToElement("RoutesAs", value);
            }
        }
        public PlayerState State
        {
            get
            {
                return getFromElement<PlayerState>("State");
            }
            set
            {
                setToElement("State", value);
            }
        }
        /// <summary>
        /// Both accessors throw InvalidOperationException while UsesSoundModel is false; otherwise
        /// they pass the sound name to the PlayerSoundModel.
        /// </summary>
        public FileInfo this[string Sound]
        {
            get
            {
                if(!UsesSoundModel)
                {
                    throw new InvalidOperationException(
                        "Attempted to access Player Sound Model while " +
                        "'UsesSoundModel' is false : Players do not have defined " +
                        "sound sets for this application."
                    );
                }

                return _sounds[Sound];
            }
            set
            {
                if(!UsesSoundModel)
                {
                    throw new InvalidOperationException(
                        "Attempted to access Player Sound Model while " +
                        "'UsesSoundModel' is false : Players do not have defined " +
                        "sound sets for this application."
                    );
                }

                _sounds[Sound] = value;
            }
        }
        public PlayerSoundModel Sounds
        {
            get
            {
                return _sounds;
            }
            // Moves the change handler from the previous sound set to the new one, so only the
            // current set marks this player as changed.
            set
            {
                if(_sounds != null)
                {
                    _sounds.Changed -= _changedEventHandler;
                }
                
                value.Changed += _changedEventHandler;

                _sounds = value;
                OnPropertyChanged("Sounds");
            }
        }
        public string Name
        {
            get
            {
                return getFromElement<string>("Name");
            }
            set
            {
                setToElement("Name", value);
            }
        }
        public string Text
        {
            get
            {
                return getFromElement<string>("Text");
            }
            set
            {
                setToElement("Text", value);
            }
        }
    }
}
