using System.IO;
using System.Windows;
using System.Xml.Linq;

using TorroNix;

namespace TriviaEngine.Abstract
{
    /// <summary>
    /// A look of the application kept as a file in the skins folder.
    /// </summary>
    public abstract class SkinBase : XmlModel
    {
        private static readonly DirectoryInfo _diSkinDirectory = FentetorApp.MyDocumentsDirectory.CreateSubdirectory("Skins");

        protected SkinBase() : base() { }
        protected SkinBase(FileInfo source) : base()
        {
            SourceFile = source;
            ReadXml(source);
        }
        protected SkinBase(XElement source) : base(source) { }

        public static DirectoryInfo SkinDirectory => _diSkinDirectory;

        /// <summary>
        /// The file the skin was read from, and is saved to.
        /// </summary>
        public FileInfo SourceFile { get; set; }

        public abstract Window ProfileWindow { get; set; }

        public void Save()
        {
            if (SourceFile != null)
                WriteXml(SourceFile);
        }
    }
}
