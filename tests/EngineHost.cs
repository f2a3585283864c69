using System;
using System.IO;
using System.Xml.Linq;
using TriviaEngine.Abstract;

[assembly: System.Runtime.InteropServices.Guid("6f1c2b9e-3d4a-4e58-9c71-2a0b8d5e4f13")]

namespace Tests
{
    /// <summary>
    /// Hosts the engine as a game does, for the tests that need the program's own Guid:
    /// "save FILE" writes a CryptXDocument, "load FILE" prints its Volume.
    /// </summary>
    static class EngineHost
    {
        static void Main(string[] args)
        {
            var file = new FileInfo(args[1]);
            if (args[0] == "save")
                new CryptXDocument(new XElement("Settings", new XElement("Volume", "80"))).Save(file);
            else
                Console.Write(CryptXDocument.Load(file).Root.Element("Volume").Value);
        }
    }
}
