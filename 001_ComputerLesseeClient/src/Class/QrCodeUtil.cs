/*
 * Renders text as a QR code bitmap using QRCoder.
 */
using QRCoder;
using System.Drawing;
using System.IO;

namespace ComputerLesseeClient.Class
{
    public static class QrCodeUtil
    {
        /// <summary>
        /// 生成二维码图片
        /// </summary>
        public static Image Encode(string content)
        {
            using (QRCodeGenerator generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.Q))
            {
                // GetGraphic(8) draws 8 pixels per module, and ECC level Q keeps the code readable
                // with roughly a quarter of it damaged.
                byte[] bytes = new BitmapByteQRCode(data).GetGraphic(8);
                // The MemoryStream is left open because a Bitmap needs its source stream for its
                // whole lifetime.
                return new Bitmap(new MemoryStream(bytes));
            }
        }
    }
}
