/*
 * Keeps an in-memory list of KML map layers, loaded once from the archive service and then kept in
 * step with user adds and deletes. The first read of IsKmlFilesDataReadyTask, for example through
 * GetAllMapLayers, starts LoadMapLayers. LoadMapLayers prefers a copy in the local KmlFiles folder
 * and downloads a layer only when no copy exists. AddKmlFile lets the user pick a file, uploads
 * it, adds it to the list and publishes MapLayerAdded. DeleteKmlFile removes the layer in the
 * archive, then from the list, and publishes MapLayerDeleted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.UIControls.MapLayers;
using Prism.Events;
using Utilities = CommonServiceLocator;
using System.Composition;
using System.Linq;

namespace Infrastructure.Common.Providers
{
    /// <summary>
    /// This service is responsible for the creation and deletion of KML files on the map.
    /// </summary>
    [Shared]
    [Export(typeof(MapLayerProviderService))]
    public class MapLayerProviderService
    {
        private readonly IArchiveService _archiver;
        /// <summary>
        /// Lazy so the load starts at most once; every later read of the property returns the same
        /// task, whether it is still running or already finished.
        /// </summary>
        private readonly Lazy<Task> _lazyKmlFiles;
        private readonly IEventAggregator _eventService;
        private const string KmlFiles = "KmlFiles";

        public Task IsKmlFilesDataReadyTask => _lazyKmlFiles.Value;

        /// <summary>
        /// The same list instance is filled by the load, changed by adds and deletes, and handed to
        /// callers of GetAllMapLayers.
        /// </summary>
        private readonly List<KmlFile> _kmlFiles = new List<KmlFile>();

        [ImportingConstructor]
        public MapLayerProviderService(IArchiveService archiveService, IEventAggregator eventService)
        {
            _archiver = archiveService;
            _lazyKmlFiles = new Lazy<Task>(LoadMapLayers);
            _eventService = eventService;
        }

        /// <summary>
        /// Add a KML file to the repository, and then create it on our map.
        /// </summary>
        /// <returns></returns>
        public async Task AddKmlFile()
        {
            var filePath = ChooseFile();
            // An empty path means no file was chosen in the dialog, so nothing is uploaded.
            if(string.IsNullOrEmpty(filePath))
                return;

            // The archive service is resolved again here rather than taken from the injected
            // field, and a missing locator or service ends the call quietly.
            var archiver = ServiceLocator.Current?.GetInstance<IArchiveService>();
            if(archiver == null)
                return;

            var idKmlFile = await archiver.UploadMapLayer(filePath);
            // With no id from the upload, the layer is neither listed nor announced.
            if(string.IsNullOrEmpty(idKmlFile))
                return;

            // The XML is read from the user's local path after the upload succeeds, so a file that
            // fails to parse throws out of AddKmlFile after it has already been uploaded.
            var kmlFile = new KmlFile(idKmlFile, XDocument.Load(filePath));
            OnNewMapLayerAdded(kmlFile);
        }

        private void OnNewMapLayerAdded(KmlFile kmlFile)
        {
            // The list is updated before publishing, so a subscriber that calls GetAllMapLayers
            // already sees the new layer.
            _kmlFiles.Add(kmlFile);
            _eventService.GetEvent<MapLayerAdded>().Publish(kmlFile);
        }

        /// <summary>
        /// Delete KML file from repository, clear it from our map and publish a Map layer deletion event.
        /// </summary>
        /// <returns></returns>
        public async Task DeleteKmlFile(string id)
        {
            var result = await _archiver.DeleteMapLayer(id);
            // When the archive reports failure, the list and the map are left unchanged.
            if(!result)
                return;

            OnMapLayerDeleted(id);
        }

        private void OnMapLayerDeleted(string id)
        {
            var kmlFile = _kmlFiles.FirstOrDefault(file => file.Id == id);
            if(kmlFile != null)
            {
                _kmlFiles.Remove(kmlFile);
            }

            // Published even when the id was not in the local list, so subscribers still clear the
            // layer.
            _eventService.GetEvent<MapLayerDeleted>().Publish(id);
        }

        private async Task LoadMapLayers()
        {
            try
            {
                var start = DateTime.Now.TimeOfDay;

                var kmlFileNames = await _archiver.GetMapLayers();

                //if file exists on local machine, don't try to download it again
                foreach(var kmlFileName in kmlFileNames)
                {
                    // Each name from the archive is also used as the file name inside the local
                    // KmlFiles folder.
                    var filePath = Path.Combine(AccessControlHelper.GetLocalFolder(KmlFiles), kmlFileName);

                    if(File.Exists(filePath))
                    {
                        try
                        {
                            var fileContents = XDocument.Load(filePath);
                            _kmlFiles.Add(new KmlFile(kmlFileName, fileContents));
                            continue;
                        }
                        catch(Exception ex)
                        {
                            LoggerHelper.Error(
                                $"Failed to load KML file at path: {filePath}. Exception: {ex}",
                                "LoadMapLayers");
                            continue;
                        }
                    }

                    // A download is attempted only when there is no local copy, and a null result
                    // is skipped.
                    var kmlFile = await _archiver.DownloadMapLayer(kmlFileName);
                    if(kmlFile != null)
                    {
                        _kmlFiles.Add(kmlFile);
                    }
                }

                var end = DateTime.Now.TimeOfDay;
                // Subtracts the start time of day from the end time, so the logged value is the
                // elapsed milliseconds.
                end = end.Add(-start);
                LoggerHelper.Error("all MapLayers query duration--" + end.TotalMilliseconds, "LoadMapLayers");
            }
            catch(Exception e)
            {
                LoggerHelper.Error("MapLayers data init error", e, "LoadMapLayers");
            }
        }

        /// <summary>
        /// Get the file name of all KML files that have been added in the app.
        /// </summary>
        /// <returns></returns>
        public async Task<List<KmlFile>> GetAllMapLayers()
        {
            await IsKmlFilesDataReadyTask.ConfigureAwait(false);
            // Returns the live list rather than a copy, so later adds and deletes show through it.
            return _kmlFiles;
        }

        /// <summary>
        /// Shows a modal dialog and returns the chosen path, or an empty string when the dialog
        /// does not return OK.
        /// </summary>
        public static string ChooseFile()
        {
            var dispatcher = Utilities.ServiceLocator
                .Current.GetInstance<IDispatcherInformationService>();

            var initialDirectory = dispatcher?.StoredDetails.KmlImportInitialDirectory;
            var filePath = string.Empty;
            using(var openFileDialog = new OpenFileDialog())
            {
                // Falls back to the C drive root when no directory has been stored yet.
                openFileDialog.InitialDirectory = !string.IsNullOrEmpty(initialDirectory) ? initialDirectory : "C:\\";
                openFileDialog.Filter = "KML Files|*.kml";

                if(openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;
                }

                // Stores the folder of the chosen file so the next dialog opens there.
                if(dispatcher != null && !string.IsNullOrEmpty(openFileDialog.FileName))
                {
                    dispatcher.StoredDetails.KmlImportInitialDirectory = Path.GetDirectoryName(openFileDialog.FileName);
                }

                return filePath;
            }
        }
    }
}
