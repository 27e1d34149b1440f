// Stand-in for the BarcodeLib library, which no package registry here serves. It holds only the
// members that WindowsPack's PrintHelper calls, and hands the Code 128 encoding to ZXing.Net.
using System.Drawing;
using ZXing;
using ZXing.Common;

namespace BarcodeLib
{
    public enum TYPE
    {
        CODE128
    }

    public class Barcode
    {
        /// <summary>
        /// An image of a Code 128 barcode of the text, with the text under it when includeLabel.
        /// </summary>
        public static Image DoEncode(TYPE type, string text, bool includeLabel)
        {
            return DoEncode(type, text, includeLabel, 300, 150);
        }

        public static Image DoEncode(TYPE type, string text, bool includeLabel, int width, int height)
        {
            var writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = width, Height = height, Margin = 0, PureBarcode = !includeLabel }
            };
            return writer.Write(text);
        }
    }
}
