/*
 * Status flags for an IM image or file transfer, and the file info contract that carries one.
 * Every value is a power of two, and IsFile combines all the file bits, so (status & IsFile) != 0
 * tells a file apart from an image.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.Chat
{
    /// <summary>
    /// The uint base gives room for 32 bits, and the highest bit used here is 65536, bit 16.
    /// </summary>
    [Flags]
    public enum ImFileStatus : uint
    {
        NoImage = 1,
        LowQuality = 2,
        HighQuality = 4,
        IncomingImageDeleted = 8,
        IncomingDownloadingLowQuality = 16,
        IncomingDownloadingHighQuality = 32,
        SentUploadingHigh = 64,
        SentImageDeleted = 128,
        SentCompressingFile = 256,
        IncomingFileExists = 512,
        IncomingFileNotExists = 1024,
        IncomingFileDeleted = 2048,
        IncomingFileDownloading = 4096,
        SentFileExists = 8192,
        SentFileNotExists = 16384,
        /// <summary>
        /// This value jumps from 16384 to 65536, so bit 15 (32768) names no member.
        /// </summary>
        SentFileDeleted = 65536,
        /// <summary>
        /// IsFile adds up to 97792. HasFlag(IsFile) needs all seven bits set, so use a mask test to
        /// ask whether any file bit is set.
        /// </summary>
        IsFile = IncomingFileExists | IncomingFileNotExists | IncomingFileDeleted | IncomingFileDownloading | SentFileExists |
                 SentFileNotExists | SentFileDeleted,
        // names the chat module uses for the members above (its thumbnail is LowQuality, its low quality HighQuality)
        ImageThumbnailError = NoImage,
        ThumbnailReady = LowQuality,
        LowQualityReady = HighQuality,
        StartLoadingThumbnail = IncomingDownloadingLowQuality,
        LoadLowQuality = IncomingDownloadingHighQuality,
        StartLowQualityDownload = IncomingDownloadingHighQuality,
        InitUpload = SentUploadingHigh,
        ImageInitThumbnailUpload = SentCompressingFile,
        FileReady = IncomingFileExists,
        FileDownloadError = IncomingFileNotExists,
        /// <summary>
        /// FileDownloadError, StartFileDownload and StopFileDownload all equal
        /// IncomingFileNotExists, so a stored status cannot tell them apart.
        /// </summary>
        StartFileDownload = IncomingFileNotExists,
        StopFileDownload = IncomingFileNotExists,
        LoadFileThumbnail = IncomingFileDownloading,
        InitFileUpload = SentFileExists,
    }
    /// <summary>
    /// A file's info. Only Status and ArchiverKey can be set; FileName, LocalPath and
    /// TakeHighQuality are read-only.
    /// </summary>
    public interface IImFileInfo : INotifyPropertyChanged
    {
        string FileName { get; }
        string ArchiverKey { get; set; }
        ImFileStatus Status { get; set; }
        bool TakeHighQuality { get; }
        string LocalPath { get; }
    }
}
