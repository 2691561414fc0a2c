// Stand-in for the ThoughtWorks QR code encoder, which no registry serves:
// QRCoder makes the module matrix, drawn here in the colours and at the scale asked for.
using System;
using System.Collections;
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE
        {
            BYTE
        }

        public enum ERROR_CORRECTION
        {
            L,
            M,
            Q,
            H
        }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }

        /// <summary>Pixels a module.</summary>
        public int QRCodeScale { get; set; } = 4;

        /// <summary>0: the smallest version that holds the text.</summary>
        public int QRCodeVersion { get; set; }

        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;
        public Color QRCodeBackgroundColor { get; set; } = Color.White;
        public Color QRCodeForegroundColor { get; set; } = Color.Black;

        public Bitmap Encode(string content)
        {
            if (content == null)
                throw new ArgumentNullException("content");
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)Enum.Parse(typeof(QRCodeGenerator.ECCLevel), QRCodeErrorCorrect.ToString());
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, requestedVersion: QRCodeVersion == 0 ? -1 : QRCodeVersion))
            {
                int size = data.ModuleMatrix.Count;
                Bitmap bitmap = new Bitmap(size * QRCodeScale, size * QRCodeScale);
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Brush back = new SolidBrush(QRCodeBackgroundColor))
                using (Brush fore = new SolidBrush(QRCodeForegroundColor))
                {
                    g.FillRectangle(back, 0, 0, bitmap.Width, bitmap.Height);
                    for (int y = 0; y < size; y++)
                    {
                        BitArray line = data.ModuleMatrix[y];
                        for (int x = 0; x < size; x++)
                        {
                            if (line[x])
                                g.FillRectangle(fore, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
                        }
                    }
                }
                return bitmap;
            }
        }
    }
}
