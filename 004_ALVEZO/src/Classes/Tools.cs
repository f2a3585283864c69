using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ALVEZO.Classes
{
    /// <summary>
    /// One argument of a call to the animated question view: Type is "string", "number" or
    /// "boolean".
    /// </summary>
    public class FlashArgument
    {
        public string Type { get; set; }
        public string Value { get; set; }
    }

    public static class Tools
    {
        private static readonly string ProgramFolder = Path.GetDirectoryName(typeof(Tools).Assembly.Location);

        /// <summary>
        /// Writes a trace line naming the caller and the place in it.
        /// </summary>
        public static void Debug(string Caller, int Line)
        {
            Trace.WriteLine($"{DateTime.Now:HH:mm:ss.fff} {Caller} {Line}");
        }

        /// <summary>
        /// The folder of round images, beside the program. It is created when missing.
        /// </summary>
        public static DirectoryInfo TriviaImagePath
        {
            get { return Directory.CreateDirectory(Path.Combine(ProgramFolder, "TriviaImages")); }
        }

        /// <summary>
        /// Replaces every character a file name cannot hold with an underscore.
        /// </summary>
        public static string ToFileSafeString(this string Text)
        {
            return string.Concat(Text.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' || c == ':' ? '_' : c));
        }

        /// <summary>
        /// Loads the first skin image matching the pattern, for example "backimage.*", from the
        /// Skin folder beside the program; null when there is none.
        /// </summary>
        public static Image GetImageFile(string Pattern)
        {
            DirectoryInfo skin = new DirectoryInfo(Path.Combine(ProgramFolder, "Skin"));
            FileInfo file = skin.Exists ? skin.GetFiles(Pattern).FirstOrDefault() : null;
            return file == null ? null : Image.FromFile(file.FullName);
        }

        /// <summary>
        /// Gives the label the largest font size at which its text fits inside it.
        /// </summary>
        public static void SetFontSize(gLabel.gLabel Label)
        {
            float size = FittingSize(Label);
            if (size > 0 && Label.Font.Size != size)
                Label.Font = new Font(Label.Font.FontFamily, size, Label.Font.Style);
        }

        /// <summary>
        /// Gives all the labels one font size: the largest at which every label's text fits.
        /// </summary>
        public static void UniformFont(List<gLabel.gLabel> Labels)
        {
            List<float> sizes = Labels.Select(FittingSize).Where(size => size > 0).ToList();
            if (sizes.Count == 0) return;
            float size = sizes.Min();
            Labels.Where(label => label.Font.Size != size).ToList()
                .ForEach(label => label.Font = new Font(label.Font.FontFamily, size, label.Font.Style));
        }

        /// <summary>
        /// The largest whole point size at which the label's text fits its client area, leaving
        /// room for the glow; 0 when the label has no text or no room.
        /// </summary>
        private static float FittingSize(gLabel.gLabel Label)
        {
            Size room = new Size(Label.ClientSize.Width - Label.Glow, Label.ClientSize.Height - Label.Glow);
            if (string.IsNullOrEmpty(Label.Text) || room.Width <= 0 || room.Height <= 0) return 0;
            int low = 1, high = 400;
            while (low < high)
            {
                int middle = (low + high + 1) / 2;
                using (Font font = new Font(Label.Font.FontFamily, middle, Label.Font.Style))
                {
                    Size text = TextRenderer.MeasureText(Label.Text, font);
                    if (text.Width <= room.Width && text.Height <= room.Height) low = middle;
                    else high = middle - 1;
                }
            }
            return low;
        }

        public static string FlashString(string QuotedName, FlashArgument Argument)
        {
            return FlashString(QuotedName, new List<FlashArgument>() { Argument });
        }

        /// <summary>
        /// Builds the call XML, for example &lt;invoke name="SetQuestionText" returntype="xml"&gt;
        /// &lt;arguments&gt;&lt;string&gt;Text&lt;/string&gt;&lt;/arguments&gt;&lt;/invoke&gt;. A boolean is written
        /// &lt;true/&gt; or &lt;false/&gt;. The name arrives with its quotes.
        /// </summary>
        public static string FlashString(string QuotedName, List<FlashArgument> Arguments)
        {
            string arguments = string.Concat(Arguments.Select(a => a.Type == "boolean" ? $"<{a.Value}/>" : $"<{a.Type}>{a.Value}</{a.Type}>"));
            return $"<invoke name={QuotedName} returntype=\"xml\"><arguments>{arguments}</arguments></invoke>";
        }
    }
}
