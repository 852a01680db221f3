/*
 * Re-encodes an image as JPEG at shrinking scales until the bytes fit the limit, then writes them
 * to the target path, all on a thread pool thread.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;

namespace Infrastructure.Common.Helpers
{
    /// <summary>
    /// Writes a JPEG copy of an image, scaled down until the file fits the byte limit.
    /// </summary>
    public class ImageResizer
    {
        private readonly long _maxByteSize;
        private readonly string _sourcePath;
        private readonly string _targetPath;

        public ImageResizer(long maxByteSize, string sourcePath, string targetPath)
        {
            _maxByteSize = maxByteSize;
            _sourcePath = sourcePath;
            _targetPath = targetPath;
        }

        /// <summary>
        /// Scales the source into the target; deleteSource removes the source afterwards.
        /// </summary>
        public Task ScaleImageAsync(bool deleteSource) => Task.Run(() =>
        {
            using (var source = Image.FromFile(_sourcePath))
            {
                var scale = 1.0;
                byte[] bytes;
                // Each pass encodes at the current scale, then shrinks it by a fifth: 1, 0.8, 0.64
                // and so on. Scale 0.8^21 ≈ 0.009 ends the loop, so at most 21 encodings, the last
                // at about 1.2% of the size, and that result is written even if still over the
                // limit; a source that already fits is still re-encoded once at full size.
                do
                {
                    bytes = Encode(source, scale);
                    scale *= 0.8;
                }
                while (bytes.Length > _maxByteSize && scale > 0.01);

                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_targetPath)));
                File.WriteAllBytes(_targetPath, bytes);
            }

            // Deletion comes after the using has disposed the Image, since Image.FromFile keeps
            // the file open until then.
            if (deleteSource)
                File.Delete(_sourcePath);
        });

        private static byte[] Encode(Image source, double scale)
        {
            // Sizes are truncated but at least 1 pixel: 4000×3000 at 0.64 gives 2560×1920.
            var width = Math.Max(1, (int)(source.Width * scale));
            var height = Math.Max(1, (int)(source.Height * scale));
            using (var bitmap = new Bitmap(width, height))
            using (var stream = new MemoryStream())
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(source, 0, 0, width, height);
                }
                bitmap.Save(stream, ImageFormat.Jpeg);
                return stream.ToArray();
            }
        }
    }
}
