using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace TriviaEngine.Coms
{
    public static class Ftp
    {
        private static string _URL;
        public static string Username { private get; set; }
        public static string Password { private get; set; }
        public static string FtpUrl { private get { return "ftp://" + _URL; } set { _URL = value; } }

        /// <summary>
        /// A new credential is built on each read, so a change to Username or Password applies to
        /// the next request.
        /// </summary>
        private static NetworkCredential Credentials
        {
            get
            {
                return new NetworkCredential(Username, Password);
            }
        }
        /// <summary>
        /// Lists the items within a directory
        /// </summary>
        public static async Task<IEnumerable<string>> DirectoryList(string Path)
        {
            // Path is appended with no separator, so it has to begin with "/". CreateDirectories
            // starts from "/" for this reason.
            var FTPWRQ = WebRequest.Create(FtpUrl + Path) as FtpWebRequest;
            FTPWRQ.Method = WebRequestMethods.Ftp.ListDirectory;
            FTPWRQ.Credentials = Credentials;
            using (var FTPWR = await FTPWRQ.GetResponseAsync() as FtpWebResponse)
                using (var DirReader = new StreamReader(FTPWR.GetResponseStream()))
                    return (await DirReader.ReadToEndAsync()).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Where(Name => Name != "." && Name != "..");
        }
        /// <summary>
        /// Downloads a file from the FTP Server.
        /// </summary>
        /// <param name="sourceFilePath">The file to download.</param>
        /// <param name="targetFile">The local file to download to.</param>
        public static async Task GetFile(string sourceFilePath, FileInfo targetFile)
        {
            // A "/" is inserted after the base URL, so sourceFilePath should not begin with one.
            var FTPWRQ = WebRequest.Create(FtpUrl + "/" + sourceFilePath) as FtpWebRequest;
            FTPWRQ.Method = WebRequestMethods.Ftp.DownloadFile;
            FTPWRQ.Credentials = Credentials;
            FTPWRQ.UseBinary = true;
            // The local file is created or truncated before the request is sent. If the download
            // then fails, an empty or partial file is left behind.
            using (var FS = targetFile.Create())
            {               
                    using (var FileResponseStream = (await FTPWRQ.GetResponseAsync() as FtpWebResponse).GetResponseStream())
                    {
                        await FileResponseStream.CopyToAsync(FS);
                    }
            }
        }        
        /// <summary>
        /// Reads a file from the FTP Server.
        /// </summary>
        /// <param name="FilePath">The file to read.</param>
        public static async Task<IEnumerable<string>> ReadFile(string FilePath)
        {
            var FTPWRQ = WebRequest.Create(FtpUrl + "/" + FilePath) as FtpWebRequest;
            FTPWRQ.Method = WebRequestMethods.Ftp.DownloadFile;
            FTPWRQ.Credentials = Credentials;
            FTPWRQ.UseBinary = true;
            // The whole file is read into memory. Blank lines are dropped, so a returned index
            // counts only non-empty lines.
            using (var R = new StreamReader((await FTPWRQ.GetResponseAsync() as FtpWebResponse).GetResponseStream()))
                return R.ReadToEnd().Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            
        }
        /// <summary>
        /// Uploads a file to the FTP Server.
        /// </summary>
        /// <param name="sourceFile">The local file to use.</param>
        /// <param name="DirectoryPath">The Directory to upload to. Do not prepend nor append with a "/".</param>
        public static async Task PutFile(FileInfo sourceFile, string DirectoryPath = null)
        {
            // This check runs first, so a missing local file fails before any network request is
            // made.
            if (!sourceFile.Exists) { throw new FileNotFoundException("File No Longer Exists : " + sourceFile?.ToString()); }
            // A "/" is inserted after the base URL and after DirectoryPath; a null DirectoryPath
            // puts the file straight under the base URL.
            var FTPWRQ = WebRequest.Create(FtpUrl + "/" + (DirectoryPath == null ? String.Empty : DirectoryPath + "/") + sourceFile.Name) as FtpWebRequest;
            FTPWRQ.Method = WebRequestMethods.Ftp.UploadFile;
            FTPWRQ.Credentials = Credentials;
            FTPWRQ.UseBinary = true;

            try
            {
                using (var FS = sourceFile.OpenRead())
                    using (var RequestStream = await FTPWRQ.GetRequestStreamAsync())
                    {
                        await FS.CopyToAsync(RequestStream);
                    }
            }
            catch (Exception Ex)
            {
                // The error is logged here and still passed on to the caller.
                Console.WriteLine("Exception occurred when trying to put file {0} to FTP.", sourceFile.Name);
                throw Ex;
            }
        }
        /// <summary>
        /// Takes a directory as a string, splits on "/", and create each directory along the way.
        /// An example is "Wonder/Works/Report/2017" creates the first 4 directories.
        /// </summary>
        public static async Task CreateDirectories(string Directory)
        {
            // This walks the path one level at a time. For "A/B" it lists "/", creates "/A" if
            // absent, then lists "/A/" and creates "/A/B" if absent.
            string RootDirectory = "/";
            foreach(var NewDir in Directory.Split("/".ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
            {
                // Each path segment costs one listing request before any create.
                if(!((await DirectoryList(RootDirectory)).Contains(NewDir)))
                {
                    await CreateDirectory(RootDirectory + NewDir);
                }
                RootDirectory = RootDirectory + NewDir + "/";
            }
        }
        /// <summary>
        /// Creates a single directory. The directory string has to start with a "/", as
        /// CreateDirectories passes it.
        /// </summary>
        public static async Task CreateDirectory(string Directory)
        {
            var FtpWRQ = WebRequest.Create(FtpUrl + Directory) as FtpWebRequest;
            FtpWRQ.Method = WebRequestMethods.Ftp.MakeDirectory;
            FtpWRQ.Credentials = Credentials;
            // A status other than PathnameCreated throws into the catch below. Any failure,
            // including an existing directory, is only logged, so this method never throws.
            try
            {
                using (var FtpWR = (await FtpWRQ.GetResponseAsync()) as FtpWebResponse)
                {
                    if (FtpWR.StatusCode == FtpStatusCode.PathnameCreated)
                    {
                        Console.WriteLine("Created directory " + Directory + " on " + FtpUrl);
                    }
                    else { throw new Exception("Failed to create new directory " + Directory + "on File Server."); }
                }
            }
            catch
            {
                Console.WriteLine("Failed to create directory " + Directory + " on " + FtpUrl + "; Directory may already exist.");
            }
        }
    }
}
