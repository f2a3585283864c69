/*
 * Base for models that write and read their own XML, which the ReadModel and WriteModel extensions
 * call, and that report changes through PropertyChanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Tools.Abstract
{
    public abstract class XmlModel : IXmlSerializable, INotifyPropertyChanged
    {
        #region Events/Contexts

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region IXmlSerializable Members

        public XmlSchema GetSchema() => null;
        public abstract void WriteXml(System.Xml.XmlWriter writer);
        public abstract void ReadXml(System.Xml.XmlReader reader);

        #endregion

        #region Functions

        protected void OnPropertyChanged(string P) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(P)); }
        protected abstract List<string> PropertyNames { get; }
        /// <summary>
        /// Raises PropertyChanged once for each name that subclasses list in PropertyNames.
        /// </summary>
        protected void NotifyAll() => PropertyNames.ForEach(P => OnPropertyChanged(P));

        #endregion
    }
}
