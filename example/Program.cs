/*
 * Chooses a slip kind from the first command-line argument, defaulting to ticket, and sends that
 * kind's fixed sample values to one WinPrint method with no logo. An unmatched kind writes a usage
 * line to standard error and returns 2 without printing. A printed slip is followed by a line
 * naming the default printer and exit code 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using WinPrinting;

namespace Example
{
    /// <summary>
    /// Prints one sample slip on the default printer: cancel, claim, report or ticket.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            string kind = args.Length > 0 ? args[0] : "ticket";
            var printer = new WinPrint();
            var drawTime = new DateTime(2026, 12, 13, 18, 30, 0);
            var now = new DateTime(2026, 12, 13, 17, 5, 42);

            // Matching is exact and case-sensitive, so "Ticket" or "CANCEL" falls through to the
            // usage branch.
            if (kind == "cancel")
                printer.PrintCancel("Lucky Seven", "T-0042", 120045, 7, drawTime, 20.00m, now, null);
            else if (kind == "claim")
                printer.PrintClaim("Lucky Seven", "T-0042", 120045, 7, drawTime, 20.00m, 180.00m, now, null);
            else if (kind == "report")
                printer.PrintSaleReport("Lucky Seven", "R-1001", "Corner Shop", new DateTime(2026, 12, 1),
                    new DateTime(2026, 12, 13), 1500.00m, 900.00m, 850.00m, 75.00m, 10.00m, 525.00m, now, null);
            else if (kind == "ticket")
                printer.PrintTicket("Lucky Seven", "T-0042", 7, "Evening Draw", drawTime, now, 30.00m,
                    new List<PrintItems>
                    {
                        new PrintItems { Item = "07", Point = "10" },
                        new PrintItems { Item = "21", Point = "10" },
                        new PrintItems { Item = "33", Point = "10" },
                    }, "TK20261213A7", null, false);
            else
            {
                Console.Error.WriteLine("usage: Example cancel|claim|report|ticket");
                return 2;
            }

            // The name comes from a fresh PrinterSettings, which reads the default printer, not
            // from anything WinPrint returns.
            Console.WriteLine("Printed a " + kind + " slip on printer " + new PrinterSettings().PrinterName);
            return 0;
        }
    }
}
