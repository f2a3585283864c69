/*
 * Keeps one media clip as an XML element whose root attributes hold the file path, the start and
 * end positions and the playback rate. The getters and setters read and write those attributes
 * through the XmlModel base. A default document is built once from newElement and used for new
 * instances through Default. SelectMediaFile lets the user swap the file and leaves the clip's
 * other attributes as they are.
 */
using System.IO;
using System.Xml.Linq;

using Microsoft.Win32;

using TriviaEngine.Abstract;

namespace TriviaEngine.Models
{
    /// <summary>
    /// A media file and the part of it that plays: start and end as fractions of the clip, and
    /// the playback rate.
    /// </summary>
    public class MediaModel : XmlModel
    {
        private static readonly XDocument _xdDefault;

        static MediaModel()
        {
            // Built once in the static constructor and shared through Default by every instance
            // made without a source element.
            _xdDefault = new XDocument(_XDocumentHeader, newElement());
        }

        public MediaModel() : base() { }
        public MediaModel(XElement source) : base(source) { }

        protected override XDocument Default => _xdDefault;

        public static XElement newElement()
        {
            // A new clip points at a file named None with the full range 0 to 1 at rate 1; each
            // number is written with Extensions.ToBase64String.
            return new XElement("Media",
                new XAttribute("File", "None"),
                new XAttribute("StartPosition", 0d.ToBase64String()),
                new XAttribute("EndPosition", 1d.ToBase64String()),
                new XAttribute("PlaybackRate", 1d.ToBase64String()));
        }

        public FileInfo MediaFile
        {
            // FileInfo resolves a relative path such as None against the current directory, and
            // its constructor throws if the stored path is empty.
            get { return new FileInfo(getFromRootAttribute<string>("File")); }
            // Stores the full path, so a null value throws here.
            set { setToRootAttribute("File", value.FullName); }
        }

        public double StartPosition
        {
            get { return getFromRootAttribute<double>(nameof(StartPosition)); }
            set { setToRootAttribute(nameof(StartPosition), value); }
        }

        public double EndPosition
        {
            get { return getFromRootAttribute<double>(nameof(EndPosition)); }
            set { setToRootAttribute(nameof(EndPosition), value); }
        }

        public double PlaybackRate
        {
            get { return getFromRootAttribute<double>(nameof(PlaybackRate)); }
            set { setToRootAttribute(nameof(PlaybackRate), value); }
        }

        /// <summary>
        /// Asks for a media file; the present one stays when the dialog is cancelled.
        /// </summary>
        public void SelectMediaFile()
        {
            var dialog = new OpenFileDialog { Title = "Select Media File", CheckFileExists = true };
            // The null-conditional access plus == true treats a path with no folder part like a
            // folder that does not exist; for the default None, the folder is the current
            // directory.
            if (MediaFile.Directory?.Exists == true)
                dialog.InitialDirectory = MediaFile.Directory.FullName;
            // ShowDialog returns a nullable bool; only true replaces the file, while false or null
            // keeps the present one.
            if (dialog.ShowDialog() == true)
                MediaFile = new FileInfo(dialog.FileName);
        }
    }
}
