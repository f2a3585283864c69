/*
 * Tests the TriviaEngine library partly against real outside tools. The settings document is saved
 * and loaded by running this test assembly under mono, FTP calls go to a local pyftpdlib server,
 * and SQL calls go to a MySQL database prepared with the mysql command line. Each test writes into
 * its own fresh temporary folder. The random series and build date tests need no outside service.
 * Ftp keeps its connection settings in static properties, which must be set before any transfer.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using TriviaEngine;
using TriviaEngine.Coms;
using Xunit;

namespace Tests
{
    public class TriviaEngineTests
    {
        static string TempFolder()
        {
            // A GUID without hyphens keeps folders from different tests and runs apart; the
            // folders are not deleted afterwards.
            string folder = Path.Combine(Path.GetTempPath(), "engine-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        static void Run(string file, string arguments)
        {
            // Starts the program directly rather than through the shell, and fails the test on any
            // nonzero exit code.
            var run = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false });
            run.WaitForExit();
            Assert.Equal(0, run.ExitCode);
        }

        [Fact]
        public void CryptXDocumentSavesAndLoadsBackAndIsNotPlainXml()
        {
            string file = Path.Combine(TempFolder(), "settings.xml");
            string host = typeof(TriviaEngineTests).Assembly.Location;
            // Saving and loading run in separate processes, so the value read back must come from
            // the file on disk.
            Run("mono", $"{host} save {file}");
            // The element name "Volume" not appearing in the raw file shows that the saved
            // document is not readable text.
            Assert.DoesNotContain("Volume", File.ReadAllText(file));
            var load = Process.Start(new ProcessStartInfo("mono", $"{host} load {file}") { UseShellExecute = false, RedirectStandardOutput = true });
            // The whole output is read before WaitForExit, so a full output pipe cannot stall the
            // child; the expected text has no trailing newline.
            Assert.Equal("80", load.StandardOutput.ReadToEnd());
            load.WaitForExit();
        }

        [Fact]
        public void ThreadSafeRandomSeriesStaysInRange()
        {
            // The upper bound is exclusive, so the values run from 1 to 6, and 500 draws are
            // expected to hit all six.
            int[] series = ThreadSafeRandom.Series(1, 7, 500);
            Assert.Equal(500, series.Length);
            Assert.All(series, value => Assert.InRange(value, 1, 6));
            Assert.Equal(6, series.Distinct().Count());
        }

        [Fact]
        public void FtpPutsListsAndGetsAFile()
        {
            string served = TempFolder();
            // Serves the temporary folder on port 2122 with write access (-w) for the user
            // "engine".
            var server = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p 2122 -w -d {served} -u engine -P engine") { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                // Polls a TCP connect until the server accepts, and gives up with the message
                // after the limit passed.
                Wait.Until(() => { try { using (new TcpClient("127.0.0.1", 2122)) return true; } catch (SocketException) { return false; } }, "the FTP server listens", 20);
                Ftp.Username = "engine";
                Ftp.Password = "engine";
                Ftp.FtpUrl = "127.0.0.1:2122";
                // Creates the nested path in one call; the check looks on disk inside the served
                // folder.
                Ftp.CreateDirectories("Rounds/Round1").Wait();
                Assert.True(Directory.Exists(Path.Combine(served, "Rounds", "Round1")));

                var local = new FileInfo(Path.Combine(TempFolder(), "questions.txt"));
                // The empty middle line separates what ReadFile returns from the exact bytes
                // GetFile copies.
                File.WriteAllText(local.FullName, "first\n\nsecond\n");
                // The listing's lines end in CR LF, and Mono's newline here is LF alone.
                Assert.Equal(new[] { "Round1" }, Ftp.DirectoryList("/Rounds/").Result.Select(name => name.TrimEnd('\r')));
                Ftp.PutFile(local, "Rounds/Round1").Wait();
                // ReadFile drops the blank line, while GetFile below keeps the file byte for byte.
                Assert.Equal(new[] { "first", "second" }, Ftp.ReadFile("Rounds/Round1/questions.txt").Result);
                var copy = new FileInfo(Path.Combine(TempFolder(), "copy.txt"));
                Ftp.GetFile("Rounds/Round1/questions.txt", copy).Wait();
                Assert.Equal("first\n\nsecond\n", File.ReadAllText(copy.FullName));
            }
            finally
            {
                // Killing the server in finally frees port 2122 even when an assertion fails.
                server.Kill();
            }
        }

        [Fact]
        public void SqlReadsAndWritesATable()
        {
            // Recreates both tables on every run, so the starting data is always Ann, Bob and
            // Quiz.
            Run("mysql", "-e \"CREATE DATABASE IF NOT EXISTS engine_test; CREATE USER IF NOT EXISTS 'engine'@'127.0.0.1' IDENTIFIED BY 'engine'; "
                + "GRANT ALL ON engine_test.* TO 'engine'@'127.0.0.1'; DROP TABLE IF EXISTS engine_test.Players; "
                + "CREATE TABLE engine_test.Players (Player_ID INT PRIMARY KEY, Name VARCHAR(50)); "
                + "INSERT INTO engine_test.Players VALUES (1, 'Ann'), (2, 'Bob'); DROP TABLE IF EXISTS engine_test.Games; "
                + "CREATE TABLE engine_test.Games (Game_ID INT PRIMARY KEY, Title VARCHAR(50)); INSERT INTO engine_test.Games VALUES (1, 'Quiz');\"");
            Func<Sql> connect = () => new Sql { Server = "127.0.0.1", Database = "engine_test", User = "engine", Password = "engine" };

            var sql = connect();
            sql.ReadTable("Players").Wait();
            // A second read of Players still gives 2 rows, so reading again replaces the cached
            // table rather than appending to it.
            sql.ReadTable("Players").Wait();
            Assert.Equal(2, sql["Players"].Rows.Count);

            sql["Players"].Rows[1]["Name"] = "Rob";
            sql.Write(sql["Players"]).Wait();
            sql.ReadTable("Games").Wait();
            sql["Players"].Rows[0]["Name"] = "Anna";
            // Write with no argument, called after Games was also read, must still save the edited
            // Players row; the fresh connection below confirms that both edits persisted.
            sql.Write().Wait();

            var again = connect();
            again.ReadTable("Players").Wait();
            Assert.Equal(new[] { "Anna", "Rob" }, again["Players"].Rows.Cast<System.Data.DataRow>().Select(row => (string)row["Name"]));
        }

        [Fact]
        public void BuildDateIsWhenTheEngineWasBuilt()
        {
            DateTime written = File.GetLastWriteTime(typeof(Extensions).Assembly.Location);
            // Allows a day either side of the assembly file's last write time.
            Assert.InRange(Extensions.BuildDate, written.AddDays(-1), written.AddDays(1));
        }
    }
}
