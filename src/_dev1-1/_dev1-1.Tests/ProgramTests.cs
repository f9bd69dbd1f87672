/*
 * End-to-end xUnit tests for the console record program. Each test sends a script of menu choices
 * and answers through Run and reads back the cleaned output. Most tests split that output on the
 * search prompt, so piece 0 is everything before the first search and each later piece is the
 * reply to one search, in order. Most scripts begin with AddTwo.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Programlamaya_Giriş_Ödev.Tests
{
    public class ProgramTests
    {
        const string Search = "Aradığınız Kişinin Adını Girin:";
        /// <summary>
        /// Menu 1, then name, vize and final for each record: e adds another record, h returns to
        /// the menu.
        /// </summary>
        const string AddTwo = "1\nAli Veli\n50\n70\ne\nAyse Kaya\n60\n80\nh";
        const string AyseKaya = "Adı ve Soyadı=Ayse Kaya\nVize=60\nFinal=80";

        // Runs the built program in a terminal (util-linux script), as its users do, types the lines and then
        // 6 and e to leave; checks that it exits with 0 and returns what it printed, escape sequences removed.
        static string Run(params string[] lines)
        {
            var start = new ProcessStartInfo("script", "-qec \"dotnet _dev1-1.dll\" /dev/null")
            {
                WorkingDirectory = AppContext.BaseDirectory,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            start.Environment["TERM"] = "xterm";
            using var program = Process.Start(start);
            // The trailing 6 and e choose exit and confirm it, so the program ends even when a
            // script leaves it at the main menu.
            program.StandardInput.Write(string.Join("\n", lines) + "\n6\ne\n");
            program.StandardInput.Close();
            // Reading starts before the wait so the output pipe keeps draining; a full pipe would
            // stall the child until the timeout.
            var output = program.StandardOutput.ReadToEndAsync();
            if (!program.WaitForExit(60000))
            {
                program.Kill(true);
                Assert.Fail("the program did not exit: " + output.Result);
            }
            Assert.Equal(0, program.ExitCode);
            // Removes CSI sequences, the ESC= keypad code and the carriage returns the terminal
            // adds, so assertions can match on plain \n.
            return Regex.Replace(output.Result, @"\x1b(\[[0-9;?]*[A-Za-z]|=)|\r", "");
        }

        [Fact]
        public void KayitEkleme_AddsRecordsUntilH()
        {
            // The script searches twice, answering e to search again and then h to stop, so
            // found[1] and found[2] hold the two replies.
            var found = Run(AddTwo, "4", "Ali Veli", "e", "Ayse Kaya", "h").Split(Search);
            Assert.Contains("Adı ve Soyadı=Ali Veli\nVize=50\nFinal=70", found[1]);
            Assert.Contains(AyseKaya, found[2]);
        }

        [Fact]
        public void KayitDuzeltme_ReplacesFieldsOnE_KeepsThemOnH()
        {
            var found = Run(AddTwo, "2", "Ali Veli", "e", "Ali Can", "55", "75", "e", "Ayse Kaya", "h", "h",
                "4", "Ali Can", "e", "Ali Veli", "e", "Ayse Kaya", "h").Split(Search);
            Assert.Contains("Adı ve Soyadı=Ali Can\nVize=55\nFinal=75", found[1]);
            // A search for the old name fails because the edit replaced it.
            Assert.Contains("Kayıt bulunamadı", found[2]);
            Assert.Contains(AyseKaya, found[3]);
        }

        [Fact]
        public void KayitSilme_DeletesOnE_KeepsOnH()
        {
            var found = Run(AddTwo, "3", "Ali Veli", "e", "e", "Ayse Kaya", "h", "h",
                "4", "Ali Veli", "e", "Ayse Kaya", "h").Split(Search);
            Assert.Contains("Kayıt bulunamadı", found[1]);
            Assert.Contains(AyseKaya, found[2]);
        }

        [Fact]
        public void KayitArama_ShowsEveryMatch_OrNotFound()
        {
            var found = Run(AddTwo, "1", "Ali Veli", "65", "85", "h", "4", "Ali Veli", "e", "Can Demir", "h").Split(Search);
            // Both records with the same name appear in a single reply.
            Assert.Contains("Adı ve Soyadı=Ali Veli\nVize=50\nFinal=70\nAdı ve Soyadı=Ali Veli\nVize=65\nFinal=85\n", found[1]);
            Assert.DoesNotContain("Ayse Kaya", found[1]);
            Assert.DoesNotContain("Kayıt bulunamadı", found[1]);
            Assert.Contains("Kayıt bulunamadı", found[2]);
        }

        [Fact]
        public void KayitListeleme_ShowsLiveRecords_ThenWaitsForKey()
        {
            var output = Run(AddTwo, "1", "Can Demir", "90", "95", "h", "3", "Ayse Kaya", "e", "h", "5", "");
            // Keeps only the table body between the header and the key prompt; the empty last line
            // answers that prompt.
            var table = output.Split("=============           =====               ======\n")[1].Split("Bir Tuşa basın....")[0];
            Assert.Equal("Ali Veli\n50\n70\nCan Demir\n90\n95\n", table);
        }

        [Fact]
        public void Cikis_ReturnsToMenuOnH_ExitsWithZeroOnE()
        {
            var asked = Run("6", "h").Split("Çıkmak istediğinize emin misiniz?");
            // Three pieces mean the question was asked twice, once for the script's h and once for
            // Run's closing e.
            Assert.Equal(3, asked.Length);
            Assert.Contains("====Ana Menü===", asked[1]);
        }
    }
}
