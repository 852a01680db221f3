using System.Threading.Tasks;
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.Recordings;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Archiver;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.UIControls.MapLayers;
using System;

namespace Infrastructure.Common.Interfaces.Services
{
    /// <summary>
    /// Access to the archive server for SOS, IM, GPS history, map layers and chat images.
    /// </summary>
    public interface IArchiveService
    {
        /// <summary>
        /// Queries history between startDate and endDate.
        /// </summary>
        Task<List<ISosRecord>> GetSosHistoryAsync(DateTime startDate, DateTime endDate);

        Task<List<ISosRecord>> GetOpenSos();

        Task<List<IIMArchiveRecord>> GetIMHistoryAsync(DateTime startDate, DateTime endDate);

        /// <summary>
        /// userId identifies the contact whose positions are returned.
        /// </summary>
        Task<List<GpsPosition>> GetGpsHistoryAsync(ulong userId, DateTime startTime, DateTime endTime);

         /// <summary>
         /// Returns nothing, so any GPS data must arrive through some other channel.
         /// </summary>
         void GetImmediateGpsData(IContact user);

        Task SetClientInfo(IContactArchivableInfo info);

        string BaseAddress { get; }

        bool IsLoggedIn { get; }

        string Error { get; }

        string Version { get; }

        IMyArchivedInfo MyArchivedInfo { get; }

        /// <summary>
        /// Get the list of all KMZ map layers stored in the archive-server.
        /// </summary>
        /// <returns>The KMZ map layers</returns>
        Task<List<string>> GetMapLayers();

        /// <summary>
        /// Upload the KMZ layer file to the archive server
        /// </summary>
        Task<string> UploadMapLayer(string filePath);

        /// <summary>
        /// Download KMZ file layer from the archive server
        /// </summary>
        Task<KmlFile> DownloadMapLayer(string id);

        /// <summary>
        /// Delete the KMZ file layer from the archive server
        /// </summary>
        Task<bool> DeleteMapLayer(string id);

        /// <summary>
        /// Download IM image file.
        /// </summary>
        Task<bool> DownloadImImageFile(IImFileInfo imageInfo);

        /// <summary>
        /// Upload IM image file.
        /// </summary>
        Task<string> UploadImImageFile(IImFileInfo imageInfo, ulong receiverId);
    }
}
