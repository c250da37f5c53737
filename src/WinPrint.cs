/*
 * Prints single-page receipts, a sales report and lottery-style tickets on a narrow printer
 * through System.Drawing.Printing. Each public Print method copies its arguments into instance
 * fields, sets _SelectedReport, then builds a PrintDocument and calls Print, which raises
 * PrintPage and runs printHandler while that call is still in progress. printHandler reads only
 * the shared fields. It draws a common header of an optional logo, a fixed notice and the brand
 * name, then the body chosen by _SelectedReport. Fields a call does not assign keep whatever an
 * earlier call on the same instance left in them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Drawing.Printing;
using Zen.Barcode;

namespace WinPrinting
{
    /// <summary>
    /// Holds the data for one print job at a time in fields, because the PrintPage handler gets
    /// only the sender and the event args and has no other way to reach the caller's values.
    /// </summary>
    public class WinPrint
    {
        #region Private declarations
        string _printBrandName;
        string _retailerCode;
        string _terminalName;
        /// <summary>
        /// Name of the game or draw, shown on the ticket as "GAME NAME".
        /// </summary>
        string _drawName;
        /// <summary>
        /// Printed as "Ticket ID" on cancel and claim receipts; the ticket layout prints _barcode
        /// under that label instead.
        /// </summary>
        int _ticketID;
        int _gameID;
        DateTime _drawTime;
        decimal _playPoint;
        DateTime _cancelTime;
        /// <summary>
        /// Shared by the claim receipt and the sale report, which stores its total claim points
        /// here.
        /// </summary>
        decimal _claimPoint;
        DateTime _claimTime;
        DateTime _reportDateFrom;
        DateTime _reportDateTo;
        DateTime _reportTime;
        /// <summary>
        /// Holds the report's sale total, and also the ticket's total point when PrintTicket is
        /// used.
        /// </summary>
        decimal _totalSalePoint;
        decimal _totalWinPoint;
        decimal _totalCommiPoint;
        decimal _totalBonusPoint;
        decimal _totalNTP;
        DateTime _ticketTime;
        string _barcode;
        string _logo;
        bool _DuplicatePrint;
        bool _PrintOptrCommi;
        decimal _RetailerBalance;
        bool _DoubleRow;

        /// <summary>
        /// Item rows for the ticket table, kept as the caller's list reference and read in order
        /// when the page is drawn.
        /// </summary>
        List<PrintItems> _details;
       

        /// <summary>
        /// Decides which body printHandler draws below the common header.
        /// </summary>
        ReportType _SelectedReport;

        /// <summary>
        /// Fonts are created once per instance and reused for every page; the numbers are point
        /// sizes.
        /// </summary>
        System.Drawing.Font _printFontHeader = new System.Drawing.Font("Arial", 11, FontStyle.Bold);
        System.Drawing.Font _printFontHeaderbrand = new System.Drawing.Font("Arial", 15, FontStyle.Bold);
        System.Drawing.Font _printFontReportName = new System.Drawing.Font("Arial", 10, FontStyle.Regular);
        System.Drawing.Font _printFontReportDatas = new System.Drawing.Font("Arial", 8, FontStyle.Regular);
        System.Drawing.Font _printFontDetailsData = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
        System.Drawing.Font _printFontReportDatasBold = new System.Drawing.Font("Arial", 9, FontStyle.Bold);
        System.Drawing.Font _printFontSmall = new System.Drawing.Font("Arial", 7, FontStyle.Bold);
        System.Drawing.Font _printBarcode = new System.Drawing.Font("Arial", 9, FontStyle.Regular);

        System.Drawing.Font _printFontHeaderbrandtwo = new System.Drawing.Font("Arial", 11, FontStyle.Regular);

        /// <summary>
        /// Used both as every page margin and as the starting x and y of all drawing in
        /// printHandler.
        /// </summary>
        const int intMargin = 10;
        /// <summary>
        /// Width used for centring: a line is drawn at x = (200 - width) / 2, so text measured 80
        /// wide starts at 60.
        /// </summary>
        const int intDocumentSize = 200;

        /// <summary>
        /// Vertical steps added to y after a line, chosen by the font and spacing of that line.
        /// </summary>
        const int intOffset_Small = 18;
        const int intOffset_Smallultra = 13;
        const int intOffset_Medium = 25;
        const int intOffset_Mediumbrand = 27;
        const int intOffset_Large = 40;

        /// <summary>
        /// Passed to the barcode generator as the image height and also used to advance y past the
        /// barcode.
        /// </summary>
        const int intBarcodeHeight = 40;
        #endregion
        /// <summary>
        /// Each value selects one branch of printHandler.
        /// </summary>
        private enum ReportType
        {
            CancelPrint,
            ClaimPrint,
            ReportPrint,
            TicketPrint,
        }

        /// <summary>
        /// Fills the fields a cancel receipt needs and prints it at once; logo may be null or empty
        /// to skip the image.
        /// </summary>
        public void PrintCancel(string printBrandName, string terminalName, int ticketID, int gameID,
            DateTime drawtime, decimal playPoint, DateTime cancelTime, string logo)
        {
            _printBrandName = printBrandName;
            _terminalName = terminalName;
            _ticketID = ticketID;
            _gameID = gameID;
            _drawTime = drawtime;
            _playPoint = playPoint;
            _cancelTime = cancelTime;
            _logo = logo;

            //Specify the selected report
            _SelectedReport = ReportType.CancelPrint;
            // Print runs the PrintPage handler before returning, so the using block disposes the
            // document only after drawing is done.
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;

                //Attach the page handler
                pd.PrintPage += new PrintPageEventHandler(printHandler);

                //Start printing
                pd.Print();
            }
        }

        /// <summary>
        /// Same flow as PrintCancel, with claim point and claim time added for the claim receipt.
        /// </summary>
        public void PrintClaim(string printBrandName, string terminalName, int ticketID, int gameID,
            DateTime drawtime, decimal playPoint, decimal claimPoint, DateTime ClaimTime, string logo)
        {
            _printBrandName = printBrandName;
            _terminalName = terminalName;
            _ticketID = ticketID;
            _gameID = gameID;
            _drawTime = drawtime;
            _playPoint = playPoint;
            _claimPoint = claimPoint;
            _claimTime = ClaimTime;
            _logo = logo;

            //Specify the selected report
            _SelectedReport = ReportType.ClaimPrint;
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;

                //Attach the page handler
                pd.PrintPage += new PrintPageEventHandler(printHandler);

                //Start printing
                pd.Print();
            }
        }

        /// <summary>
        /// retailerName is stored in _terminalName and printed as "Retailer Name"; PrintOptrCommi
        /// defaults to true and decides whether the commission line appears.
        /// </summary>
        public void PrintSaleReport(string printBrandName, string retailerCode, string retailerName,
    DateTime reportDateFrom, DateTime reportDateTo, decimal totalSalePoint,
    decimal totalWinPoint, decimal totalClaimPoint, decimal totalCommiPoint,
    decimal totalBonusPoint,
    decimal totalNTP, DateTime reportTime, string logo, bool PrintOptrCommi = true,
    decimal RetailerBalance = 0)
        {
            _printBrandName = printBrandName;
            _retailerCode = retailerCode;
            _terminalName = retailerName;
            _reportDateFrom = reportDateFrom;
            _reportDateTo = reportDateTo;
            _totalSalePoint = totalSalePoint;
            _totalWinPoint = totalWinPoint;
            _claimPoint = totalClaimPoint;
            _totalCommiPoint = totalCommiPoint;
            _totalBonusPoint = totalBonusPoint;
            _totalNTP = totalNTP;
            _reportTime = reportTime;
            _logo = logo;

            //Specify the selected report
            _SelectedReport = ReportType.ReportPrint;
            // Read by printHandler to add or drop the "Commi Point" line.
            _PrintOptrCommi = PrintOptrCommi;
            _RetailerBalance = RetailerBalance;
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;

                //Attach the page handler
                pd.PrintPage += new PrintPageEventHandler(printHandler);

                //Start printing
                pd.Print();
            }
        }

        /// <summary>
        /// agent becomes the terminal line and totalPoint the "Total Point" line. Details must be
        /// non-null because the handler reads its Count. DoubleRow defaults to true, which gives
        /// the two-pair-per-row table.
        /// </summary>
        public void PrintTicket(string printBrandName, string agent, int gameID, string drawName, DateTime drawTime,
            DateTime TicketTime, decimal totalPoint, List<PrintItems> Details, string barcode, string logo, bool Duplicate
            ,bool DoubleRow = true)
        {
            _printBrandName = printBrandName;
            _terminalName = agent;
            _gameID = gameID;
            _drawName = drawName;
            _drawTime = drawTime;
            _ticketTime = TicketTime;
            _totalSalePoint = totalPoint;
            // Only the reference is kept, so changes the caller makes to the list before printing
            // finishes show up on the page.
            _details = Details;
            _barcode = barcode;
            _logo = logo;
            // When true, a "**Duplicate**" line is added at the bottom of the ticket.
            _DuplicatePrint = Duplicate;

            //Specify the selected report
            _SelectedReport = ReportType.TicketPrint;
            _DoubleRow = DoubleRow;
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;

                //Attach the page handler
                pd.PrintPage += new PrintPageEventHandler(printHandler);

                //Start printing
                pd.Print();
            }
        }

        /// <summary>
        /// Draws the whole page top-down: each line is drawn at the current yPosition, which then
        /// grows by one of the offset constants, so moving or removing a line shifts everything
        /// below it.
        /// </summary>
        private void printHandler(object sender, PrintPageEventArgs e)
        {
            int xPosition = intMargin;
            int yPosition = intMargin;

            // _logo is a file path; Image.FromFile throws if the file cannot be loaded, which
            // aborts the page.
            if(!string.IsNullOrEmpty(_logo))
            {
                using (var img = Image.FromFile(_logo))// Insert Company logo
                {
                    // The image is drawn at its own pixel size and centred on the 200-wide
                    // document, so a logo wider than 200 starts at a negative x.
                    e.Graphics.DrawImage(img, (intDocumentSize - img.Width) / 2, yPosition, img.Width, img.Height);
                }

                // Reserves a fixed 80 units (40 + 40) for the logo whatever its real height, so a
                // taller image overlaps the text below.
                yPosition += intOffset_Large + intOffset_Large;
            }
            // Measuring before drawing lets the text be centred: a string 90 wide is drawn at x =
            // (200 - 90) / 2 = 55.
            var measureItem = e.Graphics.MeasureString("For Amusement Only", _printFontReportDatas);
            e.Graphics.DrawString("For Amusement Only", _printFontReportDatas, System.Drawing.Brushes.Black, (intDocumentSize - measureItem.Width) / 2, yPosition);
            yPosition += intOffset_Smallultra;

            var measureItemBrand = e.Graphics.MeasureString(_printBrandName, _printFontHeaderbrand);
            e.Graphics.DrawString(_printBrandName, _printFontHeaderbrand, System.Drawing.Brushes.Black, (intDocumentSize - measureItemBrand.Width) / 2, yPosition);
            yPosition += intOffset_Mediumbrand;

            if (_SelectedReport == ReportType.CancelPrint)
            {
                var measureItemReport = e.Graphics.MeasureString("CANCEL RECEIPT", _printFontReportName);
                e.Graphics.DrawString("CANCEL RECEIPT", _printFontReportName, System.Drawing.Brushes.Black, (intDocumentSize - measureItemReport.Width) / 2, yPosition);
                yPosition += intOffset_Medium;

                e.Graphics.DrawString("Terminal Code : " + _terminalName, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Ticket ID : " + _ticketID, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;



                e.Graphics.DrawString("Game ID : " + _gameID, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                // hh with tt gives a 12-hour time; no culture is passed, so the AM/PM marker and
                // decimal formatting follow the current thread culture.
                e.Graphics.DrawString("Draw Time : " + _drawTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Play Point : " + _playPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                // The last line of this body does not advance yPosition, since nothing is drawn
                // after it.
                e.Graphics.DrawString("Cancel Time : " + _cancelTime.ToString("dd-MM-yy hh:mm:ss tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
            }
            else if (_SelectedReport == ReportType.ClaimPrint)
            {
                var measureItemReport = e.Graphics.MeasureString("CLAIM RECEIPT", _printFontReportName);
                e.Graphics.DrawString("CLAIM RECEIPT", _printFontReportName, System.Drawing.Brushes.Black, (intDocumentSize - measureItemReport.Width) / 2, yPosition);
                yPosition += intOffset_Medium;

                e.Graphics.DrawString("Terminal Code : " + _terminalName, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Ticket ID : " + _ticketID, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;



                e.Graphics.DrawString("Game ID : " + _gameID, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Draw Time : " + _drawTime.ToString("dd-MM-yy hh:mm tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Play Point : " + _playPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Claim Point : " + _claimPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Small;

                e.Graphics.DrawString("Claim Time : " + _claimTime.ToString("dd-MM-yy hh:mm:ss tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
            }
            else if (_SelectedReport == ReportType.ReportPrint)
            {
                var measureItemReport = e.Graphics.MeasureString("RETAILER SALE REPORT", _printFontReportName);
                e.Graphics.DrawString("RETAILER SALE REPORT", _printFontReportDatas, System.Drawing.Brushes.Black, (230 - measureItemReport.Width) / 2, yPosition);
                yPosition += intOffset_Smallultra;



                e.Graphics.DrawString("Retailer Name : " + _terminalName, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                // Dates use InvariantCulture, so the "/" separators stay literal whatever the
                // machine culture.
                e.Graphics.DrawString("From Date : " + _reportDateFrom.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString("To Date : " + _reportDateTo.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString("Sale Point : " + _totalSalePoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString("Win Point : " + _totalWinPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString("Claim Point : " + _claimPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                // When the flag is false the commission line is skipped and every line below moves
                // up 13 units.
                if (_PrintOptrCommi)
                {
                    e.Graphics.DrawString("Commi Point : " + _totalCommiPoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                    yPosition += intOffset_Smallultra;
                }

                e.Graphics.DrawString("NTP Point : " + _totalNTP, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                // With InvariantCulture the tt marker prints as AM or PM.
                e.Graphics.DrawString("Report As On : " + _reportTime.ToString("yyyy/MM/dd hh:mm:ss tt", CultureInfo.InvariantCulture), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
            }
            else if (_SelectedReport == ReportType.TicketPrint)
            {
                e.Graphics.DrawString( "GAME NAME :  " + _drawName , _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString( "Terminal :  " + _terminalName, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;



                e.Graphics.DrawString( "Game ID :  " + _gameID, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                // The "Ticket ID" shown here is the barcode string, so it prints as an empty value
                // when no barcode is given.
                e.Graphics.DrawString( "Ticket ID :  " + _barcode, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString( "Draw Time :  " + _drawTime.ToString("yyyy-MM-dd hh:mm:ss tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString( "Ticket Time :  " + _ticketTime.ToString("yyyy-MM-dd hh:mm:ss tt"), _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                e.Graphics.DrawString( "Total Point :  " + _totalSalePoint, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition, yPosition);
                yPosition += intOffset_Smallultra;

                // Column width of the ticket item table. In two-column mode, Item and point sit
                // at x = 10, 60, 110 and 160. In one-column mode they sit at 10 and 110.
                int columnWidth = 50;

                // Table headings must match the row layout chosen below by the same flag.
                if (_DoubleRow)
                {
                    e.Graphics.DrawString("Item", _printFontReportDatas, System.Drawing.Brushes.Black, xPosition
                        , yPosition);
                    e.Graphics.DrawString("point", _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth, yPosition);
                    e.Graphics.DrawString("Item", _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth * 2
                      , yPosition);
                    e.Graphics.DrawString("point", _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth * 3, yPosition);
                }
                else
                {
                    e.Graphics.DrawString("Item", _printFontReportDatas, System.Drawing.Brushes.Black, xPosition
                       , yPosition);
                    e.Graphics.DrawString("point", _printFontReportDatas, System.Drawing.Brushes.Black,
                        xPosition + columnWidth + columnWidth, yPosition);
                }
                yPosition += intOffset_Small;

                // With zero items both loops are skipped and the barcode follows straight after
                // the heading row.
                int itemCount = _details.Count;

                if (_DoubleRow)
                {
                    // Takes items in pairs, left then right, so 5 items fill 3 rows. The check
                    // against itemCount - 1 leaves the right half of the last row empty when the
                    // count is odd.
                    for (int j = 0; j < itemCount; j = j + 2)
                    {
                        // With 5 items, j takes 0, 2 and 4; at j = 4 the check 4 < 4 fails, so
                        // only the left pair is drawn on the third row.
                        e.Graphics.DrawString(_details[j].Item, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition
                            , yPosition);
                        e.Graphics.DrawString(_details[j].Point, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth, yPosition);
                        if (j < itemCount - 1)
                        {
                            e.Graphics.DrawString(_details[j + 1].Item, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth * 2
                             , yPosition);
                            e.Graphics.DrawString(_details[j + 1].Point, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition + columnWidth * 3, yPosition);

                        }

                        // Rows in two-column mode are 13 units apart, tighter than the 18 used in
                        // one-column mode.
                        yPosition = yPosition + intOffset_Smallultra;
                    }
                }
                else
                {
                    // One item per row, with its point at x = 110, lined up with the single
                    // "point" heading.
                    for (int j = 0; j < itemCount; j++)
                    {
                        e.Graphics.DrawString(_details[j].Item, _printFontReportDatas, System.Drawing.Brushes.Black, xPosition
                            , yPosition);
                        e.Graphics.DrawString(_details[j].Point, _printFontReportDatas, System.Drawing.Brushes.Black,
                            xPosition + columnWidth + columnWidth, yPosition);

                        yPosition = yPosition + intOffset_Small;
                    }
                }

                // Extra 13-unit gap between the table and the barcode or footer.
                yPosition = yPosition + intOffset_Smallultra;

                // An empty or null barcode skips both the image and its printed text.
                if (!string.IsNullOrEmpty(_barcode))
                {
                    // Uses the Zen.Barcode library's Code 128 generator.
                    var generator = BarcodeDrawFactory.GetSymbology(BarcodeSymbology.Code128);

                    // The generated image is at most intBarcodeHeight tall; its width depends on
                    // the length of the text.
                    var barcodeImage = generator.Draw(_barcode, intBarcodeHeight);
                    // The image is stretched to 1.2 times its width and centred: a 150-wide
                    // barcode is drawn 180 wide at x = (200 - 180) / 2 = 10.
                    e.Graphics.DrawImage(barcodeImage, (intDocumentSize - barcodeImage.Width * 1.2f) / 2,
                        yPosition, barcodeImage.Width * 1.2f, barcodeImage.Height);
                    // The generated image is a GDI+ resource, so it is released as soon as it has
                    // been drawn.
                    barcodeImage.Dispose();

                    // Moves past the 40-unit barcode plus an 18-unit gap before printing the
                    // readable text under it.
                    yPosition += intBarcodeHeight + intOffset_Small;
                    var measureItemBarcode = e.Graphics.MeasureString(_barcode, _printBarcode);
                    e.Graphics.DrawString(_barcode, _printBarcode, System.Drawing.Brushes.Black, (intDocumentSize - measureItemBarcode.Width) / 2, yPosition);
                    yPosition += intOffset_Smallultra;
                }

                // The footer is always printed on tickets, with or without a barcode.
                var measureItemFooter = e.Graphics.MeasureString("**Ticket not for sale**", _printFontReportDatas);
                e.Graphics.DrawString("**Ticket not for sale**", _printFontReportDatas, System.Drawing.Brushes.Black, (intDocumentSize - measureItemFooter.Width) / 2, yPosition);
                yPosition += intOffset_Smallultra;

                if (_DuplicatePrint)
                {
                    // Uses the smaller 7-point font so the duplicate mark stays below the footer
                    // and is easy to tell apart from it.
                    var measureItemDuplicate = e.Graphics.MeasureString("**Duplicate**", _printFontSmall);
                    e.Graphics.DrawString("**Duplicate**", _printFontSmall, System.Drawing.Brushes.Black, (intDocumentSize - measureItemDuplicate.Width) / 2, yPosition);
                }
            }

        }
    }

    /// <summary>
    /// One row of the ticket table; Item and Point are printed exactly as given, and Qnty is not
    /// read by the ticket layout.
    /// </summary>
    public class PrintItems
    {
        public string Item { get; set; }
        public string Point { get; set; }
        public String Qnty { get; set; }
    }
}
