/*
 * Keeps a trivia game's scoring settings as attributes on an XML element named "Scoring" and
 * exposes each setting as a typed property. Each property reads and writes the root attribute
 * named after itself through base class helpers. The static constructor runs before any instance
 * exists. It registers how GameMode converts to and from its int form, caches every GameMode value
 * and builds the shared default document from newElement. Instances come from the constructors or
 * the New factories, either empty or wrapping a given element.
 */
using System;
using System.Linq;
using System.Xml.Linq;

using static System.Environment;
using static TriviaEngine.Abstract.XME;

namespace TriviaEngine.Models
{
    public class ScoreModel : TriviaEngine.Abstract.XmlModel
    {
        /// <summary>
        /// Filled once in the static constructor with every declared GameMode value in
        /// Enum.GetValues order and handed out as is by GameModes, so all callers share this one
        /// array.
        /// </summary>
        static readonly GameMode[] _gmGameModes;
        
        static readonly XDocument _xdDefault;
        /// <summary>
        /// Every instance returns the same document, built once in the static constructor with
        /// newElement as its root.
        /// </summary>
        protected override XDocument Default
        {
            get { return _xdDefault; }
        }

        public ScoreModel() : base() {}
        public ScoreModel(XElement source) : base(source) {}

        #region Data Properties

        public bool PenalizeWrongAnswers
        {
            get
            {
                return getFromRootAttribute<bool>(nameof(PenalizeWrongAnswers));
            }
            set
            {
                setToRootAttribute(nameof(PenalizeWrongAnswers), value);
            }
        }

        public bool PenalizeTimeOver
        {
            get
            {
                return getFromRootAttribute<bool>(nameof(PenalizeTimeOver));
            }
            set
            {
                setToRootAttribute(nameof(PenalizeTimeOver), value);
            }
        }

        public bool UseTelescopicScoring
        {
            get
            {
                return getFromRootAttribute<bool>(nameof(UseTelescopicScoring));
            }
            set
            {
                setToRootAttribute(nameof(UseTelescopicScoring), value);
            }
        }

        /// <summary>
        /// Reads and writes pass through the converters registered in the static constructor, which
        /// store the enum as its int value.
        /// </summary>
        public GameMode GameMode
        {
            get
            {
                return getFromRootAttribute<GameMode>(nameof(GameMode));
            }
            set
            {
                setToRootAttribute(nameof(GameMode), value);
            }
        }

        public int LastRungValue
        {
            get
            {
                return getFromRootAttribute<int>(nameof(LastRungValue));
            }
            set
            {
                setToRootAttribute(nameof(LastRungValue), value);
            }
        }

        public int PointsPerAnswer
        {
            get
            {
                return getFromRootAttribute<int>(nameof(PointsPerAnswer));
            }
            set
            {
                setToRootAttribute(nameof(PointsPerAnswer), value);
            }
        }

        public int PointsPerRung
        {
            get
            {
                return getFromRootAttribute<int>(nameof(PointsPerRung));
            }
            set
            {
                setToRootAttribute(nameof(PointsPerRung), value);
            }
        }

        public int PointsToWin
        {
            get
            {
                return getFromRootAttribute<int>(nameof(PointsToWin));
            }
            set
            {
                setToRootAttribute(nameof(PointsToWin), value);
            }
        }

        /// <summary>
        /// Its default in newElement is ten seconds, stored as a tick count rather than as text.
        /// </summary>
        public TimeSpan ResponseTime
        {
            get
            {
                return getFromRootAttribute<TimeSpan>(nameof(ResponseTime));
            }
            set
            {
                setToRootAttribute(nameof(ResponseTime), value);
            }
        }

        #endregion

        #region Statics

        static ScoreModel()
        {
            // This registration must come before any GameMode property access, which the static
            // constructor guarantees.
            AddType<GameMode>(_readGameMode, _write);

            _gmGameModes = Enum.GetValues(typeof(GameMode)).Cast<GameMode>().ToArray();

            _xdDefault = new XDocument(_XDocumentHeader, new[] { newElement() });
        }

        static GameMode _readGameMode(XObject source)
        {
            // The cast does not check that the int is a declared GameMode, so an unknown number
            // comes back as an undefined enum value.
            return (GameMode)source.Read<int>();
        }
        static void _write(XObject target, GameMode value)
        {
            target.Write((int)value);
        }

        /// <summary>
        /// Flags are stored as bool strings, while ints and the response time's tick count are
        /// stored through ToBase64String. For example, ten seconds is 100,000,000 ticks before
        /// encoding. Because each attribute name comes from nameof, the names stay in step with the
        /// properties that read them.
        /// </summary>
        public static XElement newElement() =>
            new XElement("Scoring",
                new XAttribute(nameof(PenalizeWrongAnswers), bool.TrueString),
                new XAttribute(nameof(PenalizeTimeOver), bool.TrueString),
                new XAttribute(nameof(UseTelescopicScoring), bool.FalseString),
                new XAttribute(nameof(GameMode), ((int)1).ToBase64String()),
                new XAttribute(nameof(LastRungValue), ((int)1).ToBase64String()),
                new XAttribute(nameof(PointsPerRung), ((int)1).ToBase64String()),
                new XAttribute(nameof(PointsPerAnswer), ((int)10).ToBase64String()),
                new XAttribute(nameof(PointsToWin), ((int)0).ToBase64String()),
                new XAttribute(nameof(ResponseTime), new TimeSpan(0, 0, 10).Ticks.ToBase64String()));

        /// <summary>
        /// Both factories just call the matching constructor.
        /// </summary>
        public static ScoreModel New()
        {
            return new ScoreModel();
        }

        public static ScoreModel New(XElement source)
        {
            return new ScoreModel(source);
        }

        #endregion

        /// <summary>
        /// Lists every GameMode value, for example to offer a choice of modes.
        /// </summary>
        public static GameMode[] GameModes => _gmGameModes;
    }
}
