/*
 * Models one hotkey-to-media binding, backed by an XML element named "MediaEffect". The hotkey is
 * stored as a "Hotkey" attribute on that element, and the media as a nested MediaModel element.
 * The static constructor teaches XME how to read and write Key values; the Hotkey property depends
 * on that registration. ReadSource loads the nested MediaModel, WriteSource writes it back, and
 * change notifications from the media are forwarded through this model's own handler.
 */
using System.Windows.Input;
using System.Xml.Linq;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    public class MediaEffectModel : XmlModel
    {
        /// <summary>
        /// Registering Key with XME has to happen before any Hotkey access, because
        /// getFromRootAttribute&lt;Key&gt; and setToRootAttribute rely on these read and write
        /// functions.
        /// </summary>
        static MediaEffectModel()
        {
            XME.AddType<Key>(_readKey, _write);

            _xdDefault = new XDocument(_XDocumentHeader, newElement());
        }
        /// <summary>
        /// Expects the stored text to be a Key member name such as "F5"; Enum.Parse throws if the
        /// text names no member.
        /// </summary>
        private static Key _readKey(XObject source)
        {
            return (Key)System.Enum.Parse(typeof(Key), XME.Read<string>(source));
        }
        private static void _write(XObject target, Key value)
        {
            XME.Write(target, value.ToString());
        }
        
        private MediaModel _media;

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
            // Assigning through the property rather than the field wires the change handler onto
            // the loaded media.
            Media = getModelFromElement<MediaModel>("Media");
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
            setModelToElement("Media", _media);
        }

        public MediaEffectModel() : base() { }
        public MediaEffectModel(XElement source) : base(source) { }

        public Key Hotkey
        {
            get
            {
                return getFromRootAttribute<Key>("Hotkey");
            }
            set
            {
                setToRootAttribute("Hotkey", value);
            }
        }
        public MediaModel Media
        {
            get
            {
                return _media;
            }
            set
            {
                // Unhooks the replaced media so that its later edits no longer mark this effect as
                // changed.
                if(_media != null)
                {
                    _media.Changed -= _changedEventHandler;
                }

                value.Changed += _changedEventHandler;

                _media = value;
                OnPropertyChanged("Media");
            }
        }

        public static XElement newElement()
        {
            // The default element has Key.None as its hotkey and a fresh default MediaModel
            // element.
            return newElement(Key.None, MediaModel.newElement());
        }
        public static XElement newElement(Key K)
        {
            return newElement(K, MediaModel.newElement());
        }
        public static XElement newElement(Key K, XElement mediaModelElement)
        {
            return new XElement("MediaEffect",
                    new XAttribute("Hotkey", K),
                    mediaModelElement
                );
        }
        public static MediaEffectModel newMediaEffect()
        {
            return new MediaEffectModel();
        }
        public static MediaEffectModel newMediaEffect(XElement source)
        {
            return new MediaEffectModel(source);
        }
    }
}
