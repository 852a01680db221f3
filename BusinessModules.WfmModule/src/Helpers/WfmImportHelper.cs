/*
 * Imports missions, questions, locations and mission lists from Excel workbooks the user picks.
 * Each public import opens a file dialog and loads every worksheet of an OpenXml workbook into a
 * DataSet through ExcelDataReader. It then drops each sheet's first row as a header, maps the
 * remaining rows' cells by column position onto view models, and passes them to the proxy service.
 * Names in cells are resolved to locations, checklists, missions and users by searching full lists
 * fetched from the data provider service. Any exception ends the import, shows a localized failure
 * message and is logged.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessModules.WfmModule.Helpers
{    using CommonServiceLocator;
    using ExcelDataReader;
    using Infrastructure.Common.Enums;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Common.Interfaces.WFM;
    using Infrastructure.Localization;
    using System.Globalization;
    using System.Windows.Forms;
    using BusinessModules.WfmModule.ViewModels;
    using BusinessModules.WfmModule.Services;

    public static class WfmImportHelper
    {
        /// <summary>
        /// Both Lazy wrappers are read at once by the static fields that follow, so the services
        /// are resolved during type initialization rather than on first use.
        /// </summary>
        private static readonly Lazy<IWfmProxyService> lazyWfmProxy = new Lazy<IWfmProxyService>(() => ServiceLocator.Current.TryResolve<IWfmProxyService>());
        private static readonly IWfmProxyService wfmProxy = lazyWfmProxy.Value;
        private static readonly Lazy<WfmDataProviderService> lazyWfmData = new Lazy<WfmDataProviderService>(() => ServiceLocator.Current.TryResolve<WfmDataProviderService>());
        private static readonly WfmDataProviderService wfmData = lazyWfmData.Value;

        /// <summary>
        /// Expected columns: 0 name, 1 description, 2 QR codes, 3 location names, 4 checklist name,
        /// 5 start time, 6 duration, 7 activity, 8 NFC tags, 9 tags, 10 supervisor name, 11 break
        /// category; the row's last cell holds the format string for the start time.
        /// </summary>
        public static void ImportTasksFromExcel()
        {
            try
            {
                string filePath = ChooseFile();
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }
                FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);

                // AsDataSet yields one DataTable per worksheet, with each row's cells in column
                // order.
                DataSet result = excelReader.AsDataSet();

                // Create a new MissionViewModel object
                MissionViewModel missionViewModel = new MissionViewModel();

                // Every sheet is handled alike; its first row is removed as a header, so a sheet
                // with no rows throws on that removal and aborts the whole import.
                foreach (DataTable table in result.Tables)
                {
                    // Removing exel file header 
                    table.Rows.RemoveAt(0);
                    // Each row overwrites the single view model created above, so every property
                    // is assigned anew before AddMission is called.
                    foreach (DataRow row in table.Rows)
                    {
                        // Populating the MissionViewModel object
                        missionViewModel.Name = row.ItemArray[0].ToString();
                        // In the QR, NFC and tag columns an empty (DBNull) cell becomes an empty
                        // collection, and otherwise the text is split on ';', so 'A;B' gives two
                        // entries.
                        missionViewModel.Description = row.ItemArray[1].ToString();
                        //prQrCode if exist ins the there can multiple prQrCodes delimited by ';'
                        missionViewModel.PrQrCodeCollection = row.ItemArray[2] == DBNull.Value ? (ICollection<string>)new ObservableCollection<string>() : row.ItemArray[2].ToString().Split(';');
                        // location if exist can have multiple location names delimited by \n
                        missionViewModel.LocationCollection = ImportLocation(row.ItemArray[3].ToString());
                        //checklist if exist can have one checklist name defind
                        missionViewModel.Checklist = ImportChecklists(row.ItemArray[4].ToString());
                        // This stays null when no checklist name matched, because ImportChecklists
                        // then returns null.
                        missionViewModel.ChecklistId = missionViewModel.Checklist?.Id;
                        // The last cell is the exact format for the start-time text; text that
                        // doesn't fit that format leaves StartTime null rather than failing the
                        // row.
                        missionViewModel.StartTime = ImportStartTime(row.ItemArray[5].ToString(), row.ItemArray.Last().ToString());
                        // An empty cell defaults the duration to 1, while non-numeric text makes
                        // int.Parse throw and stops the import.
                        missionViewModel.Duration = row.ItemArray[6].ToString() != string.Empty ? int.Parse(row.ItemArray[6].ToString()) : 1;
                        missionViewModel.Activity = ImportActivity(row.ItemArray[7].ToString());
                        //nfc if exist can have multiple nfc names delimited by ;
                        missionViewModel.NfcCollection = row.ItemArray[8] == DBNull.Value ? (ICollection<string>)new ObservableCollection<string>() : row.ItemArray[8].ToString().Split(';');
                        // tags if exist can have multiple tags names delimited by ;
                        missionViewModel.Tags = row.ItemArray[9] == DBNull.Value ? (ICollection<string>)new ObservableCollection<string>() : row.ItemArray[9].ToString().Split(';');
                        // This blocks on the async lookup; an empty or unknown supervisor name
                        // yields an empty string.
                        missionViewModel.SupervisorId = GetUserId(row.ItemArray[10].ToString()).Result;
                        missionViewModel.BreakCategory = ImportBreakCategory(row.ItemArray[11].ToString());

                        // Saving the Mission Object into the DB 
                        wfmProxy.AddMission(missionViewModel);
                    }
                }
                excelReader.Close();
            }
            catch (Exception e)
            {
                // A failure part way through stops at that row, and rows already passed to the
                // proxy stay added.
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize("ImportFailed_Lbl"), LocalizeMarkupExtension.Localize("WfmImport_Lbl"));
                LoggerHelper.Error(e, nameof(ImportTasksFromExcel));
            }
        }
        /// <summary>
        /// Expected columns: 0 question text, 1 options separated by ';', 2 expected answers
        /// separated by ';', 3 type code 0 to 3, 4 required flag.
        /// </summary>
        public static void ImportQuestionsFromExcel()
        {
            try
            {
                string filePath = ChooseFile();
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }
                FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);

                DataSet result = excelReader.AsDataSet();
                // Create a new QuestionViewModel object
                QuestionViewModel questionViewModel = new QuestionViewModel();

                foreach (DataTable table in result.Tables)
                {
                    // Removing exel file header 
                    table.Rows.RemoveAt(0);
                    foreach (DataRow row in table.Rows)
                    {
                        // Populating the QuestionViewModel object
                        questionViewModel.Question = row.ItemArray[0].ToString();
                        questionViewModel.Options = ImportOptionalAnswers(row.ItemArray[1].ToString());
                        questionViewModel.ExpectedAns = ImportExpectedAnswers(row.ItemArray[2].ToString());
                        questionViewModel.QuestionsType = ImportQuestionType(row.ItemArray[3].ToString());
                        // Only the exact text '1' marks a question required; '0', empty or 'true'
                        // all give false.
                        questionViewModel.IsRequired = row.ItemArray[4].ToString() == "1";

                        // Saving the Question Object into the DB 
                        wfmProxy.AddQuestion(questionViewModel);
                    }
                }
                excelReader.Close();
            }
            catch (Exception e)
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize("ImportFailed_Lbl"), LocalizeMarkupExtension.Localize("WfmImport_Lbl"));
                LoggerHelper.Error(e, nameof(ImportQuestionsFromExcel));
            }
        }

        /// <summary>
        /// Expected columns: 0 name, 1 description, 2 coordinates as 'lat,lon' pairs separated by
        /// ';', 3 radius (empty for a polygon), 4 zoom level. Unlike the other imports, each row
        /// gets a fresh view model.
        /// </summary>
        public static void ImportLocationsFromExcel()
        {
            try
            {
                string filePath = ChooseFile();
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }
                FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);

                DataSet result = excelReader.AsDataSet();

                foreach (DataTable table in result.Tables)
                {
                    // Removing exel file header 
                    table.Rows.RemoveAt(0);
                    foreach (DataRow row in table.Rows)
                    {
                        // Populating the LocationViewModel object
                        LocationViewModel locationViewModel = new LocationViewModel();
                        locationViewModel.Name = row.ItemArray[0].ToString();
                        locationViewModel.Description = row.ItemArray[1].ToString();
                        locationViewModel.Location = ExtractCoordinates(row.ItemArray[2].ToString());
                        locationViewModel.Radius = ImportRadius(row.ItemArray[3].ToString());
                        // An empty or non-numeric zoom level throws here and ends the import.
                        locationViewModel.ZoomLevel = int.Parse(row.ItemArray[4].ToString());
                        // This must come after Location and Radius are set, since ImportMapCenter
                        // reads both.
                        locationViewModel.MapCenter = ImportMapCenter(locationViewModel);
                        // Saving the Location Object into the DB 
                        wfmProxy.AddLocation(locationViewModel);
                    }
                }
                excelReader.Close();
            }
            catch (Exception e)
            {
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize("ImportFailed_Lbl"), LocalizeMarkupExtension.Localize("WfmImport_Lbl"));
                LoggerHelper.Error(e, nameof(ImportLocationsFromExcel));
            }
        }

        /// <summary>
        /// With a radius the area is a circle and its first coordinate is the center. Without one,
        /// the center is MapHelper's centroid of all points taken as a polygon. Location always has
        /// at least one point here, because ExtractCoordinates throws on empty text.
        /// </summary>
        private static LocationOutputPair ImportMapCenter(ILocationType location)
        {
            return location.Radius.HasValue
                    ? location.Location.ElementAt(0)
                    : MapHelper.Compute2DPolygonCentroid(location.Location.Select(ApiObjectsTranslation.ToLocation).ToList()).ToOutput();
        }

        private static decimal? ImportRadius(string radius)
        {
            // Only an exactly empty cell means no radius; other non-numeric text throws. Radius is
            // parsed with the current culture, unlike the coordinates.
            return radius == string.Empty ? (decimal?)null : decimal.Parse(radius);
        }

        /// <summary>
        /// Text such as '1.5,2.5;3,4' gives two points. Invariant culture makes '.' the decimal
        /// separator on any machine. A pair without a comma throws IndexOutOfRange, and a trailing
        /// ';' leaves an empty item that fails decimal.Parse.
        /// </summary>
        private static ICollection<LocationOutputPair> ExtractCoordinates(string coordinates)
        {
            List<LocationOutputPair> location = new List<LocationOutputPair>();
            List<string> locationCoordinates = coordinates.Split(';').ToList();
            foreach (string coordinate in locationCoordinates)
            {
                string[] coordinateSplit = coordinate.Split(',');
                location.Add(new LocationOutputPair
                {
                    Latitude = decimal.Parse(coordinateSplit[0], CultureInfo.InvariantCulture),
                    Longitude = decimal.Parse(coordinateSplit[1], CultureInfo.InvariantCulture)
                });
            }

            return location;
        }

        /// <summary>
        /// Split always returns at least one element, so empty text gives a list holding one empty
        /// string.
        /// </summary>
        private static ICollection<string> ImportOptionalAnswers(string options)
        {
            return options.Split(';').ToList();
        }

        /// <summary>
        /// As with options, empty text gives one empty entry, and 'a;b' gives two.
        /// </summary>
        private static ICollection<string> ImportExpectedAnswers(string expected)
        {
            return expected.Split(';').ToList();
        }

        private static QuestionEnum? ImportQuestionType(string questionType)
        {
            // Codes 0 to 3 map to the question kinds. Any other text, including empty, falls back
            // to YesNo.
            return questionType switch
            {
                "0" => QuestionEnum.YesNo,
                "1" => QuestionEnum.MultipleChoice,
                "2" => QuestionEnum.TextInput,
                "3" => QuestionEnum.SingleChoice,
                _ => QuestionEnum.YesNo,
            };
        }

        /// <summary>
        /// This fetches all locations once per call, blocking on the task, and compares each
        /// newline-separated name after lowercasing both sides. The first match wins, and names
        /// with no match are dropped without notice.
        /// </summary>
        private static ICollection<LocationType> ImportLocation(string location)
        {
            ObservableCollection<LocationViewModel> locations = wfmData.GetAllWfmLocations().Result;
            string[] locationNames = location.Split('\n');
            List<LocationType> missionLocations = new List<LocationType>();
            foreach (string locationName in locationNames)
            {
                LocationViewModel locationVm = locations.FirstOrDefault(i => i.Name.ToLower().Equals(locationName.ToLower()));
                if (locationVm != null)
                {
                    missionLocations.Add(ApiObjectsTranslation.ToLocation(locationVm));
                }
            }
            return missionLocations;
        }

        /// <summary>
        /// This returns the first checklist whose name matches case-insensitively, copied into a
        /// new CheckListType, or null when none matches.
        /// </summary>
        private static CheckListType ImportChecklists(string checklistName)
        {
            return wfmData.GetAllWfmCheckList().Result
                                        .Where(c => c.Name.ToLower().Equals(checklistName.ToLower()))
                                        .Select(c => new CheckListType
                                        {
                                            Id = c.Id,
                                            Name = c.Name,
                                            CreatedAt = c.CreatedAt,
                                            CreatedBy = c.CreatedBy,
                                            CreatedUser = c.CreatedUser,
                                            OrgId = c.OrgId,
                                            QuestionId = c.QuestionId,
                                            Questions = c.Questions,
                                        }).FirstOrDefault();
        }

        /// <summary>
        /// A row with text in column 0 starts a list named by it. The rows after it with an empty
        /// column 0 are its entries: 1 serial number, 2 mission name, 3 min times, 4 max times. For
        /// rows 'L1', '', '', 'L2', '', list L1 gets rows 1 and 2 and is saved on reaching row 3.
        /// L2 gets row 4 and is saved because row 4 is the last.
        /// </summary>
        public static async void ImportMissionListFromExcel()
        {
            try
            {
                string filePath = ChooseFile();
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }

                FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read);

                IExcelDataReader excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream);

                DataSet result = excelReader.AsDataSet();
                foreach (DataTable table in result.Tables)
                {
                    // Removing exel file header 
                    table.Rows.RemoveAt(0);
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        MissionListViewModel missionList = new MissionListViewModel();
                        missionList.OrderedMissionIds = new List<object>();
                        missionList.MissionIds = new List<object>();
                        missionList.Name = table.Rows[i]?.ItemArray[0]?.ToString();
                        // A list is built and saved only when the very next row has an empty first
                        // cell. A name row followed directly by another name row, or standing last
                        // in the sheet, is skipped.
                        if (i + 1 < table.Rows.Count && table.Rows[i + 1].ItemArray[0].ToString().Equals(""))
                        {
                            for (int j = i + 1; j < table.Rows.Count; j++)
                            {
                                if (!table.Rows[j].ItemArray[0].ToString().Equals(""))
                                {
                                    // save taskslist Object into the DB 
                                    await wfmProxy.AddMissionList(missionList);
                                    LoggerHelper.Trace("added task list named: " + missionList.Name + "to DB", nameof(ImportMissionListFromExcel));
                                    // Setting i to j - 1 makes the outer loop's i++ land on the
                                    // next list's name row.
                                    i = j - 1;
                                    break;
                                }
                                // Populating the OrderedMissionViewModel object
                                OrderedMissionViewModel orderedMission = new OrderedMissionViewModel();
                                MissionViewModel mission = new MissionViewModel();
                                orderedMission.SerialNumber = int.Parse(table.Rows[j].ItemArray[1].ToString());
                                mission.Name = table.Rows[j].ItemArray[2].ToString();
                                orderedMission.MinTimes = int.Parse(table.Rows[j].ItemArray[3].ToString());
                                orderedMission.MaxTimes = int.Parse(table.Rows[j].ItemArray[4].ToString());
                                // Missions are matched by exact, case-sensitive name, unlike
                                // locations and checklists. No match gives a null id, which is
                                // left out of MissionIds but still set on the ordered mission.
                                var missionId = wfmData.GetAllWfmMissions().Result
                                    .FirstOrDefault(m=>m.Name.Equals(mission.Name))?.Id;
                                if(missionId!=null)
                                    missionList.MissionIds.Add(missionId);
                                orderedMission.MissionId = missionId;
                                // Saving the orderedMission Object into the DB 
                                var ordered = await wfmProxy.AddOrderType(orderedMission);
                                LoggerHelper.Trace("added ordered mission : " + ordered
                                                                ?.Id?.ToString() + "to DB", nameof(ImportMissionListFromExcel));
                                if (ordered != null)
                                    missionList.OrderedMissionIds.Add(ordered.Id);
                                // On the sheet's last row no later name row can trigger the save
                                // above, so the list is saved here. Setting i = j ends the outer
                                // loop.
                                if(j == table.Rows.Count-1)
                                {
                                    // save taskslist Object into the DB 
                                    await wfmProxy.AddMissionList(missionList);
                                    LoggerHelper.Trace("added task list named: " + missionList.Name + "to DB", nameof(ImportMissionListFromExcel));
                                    i = j ;
                                    break;
                                }
                            }
                        }
                    }
                }
                excelReader.Close();
                LoggerHelper.Trace("Finished importing tasks list successfully", nameof(ImportMissionListFromExcel));
            }
            catch (Exception e)
            {
                // This method is async void, but exceptions from the awaited proxy calls still
                // land in this catch because they occur inside the try.
                UserInteractionHelper.ShowInfoMessageAsync(LocalizeMarkupExtension.Localize("ImportFailed_Lbl"), LocalizeMarkupExtension.Localize("WfmImport_Lbl"));
                LoggerHelper.Error(e, nameof(ImportMissionListFromExcel));
            }
        }
        /// <summary>
        /// ParseExact with invariant culture uses the format from the caller. Any failure, such as
        /// non-matching text or a null format, is swallowed and gives null, so the result is either
        /// a boxed DateTime or null.
        /// </summary>
        private static object ImportStartTime(string startTime, string culture)
        {
            try
            {                                
                return DateTime.ParseExact(startTime, culture, CultureInfo.InvariantCulture);
            }
            catch { }
            return null;
        }
        private static Activity ImportActivity(string activity)
        {
            // Enum.TryParse accepts a member name (case-sensitive) or a numeric string. Anything
            // else falls back to None.
            return Enum.TryParse(activity, out Activity result) ? result : Activity.None;
        }
        /// <summary>
        /// As with ImportActivity, a numeric string parses even when no member has that value, so
        /// '99' gives (TaskCategoryEnum)99.
        /// </summary>
        private static TaskCategoryEnum ImportBreakCategory(string breakCategory)
        {
            // Unparseable or empty text falls back to None.
            return Enum.TryParse(breakCategory, out TaskCategoryEnum result) ? result : TaskCategoryEnum.None;
        }

        /// <summary>
        /// The name must match exactly, case included. An empty name, no match or a null UserId all
        /// give an empty string. ConfigureAwait(false) lets the rest run without the captured
        /// context, which the caller blocks with .Result.
        /// </summary>
        private static async Task<string> GetUserId(string name)
        {
            if (!string.IsNullOrEmpty(name))
            {
                var user = (await wfmData.GetAllWfmUser().ConfigureAwait(false)).FirstOrDefault(u => u.Name.Equals(name));
                if (user?.UserId != null)
                {
                    return user.UserId;
                }
            }
            return string.Empty;
        }
        
        /// <summary>
        /// This returns an empty string when the dialog is cancelled, which each import takes as a
        /// signal to stop quietly. The filter offers .xls, .xlsx and .xlsm files.
        /// </summary>
        private static string ChooseFile()
        {
            string filePath = string.Empty;
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.InitialDirectory = "C:\\";
                // filter only for excel files
                openFileDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePath = openFileDialog.FileName;
                }
                return filePath;
            }
        }
    }
}
