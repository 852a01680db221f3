/*
 * Opens one shared LiteDB file, storage.db, in the product's app-data folder when the class is
 * first used. It also tracks a schema version kept as a single record in the "Version" collection,
 * and SetVersion keeps that record and CurrentVersion in step.
 */
using System;
using System.IO;
using System.Linq;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using LiteDB;

namespace Infrastructure.Persistence
{
    /// <summary>
    /// Represents persistence storage service contract.
    /// </summary>
    public abstract class StorageServiceBase
    {
        public const int LatestVersion = 21;

        /// <summary>
        /// Set to 1 when the Version collection holds no record.
        /// </summary>
        public static int CurrentVersion { get; set; }

        public static readonly LiteDatabase Storage;

        static StorageServiceBase()
        {
            try
            {
                var folder = AccessControlHelper.GetProductAppDataFolder();

                var storageFilePath = Path.Combine(folder, "storage.db");

                LoggerHelper.Info($"StorageService.Ctor ->  file path:{storageFilePath}");


                // Upgrade=true lets LiteDB open a file in an older LiteDB format by converting it.
                Storage = new LiteDatabase("Filename=" + storageFilePath + ";Upgrade=true");

                // SingleOrDefault throws if more than one version record exists.
                CurrentVersion = Storage.GetCollection<DbVersion>("Version").FindAll().SingleOrDefault()?.Version ?? 1;
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerHelper.Error(ex.Message + ex.InnerException?.Message + ex.InnerException?.InnerException?.Message, ex);
                // The dialog is not awaited, so the rethrow follows at once and later uses of the
                // class raise TypeInitializationException.
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize<string>("ProfileStorFailMsg_Msg", "", "") + ex.Message, LocalizeMarkupExtension.Localize<string>("ProfileStorFailMsg_Title", "", ""));
                throw;
            }

            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message + ex.InnerException?.Message + ex.InnerException?.InnerException?.Message, ex);
                throw;
            }
        }

        public static void SetVersion(int version)
        {
            var versionCollection = Storage.GetCollection<DbVersion>("Version");

            // Reusing the found record keeps its id, so Upsert replaces it rather than adding a
            // second record.
            var dbVersion = versionCollection.FindAll().SingleOrDefault() ?? new DbVersion();
            dbVersion.Version = version;
            versionCollection.Upsert(dbVersion);
            CurrentVersion = version;
        }
    }
}
