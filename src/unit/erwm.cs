/*
 * Writes a QR code JPEG for a record id. The code encodes the configured Erwmurl with ?rid= and
 * the id appended, and is saved as <id>.jpg under the configured Erwmpath; an existing file is
 * never overwritten.
 */
using ThoughtWorks.QRCode.Codec;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
namespace DRAVIDEX.unit
{
  public  class erwm
    {
      public static void CreateCode_Simple(string nr)
      {
          string url = Get_erwmurl() + "?rid=" + nr;
            QRCodeEncoder qrCodeEncoder = new QRCodeEncoder();
            qrCodeEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            // Scale equals the id length, e.g. a 6-character id gives 6 pixels per module, so
            // longer ids produce larger images.
            qrCodeEncoder.QRCodeScale = nr.Length;
            qrCodeEncoder.QRCodeVersion = 0;
            qrCodeEncoder.QRCodeErrorCorrect =
               QRCodeEncoder.ERROR_CORRECTION.M;
            Image image = qrCodeEncoder.Encode(url);
            string cname=nr+".jpg";
            // Erwmpath is joined by plain concatenation, so it must end with a path separator.
            string fileName =  Get_erwmpath() + cname;
            if (!System.IO.File.Exists(fileName))
            {
                System.IO.FileStream _fs = new System.IO.FileStream(fileName,
                System.IO.FileMode.OpenOrCreate,
                System.IO.FileAccess.Write);
                image.Save(_fs, System.Drawing.Imaging.ImageFormat.Jpeg);
                _fs.Close();
            }
            image.Dispose();
      }
      private static string Get_erwmpath()
      {
          return System.Configuration.ConfigurationSettings.AppSettings["Erwmpath"];
      }
      private static string Get_erwmurl()
      {
          return System.Configuration.ConfigurationSettings.AppSettings["Erwmurl"];
      }
    }
}
