/*
 * Keeps an XML document on disk as Base64 text of its AES-encrypted serialization. Load reads the
 * file, decrypts it and parses the XML into a new instance that remembers its source file. Save
 * serializes the document, encrypts it and overwrites that file. Both directions share one static
 * key and IV, so a file only opens under the same entry assembly that wrote it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace TriviaEngine.Abstract
{
    public partial class CryptXDocument : XDocument
    {
        static CryptXDocument()
        {
            // The key is the entry assembly's GuidAttribute value without hyphens: 32 hex
            // characters give 32 UTF-8 bytes, which is an AES-256 key. Type initialization fails
            // if there is no entry assembly or it lacks that attribute.
            _barKey = Encoding.UTF8.GetBytes(Assembly.GetEntryAssembly().GetCustomAttribute<GuidAttribute>().Value.Replace("-", ""));
            _xDec = new XDeclaration("1.0", "utf-8", "yes");
        }


        // private member variables

        private static readonly byte[] _barKey;
        private static readonly XDeclaration _xDec;


        // constructors

        public CryptXDocument() : base(_xDec) { }
        public CryptXDocument(params object[] content) : base(_xDec, content) { } // must be empty or 1+ XElements - definitely NOT raw XmlText. code overlooks the latter check
        /// <summary>
        /// Only the parsed Root is carried over, so the file's own declaration is replaced by _xDec
        /// and nodes outside the root are dropped.
        /// </summary>
        protected CryptXDocument(XDocument sourceData) : this(sourceData.Root) { }


        // public member variables

        public FileInfo SourceFile { get; private set; }


        // public static methods

        public static CryptXDocument Load(FileInfo sourceFile)
        {
            string encrypted;
            using (StreamReader sr = new StreamReader(sourceFile.OpenRead()))
            {
                encrypted = sr.ReadToEnd();
            }

            // Throws if the file text is not valid Base64 or does not decrypt under the current
            // key.
            string sourceData = _decrypt(content: encrypted);

            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(sourceData)))
            {
                using (StreamReader srMS = new StreamReader(ms))
                {
                    return new CryptXDocument(XDocument.Load(srMS)) { SourceFile = sourceFile };
                }
            }
        }
        public void Save(FileInfo sourceFile)
        {
            this.SourceFile = sourceFile;
            this.Save();
        }
        /// <summary>
        /// SourceFile must already be set, by Load or Save(FileInfo), or the write fails.
        /// </summary>
        public new void Save()
        {
            string sourceData;
            using (MemoryStream ms = new MemoryStream())
            {
                base.Save(ms);
                // Without rewinding, the reader would start at the end of the stream and return an
                // empty string.
                ms.Position = 0;
                using (StreamReader srMS = new StreamReader(ms))
                {
                    sourceData = srMS.ReadToEnd();
                }
            }
            string encrypted = _encrypt(sourceData);

            // Replaces the whole file with a single Base64 string.
            File.WriteAllText(this.SourceFile.FullName, encrypted);
        }


        // private static methods

        private static string _encrypt(string content)
        {
            // Both _encrypt and _decrypt build the same 16-byte IV, which must match for a round
            // trip to succeed.
            byte[] bIV = new byte[16];
            byte[] bTransformer;
            using (Aes aes = Aes.Create())
            {
                aes.Key = _barKey;
                aes.IV = bIV;

                using (ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV))
                {
                    using (MemoryStream ms2 = new MemoryStream())
                    {
                        using (CryptoStream cs = new CryptoStream(ms2, encryptor, CryptoStreamMode.Write))
                        {
                            using (StreamWriter sw = new StreamWriter(cs))
                            {
                                sw.Write(content);
                            }
                            // Disposing the writer also disposes the CryptoStream, which flushes
                            // the final padded block. The ciphertext is complete only after that,
                            // and ToArray still works on the closed MemoryStream.
                            bTransformer = ms2.ToArray();
                        }
                    }
                }
            }
            return Convert.ToBase64String(bTransformer);
        }
        private static string _decrypt(string content)
        {
            byte[] bIV = new byte[16];
            // Base64 decoding comes first, so malformed text fails before any cipher work.
            byte[] bSource = Convert.FromBase64String(content);
            using (Aes aes = Aes.Create())
            {
                aes.Key = _barKey;
                aes.IV = bIV;

                using (ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV))
                {
                    using (MemoryStream ms = new MemoryStream(bSource))
                    {
                        using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader sr = new StreamReader(cs))
                            {
                                return sr.ReadToEnd();
                            }
                        }
                    }
                }
            }
        }


        // public static methods

        public static bool IsValidXml(string toTest)
        {
            try
            {
                XDocument.Parse(toTest);
                return true;
            }
            catch
            {
                // Any parse failure, a null argument included, yields false instead of an
                // exception.
                return false;
            }
        }
    }
}
