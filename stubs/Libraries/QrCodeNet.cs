// Stand-in for the Gma.QrCodeNet.Encoding library, which no package registry here serves. It holds
// only the members that WindowsPack's PrintHelper calls, and hands the QR encoding to ZXing.Net.
using System.Drawing;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding
{
    public enum ErrorCorrectionLevel
    {
        L,
        M,
        Q,
        H
    }

    public class BitMatrix
    {
        private readonly ByteMatrix matrix;

        public BitMatrix(ByteMatrix matrix)
        {
            this.matrix = matrix;
        }

        public int Width { get { return matrix.Width; } }

        public bool this[int x, int y] { get { return matrix[x, y] == 1; } }
    }

    public class QrCode
    {
        public BitMatrix Matrix { get; set; }
    }

    public class QrEncoder
    {
        private readonly ErrorCorrectionLevel level;

        public QrEncoder(ErrorCorrectionLevel level)
        {
            this.level = level;
        }

        public QrCode Encode(string text)
        {
            var ecLevel = new[] { ZXing.QrCode.Internal.ErrorCorrectionLevel.L, ZXing.QrCode.Internal.ErrorCorrectionLevel.M,
                ZXing.QrCode.Internal.ErrorCorrectionLevel.Q, ZXing.QrCode.Internal.ErrorCorrectionLevel.H }[(int)level];
            var code = Encoder.encode(text, ecLevel);
            return new QrCode { Matrix = new BitMatrix(code.Matrix) };
        }
    }
}

namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    public enum QuietZoneModules
    {
        Zero = 0,
        Two = 2,
        Four = 4
    }

    public class DrawingSize
    {
        public int CodeWidth { get; set; }
        public int ModuleSize { get; set; }
    }

    public class FixedModuleSize
    {
        public FixedModuleSize(int moduleSize, QuietZoneModules quietZone)
        {
            ModuleSize = moduleSize;
            QuietZone = (int)quietZone;
        }

        public int ModuleSize { get; private set; }
        public int QuietZone { get; private set; }

        public DrawingSize GetSize(int matrixWidth)
        {
            return new DrawingSize { CodeWidth = (matrixWidth + QuietZone * 2) * ModuleSize, ModuleSize = ModuleSize };
        }
    }

    public class GraphicsRenderer
    {
        private readonly Brush darkBrush;
        private readonly Brush lightBrush;

        public GraphicsRenderer(FixedModuleSize sizeCalculator, Brush darkBrush, Brush lightBrush)
        {
            SizeCalculator = sizeCalculator;
            this.darkBrush = darkBrush;
            this.lightBrush = lightBrush;
        }

        public FixedModuleSize SizeCalculator { get; private set; }

        public void Draw(Graphics g, BitMatrix matrix)
        {
            var size = SizeCalculator.GetSize(matrix.Width);
            var module = size.ModuleSize;
            var offset = SizeCalculator.QuietZone * module;
            g.FillRectangle(lightBrush, 0, 0, size.CodeWidth, size.CodeWidth);
            for (int y = 0; y < matrix.Width; y++)
            {
                for (int x = 0; x < matrix.Width; x++)
                {
                    if (matrix[x, y])
                    {
                        g.FillRectangle(darkBrush, offset + x * module, offset + y * module, module, module);
                    }
                }
            }
        }
    }
}
