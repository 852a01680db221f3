using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;

namespace BusinessModules.WfmModule.Helpers
{
    public static partial class WfmExportHelper
    {
        public static string ChooseFolderToSave(string defaultFileName)
        {
            var dialog = new SaveFileDialog
            {
                DefaultExt = ".xlsx",
                Filter = "Excel Files|*.xls;*.xlsx;*.xlsm",
                Title = LocalizeMarkupExtension.Localize<string>("SaveExcelFile_Lbl", "", ""),
                FileName = defaultFileName
            };

            // Cancel or close returns string.Empty, so callers must check for empty before
            // writing.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                return dialog.FileName;
            }

            return string.Empty;
        }

        private static string ExportLocation(System.Collections.ObjectModel.ObservableCollection<LocationViewModel> locations)
        {
	        // Names are joined by "\n", not Environment.NewLine; an empty collection gives an
	        // empty string.
	        return string.Join("\n", locations.Select(l => l.Name));
        }

        private static string ExportLocation(System.Collections.ObjectModel.ObservableCollection<LocationOutputPair> locations)
        {
	        // Each pair is "latitude,longitude" joined by ";", e.g. two points give "1.5,2;3,4";
	        // numbers use the invariant culture, so the decimal separator is always a point
	        // and never clashes with the pair delimiter.
	        return string.Join(";", locations.Select(l => string.Format(CultureInfo.InvariantCulture, "{0},{1}", l.Latitude, l.Longitude)));
        }
	}
}
