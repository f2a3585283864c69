using System.IO;
using System.Xml.Linq;

using TorroNix;

namespace TriviaEngine.Abstract
{
    /// <summary>
    /// An application's settings, kept as a file named after the settings type in the settings
    /// folder.
    /// </summary>
    public abstract class SettingsBase : XmlModel
    {
        protected SettingsBase() : base() { }
        protected SettingsBase(XElement source) : base(source) { }

        public FileInfo SourceFile => new FileInfo(Path.Combine(FentetorApp.SettingsDirectory.FullName, GetType().Name + ".xml"));

        public void Save() => WriteXml(SourceFile);
    }
}
