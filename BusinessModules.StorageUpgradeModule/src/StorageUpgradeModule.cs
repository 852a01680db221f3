/*
 * Brings a LiteDB store from its saved schema version up to the latest one, one numbered step at a
 * time. Execute compares StorageServiceBase.CurrentVersion with LatestVersion and calls the step
 * for the current number. Each step rewrites raw BsonDocuments in one or more collections of
 * StorageServiceBase.Storage and then calls SetVersion with the next number. Most steps add
 * missing fields with default values to every user profile document; the others reshape fence and
 * site data, or turn the old user instance records into typed profiles. The BsonEx helpers read
 * values out of raw documents, returning default(T) for absent keys and converting stored types.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Authentication;
using Infrastructure.Common.Storage;
using Infrastructure.Persistence;
using LiteDB;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.StorageUpgradeModule
{
    /// <summary>
    /// All breaking changes to the storage, including collection/column changes, must implement an upgrade function ON THIS CLASS.
    /// 
    /// The function must CHANGE THE DATABASE, AND INCREMENT THE VERSION BY 1.
    /// 
    /// It's absolutely crucial that these functions won't contain references to any structures from the common, but only the database.
    /// The reason is that the common will change and get certain fields removed, and the upgrade could rely on certain fields that don't
    /// exist anymore.
    /// </summary>
    public static class StorageUpgrade
    {

        /// <summary>
        /// Runs every pending step in ascending order. Because the checks are separate ifs and not
        /// else-ifs, when a step's SetVersion raises CurrentVersion, the next check matches in the
        /// same call. For example, a store at 18 runs UpgradeV18, UpgradeV19 and UpgradeV20 and
        /// ends at 21. A version that no check names runs no step.
        /// </summary>
        public static void Execute()
        {
            // Stops at once when the store is already at or past LatestVersion, so a current store
            // is never rewritten.
            if (StorageServiceBase.CurrentVersion >= StorageServiceBase.LatestVersion) return;
            if (StorageServiceBase.CurrentVersion == 1) UpgradeV1();
            if (StorageServiceBase.CurrentVersion == 2) UpgradeV2();
            if (StorageServiceBase.CurrentVersion == 3) UpgradeV3();
            if (StorageServiceBase.CurrentVersion == 4) UpgradeV4();
            if (StorageServiceBase.CurrentVersion == 5) UpgradeV5();
            if (StorageServiceBase.CurrentVersion == 6) UpgradeV6();
            if (StorageServiceBase.CurrentVersion == 7) UpgradeV7();
            if (StorageServiceBase.CurrentVersion == 8) UpgradeV8();
            if (StorageServiceBase.CurrentVersion == 9) UpgradeV9();
            if (StorageServiceBase.CurrentVersion == 10) UpgradeV10();
            if (StorageServiceBase.CurrentVersion == 11) UpgradeV11();
            if (StorageServiceBase.CurrentVersion == 12) UpgradeV12();
            if (StorageServiceBase.CurrentVersion == 13) UpgradeV13();
            if (StorageServiceBase.CurrentVersion == 14) UpgradeV14();
            if (StorageServiceBase.CurrentVersion == 15) UpgradeV15();
            if (StorageServiceBase.CurrentVersion == 16) UpgradeV16();
            // Step 17 changes no profile; the IM databases get their own step 18 when they open.
            if (StorageServiceBase.CurrentVersion == 17) UpgradeV17();
            // New steps go at the end of this chain, and their check must come after the step that
            // produces their number.
            if (StorageServiceBase.CurrentVersion == 18) UpgradeV18();
            if (StorageServiceBase.CurrentVersion == 19) UpgradeV19();
            if (StorageServiceBase.CurrentVersion == 20) UpgradeV20();
        }

        /// <summary>
        /// Adds CanWfm = false to each profile that lacks it. A value already stored is kept, so
        /// running the step again changes no values.
        /// </summary>
        private static void UpgradeV20()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            // ToList reads every document into memory first, so the loop walks a fixed list while
            // Update writes documents back to the same collection.
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("CanWfm"))
                    doc.Add("CanWfm", false);

                // Update runs for every document, including ones that already had the field.
                collection.Update(doc);
            }

            // The version is raised only after the loop has finished, so an exception partway
            // through leaves the store at 20, and the step runs again on the next Execute.
            StorageServiceBase.SetVersion(21);
        }

        /// <summary>
        /// Adds ShortDatePattern with the number 0 to profiles that lack it. Existing values are
        /// left as they are.
        /// </summary>
        private static void UpgradeV19()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("ShortDatePattern"))
                    doc.Add("ShortDatePattern", 0);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(20);
        }

        /// <summary>
        /// Adds AllowGroupsBroadcastIfHasRole = false where it is absent, then raises the version
        /// to 19.
        /// </summary>
        private static void UpgradeV18()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("AllowGroupsBroadcastIfHasRole"))
                    doc.Add("AllowGroupsBroadcastIfHasRole", false);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(19);
        }

        /// <summary>
        /// Only moves the version from 18 to 19's predecessor step; it touches no document.
        /// </summary>
        private static void UpgradeV17()
        {
            StorageServiceBase.SetVersion(18);
        }

        /// <summary>
        /// Adds AllowOrganizationBroadcastIfHasRole = false to profiles without it.
        /// </summary>
        private static void UpgradeV16()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("AllowOrganizationBroadcastIfHasRole"))
                    doc.Add("AllowOrganizationBroadcastIfHasRole", false);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(17);
        }

        /// <summary>
        /// Adds TrackingIconWidth with the number 240 to profiles without it. A profile that
        /// already stores a width keeps it.
        /// </summary>
        private static void UpgradeV15()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("TrackingIconWidth"))
                    doc.Add("TrackingIconWidth", 240);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(16);
        }

        /// <summary>
        /// Renames the group type "Broadcast" to "Conference" in every fence's GroupsIDs array.
        /// Fences that passed through UpgradeV3 had this array emptied, so only groups added after
        /// that step can match.
        /// </summary>
        private static void UpgradeV14()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("FenceData");
            foreach (var doc in collection.FindAll().ToList())
            {
                // The as cast gives null when GroupsIDs is not an array, and such a fence is
                // skipped unchanged.
                var groups = doc.AsDocument["GroupsIDs"] as BsonArray;
                if (groups != null)
                {
                    foreach (var group in groups)
                    {
                        // The BsonValue is compared with the string literal through LiteDB's
                        // equality. The edit on the next line changes the group object inside doc
                        // itself, so the Update that follows writes it.
                        if(group.AsDocument["Type"] == "Broadcast")
                        {
                            group.AsDocument["Type"] = "Conference";
                            // The whole fence is written once for each renamed group. A fence with
                            // two Broadcast groups is therefore updated twice, and the second
                            // write holds both changes.
                            collection.Update(doc);
                        }
                    }
                }

            }

            StorageServiceBase.SetVersion(15);
        }

        /// <summary>
        /// Adds four SOS and ambient-listening fields when they are missing: NewSosCountdownTime
        /// starts at 5, and the three flags start at false. A single Update at the end writes all
        /// of them.
        /// </summary>
        private static void UpgradeV13()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("NewSosCountdownTime"))
                    doc.Add("NewSosCountdownTime", 5);

                if (!doc.ContainsKey("AllowAmbientListeningIfHasRole"))
                    doc.Add("AllowAmbientListeningIfHasRole", false);

                if (!doc.ContainsKey("AllowSendNewSos"))
                    doc.Add("AllowSendNewSos", false);

                if (!doc.ContainsKey("UseCountdownForNewSos"))
                    doc.Add("UseCountdownForNewSos", false);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(14);
        }

        /// <summary>
        /// Adds two talker flags, each false. Here Update runs only when a field was actually
        /// added, so a profile missing both is written twice, and one that has both is not written.
        /// </summary>
        private static void UpgradeV12()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("AllowTalkerRejectionRegardlessPriority"))
                {
                    doc.Add("AllowTalkerRejectionRegardlessPriority", false);
                    collection.Update(doc);
                }
                if (!doc.ContainsKey("ShowSelectedTalkerName"))
                {
                    doc.Add("ShowSelectedTalkerName", false);
                    collection.Update(doc);
                }
            }

            StorageServiceBase.SetVersion(13);
        }

        /// <summary>
        /// Gives each profile without OutputDeviceVolumeDictionary an empty dictionary of device
        /// volumes.
        /// </summary>
        private static void UpgradeV11()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("OutputDeviceVolumeDictionary"))
                {
                    // A fresh BsonMapper turns the empty concurrent dictionary into an empty
                    // sub-document. That keeps the stored shape the same as a mapped dictionary
                    // would have.
                    var emptyVolumeDictionary = new BsonMapper().ToDocument(new ConcurrentDictionary<string, double>());
                    doc.Add("OutputDeviceVolumeDictionary", emptyVolumeDictionary);
                    collection.Update(doc);
                }
            }

            StorageServiceBase.SetVersion(12);
        }

        /// <summary>
        /// Replaces the single old PTTPressedPath field with four sound path fields: pressed and
        /// released, for own and incoming PTT.
        /// </summary>
        private static void UpgradeV10()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                const string nPttPressedSoundPath = "pack://application:,,,/SoundResources/PTTInBeginShort.wav";
                const string nPttRelesedSoundPath = "pack://application:,,,/SoundResources/PTTEndShort.wav";
                const string nPttInPressedSoundPath = "pack://application:,,,/SoundResources/PTTInBeginShort.wav";
                const string nPttinRelesedSoundPath = "pack://application:,,,/SoundResources/PTTInEndShort.wav";

                string pttPressedSoundPath = nPttPressedSoundPath;
                // The PTTPressedPath value that UpgradeV7 stored is carried over and the old key
                // is removed. For example, {PTTPressedPath: X} becomes {PttPressedSoundPath: X}
                // plus the three defaults. If PttPressedSoundPath already exists, X is dropped and
                // the existing value stays.
                if (doc.ContainsKey("PTTPressedPath"))
                {
                    pttPressedSoundPath = doc.GetValue<string>("PTTPressedPath");
                    doc.Remove("PTTPressedPath");
                }

                // When no old path was present, the pressed path falls back to the default
                // constant above.
                if (!doc.ContainsKey("PttPressedSoundPath"))
                    doc.Add("PttPressedSoundPath", pttPressedSoundPath);

                if (!doc.ContainsKey("PttRelesedSoundPath"))
                    doc.Add("PttRelesedSoundPath", nPttRelesedSoundPath);

                if (!doc.ContainsKey("PttInPressedSoundPath"))
                    doc.Add("PttInPressedSoundPath", nPttInPressedSoundPath);

                if (!doc.ContainsKey("PttInRelesedSoundPath"))
                    doc.Add("PttInRelesedSoundPath", nPttinRelesedSoundPath);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(11);
        }

        /// <summary>
        /// Moves the site settings to the version 10 layout in two places: the standalone Site
        /// collection and the Site sub-document embedded in each user profile.
        /// </summary>
        private static void UpgradeV9()
        {
            var siteCollection = StorageServiceBase.Storage.GetCollection<BsonDocument>("Site");            
            foreach (var siteDocument in siteCollection.FindAll().ToList())
            {
                // The helper edits the document's underlying dictionary in place. That is why the
                // Update right after it writes the changed fields without any further copying.
                UpgradeSiteFromV9ToV10((Dictionary<string, BsonValue>)siteDocument.RawValue);
                siteCollection.Update(siteDocument);
            }

            var userProfileStoredCollection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var userProfileDocument in userProfileStoredCollection.FindAll().ToList())
            {
                if (userProfileDocument.ContainsKey("Site"))
                {
                    // When the stored Site's raw value is already a Dictionary<string, BsonValue>,
                    // As returns that same object. The edits then land inside userProfileDocument
                    // before it is updated. Profiles without a Site key are neither changed nor
                    // written.
                    UpgradeSiteFromV9ToV10(userProfileDocument.GetValue<Dictionary<string, BsonValue>>("Site"));
                    userProfileStoredCollection.Update(userProfileDocument);
                }
            }

            StorageServiceBase.SetVersion(10);
        }

        /// <summary>
        /// Folds GpsServer into ArchiveServer and removes SosServer and EventService from a site
        /// dictionary, changing it in place.
        /// </summary>
        private static void UpgradeSiteFromV9ToV10(Dictionary<string, BsonValue> siteV9)
        {
            string gps = string.Empty;
            // If GpsServer is absent, gps stays empty, and an absent ArchiveServer is then added
            // as an empty string.
            if (siteV9.ContainsKey("GpsServer"))
            {
                gps = siteV9.GetValue<string>("GpsServer");
                siteV9.Remove("GpsServer");
            }

            // An existing non-empty ArchiveServer wins. For example, {GpsServer: "a",
            // ArchiveServer: ""} becomes {ArchiveServer: "a"}, while {GpsServer: "a",
            // ArchiveServer: "b"} keeps "b" and drops "a".
            if (!siteV9.ContainsKey("ArchiveServer"))
                siteV9.Add("ArchiveServer", gps);
            else if (string.IsNullOrEmpty(siteV9.GetValue<string>("ArchiveServer")))
                siteV9["ArchiveServer"] = gps;

            // Each key is removed only when it is present, so a site that is already at version 10
            // passes through unchanged.
            if (siteV9.ContainsKey("SosServer"))
                siteV9.Remove("SosServer");
            if (siteV9.ContainsKey("EventService"))
                siteV9.Remove("EventService");
        }

        /// <summary>
        /// Adds the mute-all flag (true), the contact list filter name, and two volumes by other of
        /// 0.5 to profiles missing them.
        /// </summary>
        private static void UpgradeV8()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("ShowMuteAll"))
                    doc.Add("ShowMuteAll", true);
                if (!doc.ContainsKey("ContactListSelectedFilter"))
                    doc.Add("ContactListSelectedFilter", "AllFilterRadioButton");
                if (!doc.ContainsKey("PttPressVolumeByOther"))
                    doc.Add("PttPressVolumeByOther", 0.5);
                if (!doc.ContainsKey("PttReleaseVolumeByOther"))
                    doc.Add("PttReleaseVolumeByOther", 0.5);

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(9);
        }

        /// <summary>
        /// Adds press and release volumes of 0.5, the certificate-check flag (false) and the old
        /// single PTT sound path.
        /// </summary>
        private static void UpgradeV7()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("PttPressVolume"))
                    doc.Add("PttPressVolume", 0.5);
                // This PTTPressedPath key is only an intermediate field. UpgradeV10 later reads
                // its value into PttPressedSoundPath and removes it.
                if (!doc.ContainsKey("PTTPressedPath"))
                    doc.Add("PTTPressedPath", @"pack://application:,,,/SoundResources/PTTBeginShort.wav");
                if (!doc.ContainsKey("PttReleaseVolume"))
                    doc.Add("PttReleaseVolume", 0.5);
                if (!doc.ContainsKey("IsCheckCertificate"))
                    doc.Add("IsCheckCertificate", false);
                
                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(8);
        }

        /// <summary>
        /// Adds the GPS sending rate and the subscription expiry to profiles without them.
        /// </summary>
        private static void UpgradeV6()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in collection.FindAll().ToList())
            {
                if (!doc.ContainsKey("GPSDataSendingRate"))
                    doc.Add("GPSDataSendingRate", 600); //default value for rate:10 min

                if (!doc.ContainsKey("GPSUserSubscribtionExpiration"))
                    doc.Add("GPSUserSubscribtionExpiration", 1800); //default value:30 min

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(7);
        }

        /// <summary>
        /// Adds a null FenceCenterLocation and a ZoomLevel of 1.0 to fences that lack them.
        /// </summary>
        private static void UpgradeV5()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("FenceData");
            foreach (var doc in collection.FindAll().ToList())
            {
                // new BsonValue() holds BSON null, so the key exists but has no location.
                if (!doc.ContainsKey("FenceCenterLocation"))
                    doc.Add("FenceCenterLocation", new BsonValue());

                // The 1d literal stores the zoom level as a double and not as an int.
                if (!doc.ContainsKey("ZoomLevel"))
                    doc.Add("ZoomLevel", new BsonValue(1d));

                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(6);
        }
        
        /// <summary>
        /// Adds RecordedDirectoryPath, filled from DefaultValues.RecordedDirectoryPath(), to
        /// profiles without it. Only the profiles that changed are written.
        /// </summary>
        private static void UpgradeV4()
        {
            var userProfileCollection = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserProfileStoredDetails");
            foreach (var doc in userProfileCollection.FindAll().ToList())
            {
                if (!doc.ContainsKey("RecordedDirectoryPath"))
                {
                    doc.Add("RecordedDirectoryPath", DefaultValues.RecordedDirectoryPath());
                    userProfileCollection.Update(doc);
                }
            }

            StorageServiceBase.SetVersion(5);
        }

        private static void UpgradeV3()
        {
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("FenceData");
            foreach (var doc in collection.FindAll().ToList())
            {
                // Every fence's "GroupsIDs" is reset to an empty array, replacing any value already
                // there.
                doc["GroupsIDs"] = new BsonArray();
                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(4);
        }

        // FenceData storage structure changed - contacts are now saved as numbers. 
        // This upgrade moves all contacts in collection FenceData to be saved as long instead of string.
        private static void UpgradeV2()
        {
            // The step expects each fence's Contacts to be an array of decimal strings. A
            // non-array makes GetValueList throw ArgumentException, and non-numeric text makes
            // ulong.Parse throw, which leaves the version at 2.
            var collection = StorageServiceBase.Storage.GetCollection<BsonDocument>("FenceData");
            foreach (var doc in collection.FindAll().ToList())
            {
                // Each string is parsed as ulong and then stored as a long. In an unchecked
                // context, values above long.MaxValue wrap to negatives: "18446744073709551615"
                // becomes -1.
                var rawContacts = doc.GetValueList<string>("Contacts")
                    .Select(ulong.Parse)
                    .Select(contactId => new BsonValue((long)contactId))
                    .ToList();

                // The old Contacts array is replaced as a whole by the new array, not edited
                // element by element.
                var newContacts = new BsonArray(rawContacts);

                doc["Contacts"] = newContacts;
                collection.Update(doc);
            }

            StorageServiceBase.SetVersion(3);
        }

        /// <summary>
        /// Converts every record in the old UserInstancesProfile collection into a typed
        /// UserProfileStoredDetails entry, then drops the old collection.
        /// </summary>
        private static void UpgradeV1()
        {
            //get the usersV1 about to be removed
            var usersV1 = StorageServiceBase.Storage.GetCollection<BsonDocument>("UserInstancesProfile");            
            var usersV2 = StorageServiceBase.Storage.GetCollection<UserProfileStoredDetails>("UserProfileStoredDetails");

            //Transform and add each user
            foreach (var userV1 in usersV1.FindAll().ToList())
            {
                // Each converted user is inserted as soon as it is built, so by the time the drop
                // below runs, all the new entries already exist.
                UpgradeUserFromV1ToV2(userV1, usersV2);
            }

            // The drop comes only after the loop finishes. If a conversion throws, the old
            // collection and version 1 both remain, while users inserted before the failure are
            // kept.
            StorageServiceBase.Storage.DropCollection("UserInstancesProfile");

            StorageServiceBase.SetVersion(2);
        }
        /// <summary>
        /// Builds one version 2 profile from one old record and inserts it. Top-level fields come
        /// from the record itself, and the session and map fields come from its
        /// MainDispatcherInstance and GpsSettings sub-documents.
        /// </summary>
        private static void UpgradeUserFromV1ToV2(BsonDocument user, ILiteCollection<UserProfileStoredDetails> usersV2)
        {
            // Both sub-documents are read as dictionaries and must be present, because the
            // GetValue calls below dereference them. A missing key inside them simply yields
            // default(T).
            var mainDispatcherInstanceLazy = user.GetValue<Dictionary<string, BsonValue>>("MainDispatcherInstance");
            var gpsSettingsLazy = user.GetValue<Dictionary<string, BsonValue>>("GpsSettings");

            // Missing top-level keys become 0, false or null. Several fields are renamed along the
            // way, for example IsAllwaysRecording becomes DefaultIsRecording and UserName becomes
            // UserSipName. The enums LogLevel, MapMarkerMode and RecordingSortOrder are parsed
            // from their stored names by As.
            var userNew = new UserProfileStoredDetails
            {
                Id = user.GetValue<int>("Id"),
                SOSRepeatCount = user.GetValue<int>("SOSRepeatCount"),
                RTTSoundRepeatCount = user.GetValue<int>("RTTSoundRepeatCount"),
                IncomingCallRepeatTime = user.GetValue<int>("IncomingCallRepeatTime"),
                ChatSoundRepeatCount = user.GetValue<int>("ChatSoundRepeatCount"),
                LastTabIndex = mainDispatcherInstanceLazy.GetValue<int>("LastTabIndex"),
                LiveMapSamePosition = gpsSettingsLazy.GetValue<int>("SamePosition"),
                MapZoomLevelOnFocusContact = gpsSettingsLazy.GetValue<int>("ZoomLevelOnFocusContact"),
                RememberPassword = mainDispatcherInstanceLazy.GetValue<bool>("RememberPassword"),
                StaySignedIn = mainDispatcherInstanceLazy.GetValue<bool>("StaySignedIn"),
                DefaultIsRecording = user.GetValue<bool>("IsAllwaysRecording"),
                AutoAcceptCalls = user.GetValue<bool>("AutoAcceptCalls"),
                CallDndUsers = user.GetValue<bool>("CallDndUsers"),
                LiveMapShowOfflineUsers = gpsSettingsLazy.GetValue<bool>("ShowOfflineUsers"),
                RTTVolumeLevel = user.GetValue<double>("RTTVolumeLevel"),
                IncomingCallRingVolume = user.GetValue<double>("IncomingCallRingVolume"),
                SOSAlertsVolume = user.GetValue<double>("SOSAlertsVolume"),
                ChatVolume = user.GetValue<double>("ChatVolume"),
                UserSipName = mainDispatcherInstanceLazy.GetValue<string>("UserName"),
                Password = mainDispatcherInstanceLazy.GetValue<string>("Password"),
                Server = mainDispatcherInstanceLazy.GetValue<string>("Server"),
                GpsServer = mainDispatcherInstanceLazy.GetValue<string>("GpsServer"),
                SosServer = mainDispatcherInstanceLazy.GetValue<string>("SosServer"),
                DockingLayout = mainDispatcherInstanceLazy.GetValue<string>("DockingLayout"),
                LogLevel = user.GetValue<LogLevel>("LogLevel"),
                MapMarkerMode = gpsSettingsLazy.GetValue<MapMarkerMode>("MapMarkerMode"),
                HistoryMapCenter = user.GetValue<Location>("HistoryMapCenter"),
                LiveMapCenter = user.GetValue<Location>("LiveMapCenter"),
                ShowFencesLine = user.GetValue<bool>("ShowFencesLine"),
                ShowFencesList = user.GetValue<bool>("ShowFencesList"),
                DefaultRadioList = user.GetValue<List<ulong>>("DefaultRadioList"),
                Site = user.GetValue<Infrastructure.Common.Interfaces.Authentication.Site>("Site"),
                SelectedRadioID = user.GetValue<ulong>("SelectedRadioID"),
                RecordingSortOrder = user.GetValue<RecordingOrder>("RecordingSortOrder"),
            };

            // Id is copied from the old record, so the new profile keeps the old identifier.
            usersV2.Insert(userNew);

        }

    }

    /// <summary>
    /// Extension helpers the upgrade steps use to read loosely typed BSON data without depending on
    /// typed classes.
    /// </summary>
    internal static class BsonEx
    {
        /// <summary>
        /// Get a value from a document by value
        /// Returns null if the value doesn't exist
        /// </summary>
        public static T GetValue<T>(this BsonDocument self, string name)
        {
            // For value types, a missing key returns default(T) and not null. For example,
            // GetValue<int> gives 0 and GetValue<bool> gives false.
            BsonValue value;
            return !self.TryGetValue(name, out value) ? default(T) : value.As<T>();
        }

        /// <summary>
        /// Get a value from a document by a dictionary
        /// Returns null if the value doesn't exist
        /// </summary>
        public static T GetValue<T>(this Dictionary<string, BsonValue> self, string name)
        {
            BsonValue value;
            return !self.TryGetValue(name, out value) ? default(T) : value.As<T>();
        }

        /// <summary>
        /// Reads an array field as a List&lt;T&gt;, converting each element with As. The result
        /// keeps the stored order, and the list's capacity is set to the array's length.
        /// </summary>
        public static List<T> GetValueList<T>(this BsonDocument self, string name)
        {
            BsonValue value;
            // An absent key returns null and not an empty list, so callers must handle null.
            if (!self.TryGetValue(name, out value)) return null;
            // A key that holds a non-array value throws ArgumentException instead of returning
            // null.
            if (!value.IsArray) throw new System.ArgumentException();

            var arr = value.AsArray;
            var list = new List<T>(arr.Count);
            list.AddRange(arr.Select(bsonValue => bsonValue.As<T>()));
            return list;
        }

        /// <summary>
        /// True only for constructed List&lt;T&gt; types such as List&lt;int&gt;. It is false for
        /// interfaces like IList&lt;int&gt; and for classes derived from List&lt;T&gt;.
        /// </summary>
        public static bool IsGenericList(this System.Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }
        
        /// <summary>
        /// A stored value of the exact type is returned as is. Enums are parsed from their stored
        /// name with Enum.Parse. Sub-documents and arrays are mapped with BsonMapper, and anything
        /// else goes through Convert.ChangeType, so a stored int 5 read as double becomes 5.0, and a
        /// string that cannot convert throws.
        /// </summary>
        private static T As<T>(this BsonValue value)
        {
            var raw = value.RawValue;
            // The fast path applies when the stored raw value already has type T. For example, a
            // stored int read as int, or a sub-document's dictionary read as Dictionary<string,
            // BsonValue>, is returned as the same object.
            if (raw is T) return (T)raw;
            // Documents and arrays are deserialized through BsonMapper.Global into T, for example
            // an array into List<ulong> or a sub-document into Location.
            if (value.IsDocument || value.IsArray)
                return (T)BsonMapper.Global.Deserialize(typeof(T), value);
            // Enum.Parse is case-sensitive here and throws on a name the enum lacks. When T is a
            // value type, a BSON null raw value cannot go through ChangeType.
            return typeof (T).IsEnum ? (T)System.Enum.Parse(typeof(T), value.AsString) : (T)System.Convert.ChangeType(value.RawValue, typeof(T));
        }
    }
}
