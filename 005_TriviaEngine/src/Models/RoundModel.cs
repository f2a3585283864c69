using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using TorroNix;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    /// <summary>
    /// A round of trivia: its name, number and questions. A round is a folder in the
    /// application's trivia folder, named after the round, holding Round.xml.
    /// </summary>
    public class RoundModel : XmlModel
    {
        private const string RoundFileName = "Round.xml";
        private static readonly XDocument _xdDefault;

        static RoundModel()
        {
            _xdDefault = new XDocument(_XDocumentHeader, newElement("New Round", 1, 10, 4));
        }

        public RoundModel() : base() { }
        public RoundModel(XElement source) : base(source) { }

        protected override XDocument Default => _xdDefault;

        public static DirectoryInfo ApplicationTriviaDirectory => FentetorApp.MyDocumentsDirectory.CreateSubdirectory("Trivia");

        public static XElement newElement(string name, int roundNumber, int questionCount, int answerCount)
        {
            return new XElement("Round",
                new XAttribute("Name", name),
                new XAttribute("RoundNumber", roundNumber.ToBase64String()),
                new XElement("Questions", Enumerable.Range(1, questionCount).Select(i => QuestionModel.newElement($"Question {i}", answerCount))));
        }

        /// <summary>
        /// A round with that many questions, each with that many blank answers.
        /// </summary>
        public static RoundModel New(string name, int roundNumber, int questionCount, int answerCount)
        {
            return new RoundModel(newElement(name, roundNumber, questionCount, answerCount));
        }

        public static void SaveRound(RoundModel round)
        {
            round.WriteXml(new FileInfo(Path.Combine(ApplicationTriviaDirectory.CreateSubdirectory(round.Name.ToFileSafeString()).FullName, RoundFileName)));
        }

        public static RoundModel LoadRound(DirectoryInfo roundDirectory)
        {
            var round = new RoundModel();
            round.ReadXml(new FileInfo(Path.Combine(roundDirectory.FullName, RoundFileName)));
            return round;
        }

        public string Name
        {
            get { return getFromRootAttribute<string>(nameof(Name)); }
            set { setToRootAttribute(nameof(Name), value); }
        }

        public int RoundNumber
        {
            get { return getFromRootAttribute<int>(nameof(RoundNumber)); }
            set { setToRootAttribute(nameof(RoundNumber), value); }
        }

        public IEnumerable<QuestionModel> Questions
        {
            get { return getModelCollectionFromElement<QuestionModel>(nameof(Questions)); }
            set { setModelCollectionToElement(nameof(Questions), value); }
        }
    }
}
