// Stand-in for the Windows API Code Pack shell (the Windows shell's file thumbnails), written for this
// project: with no shell to ask, a video's thumbnail is a blank placeholder picture.
using System;
using System.Drawing;
using System.IO;

namespace Microsoft.WindowsAPICodePack.Shell
{
    public class ShellFile
    {
        private ShellFile()
        {
            Thumbnail = new ShellThumbnail();
        }

        public ShellThumbnail Thumbnail { get; }

        public static ShellFile FromFilePath(string path)
        {
            if (path == null) throw new ArgumentNullException(nameof(path));
            if (!File.Exists(path)) throw new FileNotFoundException("The file does not exist.", path);
            return new ShellFile();
        }
    }

    public class ShellThumbnail
    {
        internal ShellThumbnail()
        {
        }

        /// <summary>A blank 256×256 placeholder: no shell renders the file's preview here.</summary>
        public Bitmap LargeBitmap
        {
            get
            {
                var bitmap = new Bitmap(256, 256);
                using (var g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Black);
                return bitmap;
            }
        }
    }
}
