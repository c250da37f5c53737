// Stand-in for the Zen.Barcode package, which NuGet does not serve here. It holds only the
// members that WinPrint calls, and hands the Code 128 encoding on to ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace Zen.Barcode
{
    public enum BarcodeSymbology
    {
        Code128,
    }

    public static class BarcodeDrawFactory
    {
        /// <summary>
        /// Returns the drawer for a symbology. Code 128 is the only one there is.
        /// </summary>
        public static BarcodeDraw GetSymbology(BarcodeSymbology symbology)
        {
            return new BarcodeDraw();
        }
    }

    public class BarcodeDraw
    {
        /// <summary>
        /// Draws the bars of text, one pixel a module with no margin, exactly maxBarHeight high.
        /// </summary>
        public Image Draw(string text, int maxBarHeight)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Height = maxBarHeight, Margin = 0, PureBarcode = true }
            };
            return writer.Write(text);
        }
    }
}
