using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    /// <summary>
    /// A question and its answers.
    /// </summary>
    public class QuestionModel : XmlModel
    {
        private static readonly XDocument _xdDefault;

        static QuestionModel()
        {
            _xdDefault = new XDocument(_XDocumentHeader, newElement("New Question", 4));
        }

        public QuestionModel() : base() { }
        public QuestionModel(XElement source) : base(source) { }

        protected override XDocument Default => _xdDefault;

        public static XElement newElement(string text, int answerCount)
        {
            return new XElement("Question",
                new XElement("Text", text),
                new XElement("Answers", Enumerable.Range(0, answerCount).Select(i => AnswerModel.newElement())));
        }

        public string Text
        {
            get { return getFromElement<string>(nameof(Text)); }
            set { setToElement(nameof(Text), value); }
        }

        public IEnumerable<AnswerModel> Answers
        {
            get { return getModelCollectionFromElement<AnswerModel>(nameof(Answers)); }
            set { setModelCollectionToElement(nameof(Answers), value); }
        }

        private List<AnswerModel> _displayedAnswers;
        private string _displayedAnswersSource;

        /// <summary>
        /// The answers that have text, in order: the ones shown to the players. The same answer
        /// objects come back while the answers are unchanged, so an answer's index can be looked up.
        /// </summary>
        public List<AnswerModel> DisplayedAnswers
        {
            get
            {
                IEnumerable<AnswerModel> answers = Answers;
                string source = _source.Root.Element(nameof(Answers)).ToString();
                if (source != _displayedAnswersSource)
                {
                    _displayedAnswers = answers.Where(answer => !string.IsNullOrEmpty(answer.Text)).ToList();
                    _displayedAnswersSource = source;
                }
                return _displayedAnswers;
            }
        }
    }
}
