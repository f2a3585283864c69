/*
 * Wraps an "LEDSettings" element that stores one LEDState for each of four situations (Idle,
 * Active, Correct, Incorrect) and exposes each one as a typed property through the XmlModel
 * element helpers. The static constructor caches every LEDState value for LEDStates and builds the
 * default document that Default returns to all instances.
 */
using System;
using System.Linq;
using TriviaEngine.Abstract;
using System.Xml.Linq;
using System.Windows.Media.Animation;
using System.Data;
using System.Windows;
using Transceiver;

namespace TriviaEngine.Models
{
    public class LEDModel : XmlModel
    {
        private static readonly LEDState[] _ledStates;
        private static readonly XDocument _xdDefault;

        #region Read only Properties

        protected override XDocument Default => _xdDefault;

        #endregion




        public LEDModel() : base() { }
        public LEDModel(XElement source) : base(source)
        {
        }

        public LEDState Idle
        {
            get { return getFromElement<LEDState>("Idle"); }
            set { setToElement("Idle", value); }
        }

        public LEDState Active
        {
            get { return getFromElement<LEDState>("Active"); }
            set { setToElement("Active", value); }
        }

        public LEDState Correct
        {
            get { return getFromElement<LEDState>("Correct"); }
            set { setToElement("Correct", value); }
        }

        public LEDState Incorrect
        {
            get { return getFromElement<LEDState>("Incorrect"); }
            set { setToElement("Incorrect", value); }
        }
        #region Static

        static LEDModel()
        {
            // Enum.GetValues returns the values sorted by their underlying numbers, so LEDStates
            // lists them in that order.
            _ledStates = Enum.GetValues(typeof(LEDState)).Cast<LEDState>().ToArray();
            _xdDefault = new XDocument(_XDocumentHeader, newElement());
        }

        public static XElement newElement()
        {
            // Defaults are lit when idle, flashing when active or correct, and off when incorrect.
            // Each child name must match the name its property reads.
            return new XElement("LEDSettings",
                    new XElement("Idle", LEDState.ON),
                    new XElement("Active", LEDState.FLASH),
                    new XElement("Correct", LEDState.FLASH),
                    new XElement("Incorrect", LEDState.OFF)
                    );
        }

        public LEDModel New() => new LEDModel();
        public LEDModel New(XElement source) => new LEDModel(source);

        public static LEDState[] LEDStates => _ledStates;

        #endregion
    }
}
