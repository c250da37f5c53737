/*
 * Checks each WinPrint slip end to end by printing through the default queue and inspecting the
 * file it writes. Print clears that file, runs one WinPrint call, waits for the job to finish and
 * extracts the text with Ghostscript's txtwrite device. Render rasterises the same file so tests
 * can sample pixels or decode the barcode with ZXing. Every check reads whatever the last Print
 * left at the single SlipFile path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;
using ZXing;

namespace WinPrinting.Tests
{
    /// <summary>
    /// Prints through the default printer, the stand-in queue of stubs/printer.sh, and reads back
    /// what it wrote. One class, so that the slips print one at a time.
    /// </summary>
    public class WinPrintTests
    {
        /// <summary>
        /// Set SLIP_FILE when the queue writes its output somewhere else; the tests only ever read
        /// this path.
        /// </summary>
        static readonly string SlipFile = Environment.GetEnvironmentVariable("SLIP_FILE") ?? "/tmp/winprinting/slip.ps";
        static readonly DateTime DrawTime = new DateTime(2026, 12, 13, 18, 30, 0);
        static readonly DateTime Now = new DateTime(2026, 12, 13, 17, 5, 42);

        static string Run(string file, string arguments)
        {
            var start = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // Standard output is read to the end before waiting, so a child that fills the
                // pipe cannot block forever; the exit code is ignored.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Runs print and waits for its job to leave the queue, then returns the slip's text lines
        /// with the spaces between words folded to one.
        /// </summary>
        static List<string> Print(Action print)
        {
            // Deleting first means a slip left by an earlier test cannot satisfy the wait below.
            File.Delete(SlipFile);
            print();
            var deadline = DateTime.Now.AddSeconds(60);
            // Loops until lpstat -o lists no job and the slip file exists, checking every 200 ms
            // and failing the test after 60 s.
            while (Run("lpstat", "-o").Trim() != "" || !File.Exists(SlipFile))
            {
                Assert.True(DateTime.Now < deadline, "the printer stand-in wrote no slip");
                Thread.Sleep(200);
            }
            // Folding whitespace turns column padding into single spaces, so a two-column row
            // reads "07 10 21 10"; blank lines are dropped, so indexes count only printed lines.
            return Run("gs", "-q -sDEVICE=txtwrite -o - " + SlipFile).Split('\n')
                .Select(line => Regex.Replace(line.Trim(), @"\s+", " ")).Where(line => line != "").ToList();
        }

        static Bitmap Render(int dpi)
        {
            string png = Path.Combine(Path.GetTempPath(), "winprinting-slip.png");
            Run("gs", "-q -sDEVICE=png16m -r" + dpi + " -o " + png + " " + SlipFile);
            using (var image = Image.FromFile(png))
            {
                // Copying into a new Bitmap lets the loaded image be disposed, which releases the
                // PNG file that Image.FromFile keeps open; the caller disposes the copy.
                return new Bitmap(image);
            }
        }

        static List<PrintItems> Items(params string[] items)
        {
            return items.Select(item => new PrintItems { Item = item, Point = "10" }).ToList();
        }

        [Fact]
        public void CancelPrintsTheReceiptValues()
        {
            var lines = Print(() => new WinPrint().PrintCancel("Lucky Seven", "T-0042", 120045, 7, DrawTime, 20.50m, Now, null));

            Assert.Equal(new[] { "For Amusement Only", "Lucky Seven", "CANCEL RECEIPT", "Terminal Code : T-0042",
                "Ticket ID : 120045", "Game ID : 7", "Draw Time : 13-12-26 06:30 PM", "Play Point : 20.50",
                "Cancel Time : 13-12-26 05:05:42 PM" }, lines);
        }

        [Fact]
        public void ClaimPrintsTheReceiptValues()
        {
            // Decimals print with the scale they were given: 20.50m shows as 20.50, while 180m
            // shows as 180.
            var lines = Print(() => new WinPrint().PrintClaim("Lucky Seven", "T-0042", 120045, 7, DrawTime, 20.50m, 180m, Now, null));

            Assert.Equal(new[] { "For Amusement Only", "Lucky Seven", "CLAIM RECEIPT", "Terminal Code : T-0042",
                "Ticket ID : 120045", "Game ID : 7", "Draw Time : 13-12-26 06:30 PM", "Play Point : 20.50",
                "Claim Point : 180", "Claim Time : 13-12-26 05:05:42 PM" }, lines);
        }

        [Fact]
        public void SaleReportPrintsTheTotals()
        {
            var lines = Print(() => new WinPrint().PrintSaleReport("Lucky Seven", "R-1001", "Corner Shop",
                new DateTime(2026, 12, 1), new DateTime(2026, 12, 13), 1500m, 900m, 850m, 75m, 10m, 525m, Now, null));

            Assert.Equal(new[] { "For Amusement Only", "Lucky Seven", "RETAILER SALE REPORT", "Retailer Name : Corner Shop",
                "From Date : 2026/12/01", "To Date : 2026/12/13", "Sale Point : 1500", "Win Point : 900",
                "Claim Point : 850", "Commi Point : 75", "NTP Point : 525", "Report As On : 2026/12/13 05:05:42 PM" }, lines);

            // The trailing false drops the commission line, so Claim Point is followed directly by
            // NTP Point at indexes 8 and 9.
            lines = Print(() => new WinPrint().PrintSaleReport("Lucky Seven", "R-1001", "Corner Shop",
                new DateTime(2026, 12, 1), new DateTime(2026, 12, 13), 1500m, 900m, 850m, 75m, 10m, 525m, Now, null, false));

            Assert.Equal(new[] { "Claim Point : 850", "NTP Point : 525" }, lines.Skip(8).Take(2));
        }

        [Fact]
        public void TicketPrintsItemsInTwoColumnsAndADecodableBarcode()
        {
            var lines = Print(() => new WinPrint().PrintTicket("Lucky Seven", "T-0042", 7, "Evening Draw", DrawTime, Now, 30m,
                Items("07", "21", "33"), "TK20261213A7", null, false));

            // Two columns pair the items by row, with 07 beside 21, and leave the odd third item
            // alone; the ticket ID appears again on its own line before the footer.
            Assert.Equal(new[] { "For Amusement Only", "Lucky Seven", "GAME NAME : Evening Draw", "Terminal : T-0042",
                "Game ID : 7", "Ticket ID : TK20261213A7", "Draw Time : 2026-12-13 06:30:00 PM",
                "Ticket Time : 2026-12-13 05:05:42 PM", "Total Point : 30", "Item point Item point", "07 10 21 10",
                "33 10", "TK20261213A7", "**Ticket not for sale**" }, lines);
            var reader = new BarcodeReader();
            reader.Options.PossibleFormats = new[] { BarcodeFormat.CODE_128 };
            reader.Options.TryHarder = true;
            using (var page = Render(300))
            {
                // Decode returns null when it finds no barcode, so ?. turns a miss into a failed
                // comparison instead of an exception.
                Assert.Equal("TK20261213A7", reader.Decode(page)?.Text);
            }
        }

        [Fact]
        public void TicketInOneColumnWithoutBarcodeMarksADuplicate()
        {
            // With an empty ticket ID, true and then false, the items go one per row, the repeated
            // ID line is gone and a Duplicate line follows the footer; Skip(5) passes the
            // unchanged heading lines.
            var lines = Print(() => new WinPrint().PrintTicket("Lucky Seven", "T-0042", 7, "Evening Draw", DrawTime, Now, 30m,
                Items("07", "21", "33"), "", null, true, false));

            Assert.Equal(new[] { "Ticket ID :", "Draw Time : 2026-12-13 06:30:00 PM", "Ticket Time : 2026-12-13 05:05:42 PM",
                "Total Point : 30", "Item point", "07 10", "21 10", "33 10", "**Ticket not for sale**", "**Duplicate**" },
                lines.Skip(5));
        }

        [Fact]
        public void LogoFilePrintsAtTheTopAndAMissingOneThrows()
        {
            string logo = Path.Combine(Path.GetTempPath(), "winprinting-logo.png");
            using (var image = new Bitmap(100, 70))
            {
                using (var graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.Black);
                }
                image.Save(logo);
            }

            var lines = Print(() => new WinPrint().PrintCancel("Lucky Seven", "T-0042", 120045, 7, DrawTime, 20.50m, Now, logo));

            // The heading is still the third line, so the logo adds no text to the slip.
            Assert.Equal("CANCEL RECEIPT", lines[2]);
            // The logo lies 100 by 70 hundredths of an inch at (50, 10); at 72 dpi that is from
            // (36, 7) to (108, 57) points, above the text, which moves down by 80.
            using (var page = Render(72))
            {
                // Samples run from 40 to 100 across and 12 to 52 down, staying inside the logo's
                // edges; a brightness under 0.2 counts as black.
                for (int x = 40; x < 104; x += 4)
                {
                    for (int y = 12; y < 54; y += 4)
                    {
                        Assert.True(page.GetPixel(x, y).GetBrightness() < 0.2f, "no logo at " + x + ", " + y);
                    }
                }
            }
            // A logo path that does not exist makes the call itself throw FileNotFoundException;
            // the call is not wrapped in Print, so there is no wait for a slip.
            Assert.Throws<FileNotFoundException>(() => new WinPrint().PrintCancel("Lucky Seven", "T-0042", 120045, 7,
                DrawTime, 20.50m, Now, "/nonexistent/logo.png"));
        }
    }
}
