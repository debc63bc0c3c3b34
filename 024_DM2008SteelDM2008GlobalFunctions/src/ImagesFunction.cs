/*
 * Adds pictures to a ROHTML document element by first writing them as PNG files in the temp folder
 * and then passing the file path to AddPicture.
 */
using System.Drawing;
using System.IO;
using ROHTMLLib;

namespace DM2008Steel.DM2008GlobalFunctions
{
    public static class ImagesFunction
    {
        public static void AddImage(IXHTMLElement element, Image image, string imageName)
        {
            // The image is redrawn onto a white-filled bitmap of the same size, so transparent
            // areas come out white in the saved PNG.
            Bitmap newImage = new Bitmap(image.Width, image.Height);
            Graphics g = Graphics.FromImage(newImage);
            g.FillRectangle(Brushes.White, new Rectangle(new System.Drawing.Point(0, 0), newImage.Size));
            g.DrawImage(image, new System.Drawing.Point(0, 0));

            // The file name comes only from imageName, so two calls with the same name write to
            // the same temp file.
            string imagePath = Path.Combine(Path.GetTempPath(), imageName) + ".png";
            newImage.Save(imagePath, System.Drawing.Imaging.ImageFormat.Png);
            element.AddPicture(imagePath);
        }

        public static void AddImageVerified(IXHTMLElement element, bool verified)
        {
            var image = verified ? Resources.Other.Images.Verified : Resources.Other.Images.NotVerified;

            // Each state always uses the same fixed file name, so the temp file is overwritten on
            // every call with the same flag.
            var fileName = verified ? "Verified" : "NotVerified";
            string imagePath = Path.Combine(Path.GetTempPath(), fileName) + ".png";
            image.Save(imagePath, System.Drawing.Imaging.ImageFormat.Png);
            element.AddPicture(imagePath);
        }
    }
}
