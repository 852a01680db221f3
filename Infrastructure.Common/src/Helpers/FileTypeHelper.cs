/*
 * Classifies a path as image or audio by its lowercased extension, using either a built-in set or
 * a caller-supplied one.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Infrastructure.Common.Helpers
{
    public static class FileTypeHelper
    {
        private static readonly HashSet<string> defaultImageExtensions = new HashSet<string> {".jpg" , ".jpeg", ".jpe", ".png", ".bmp", ".gif"};
        private static readonly HashSet<string> defaultAudioExtensions = new HashSet<string> {".aif", ".cda", ".mid", ".midi", ".mp3", ".mpa", ".ogg", ".wav", ".wma", ".wpl", ".m3u", ".flac", ".alac", ".aac", ".ac3", ".amr", ".m4a", ".m4p", ".raw"};

        /// <summary>
        /// The extension includes its dot and is lowercased, so "Photo.JPG" checks ".jpg" and
        /// matches. A custom set must therefore hold lowercase dotted entries. A path with no
        /// extension yields "" and returns false.
        /// </summary>
        public static bool IsImageFile(this string filePath, HashSet<string> allowedExtensions = null)
        {
            allowedExtensions = allowedExtensions ?? defaultImageExtensions;
            var ext = Path.GetExtension(filePath)?.ToLower();

            return ext != null && allowedExtensions.Contains(ext);
        }

        /// <summary>
        /// Works like IsImageFile against the audio set, but is a plain static method rather than a
        /// string extension.
        /// </summary>
        public static bool IsAudioFile(string filePath, HashSet<string> allowedExtensions = null)
        {
            allowedExtensions = allowedExtensions ?? defaultAudioExtensions;
            var ext = Path.GetExtension(filePath)?.ToLower();

            return ext != null && allowedExtensions.Contains(ext);
        }
    }
}
