/*
 * Wraps an "Answer" XML element with Text and IsCorrect children and exposes them as typed
 * properties through the XmlModel element helpers. The static constructor builds one default
 * document, with the shared header, from newElement(), and Default returns it for every instance.
 * The static New factories build the element through chained newElement overloads, which fill in
 * "New Answer" and false for any argument that is left out.
 */
using TriviaEngine.Abstract;
using System.Xml.Linq;

namespace TriviaEngine.Models
{
    public class AnswerModel : XmlModel
    {
        private static readonly XDocument _xdDefault;
        protected override XDocument Default => _xdDefault;

        public AnswerModel() : base() { }
        public AnswerModel(XElement source) : base(source) { }

        public bool IsCorrect
        {
            get { return getFromElement<bool>("IsCorrect"); }
            set { setToElement("IsCorrect", value); }
        }

        public string Text
        {
            get { return getFromElement<string>("Text"); }
            set { setToElement("Text", value); }
        }
        #region Static
        static AnswerModel()
        {
            _xdDefault = new XDocument(XmlModel._XDocumentHeader, newElement());
        }

        internal static XElement newElement()
        {
            return newElement("New Answer");
        }

        internal static XElement newElement(string answer)
        {
            return newElement(answer, false);
        }

        /// <summary>
        /// Each child element name here must match the name the matching property reads and writes;
        /// otherwise that property finds no element.
        /// </summary>
        internal static XElement newElement(string answer, bool isCorrect)
        {
            return new XElement("Answer",
                new XElement("Text", answer),
                new XElement("IsCorrect", isCorrect)
                );
        }

        public static AnswerModel New() => new AnswerModel();
        public static AnswerModel New(string answer) => new AnswerModel(newElement(answer));
        public static AnswerModel New(string answer, bool isCorrect) => new AnswerModel(newElement(answer, isCorrect));
        public static AnswerModel New(XElement source) => new AnswerModel(source);
        #endregion
    }
}
