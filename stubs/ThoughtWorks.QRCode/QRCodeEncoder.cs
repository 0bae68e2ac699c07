// ThoughtWorks.QRCode 的替身：ThoughtWorks.QRCode 不在任何包注册源中，
// 这里只给出 unit.erwm 调用的成员，二维码编码交给 NuGet 包 QRCoder，图像用 System.Drawing 画出。
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    /// <summary>
    /// Draws text as a black-on-white QR bitmap through QRCoder; unlike ThoughtWorks.QRCode, which
    /// encodes data in the chosen mode, this stub ignores QRCodeEncodeMode.
    /// </summary>
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { ALPHA_NUMERIC, NUMERIC, BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        /// <summary>每个模块的像素数</summary>
        public int QRCodeScale { get; set; }
        /// <summary>0 为自动选择版本</summary>
        public int QRCodeVersion { get; set; }
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; }

        public Image Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, level, false, false, QRCodeGenerator.EciMode.Default, QRCodeVersion > 0 ? QRCodeVersion : -1))
            {
                int scale = QRCodeScale > 0 ? QRCodeScale : 4;
                int size = data.ModuleMatrix.Count;
                Bitmap image = new Bitmap(size * scale, size * scale);
                using (Graphics g = Graphics.FromImage(image))
                {
                    g.Clear(Color.White);
                    for (int y = 0; y < size; y++)
                        for (int x = 0; x < size; x++)
                            if (data.ModuleMatrix[y][x])
                                g.FillRectangle(Brushes.Black, x * scale, y * scale, scale, scale);
                }
                return image;
            }
        }
    }
}
