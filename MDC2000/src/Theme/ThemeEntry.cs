using Infrastructure.Localization;

namespace MDC2000.Theme
{
    /// <summary>
    ///     Represents a record in "Themes" section of the application settings
    /// </summary>
    public class ThemeEntry
    {
        /// <summary>
        ///     Name of the theme,
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Name of the theme that should be used for UI representation
        /// </summary>
        public string EditedUiName
        {
            get
            {
                // Matching is exact and case-sensitive, so a settings name that differs only in
                // case or spacing falls through to the default label.
                switch (Name)
                {
                    case "MT Blue":
                        return LocalizeMarkupExtension.Localize<string>("MtBlueTheme_Lbl", "", "");
                    case "Expression Dark":
                        return LocalizeMarkupExtension.Localize<string>("ExpressionDarkTheme_Lbl", "", "");
                    case "Office Silver":
                        return LocalizeMarkupExtension.Localize<string>("OfficeSilverTheme_Lbl", "", "");

                    // default - returns MtBlueTheme_Lbl
                    default:
                        // Any unknown or null Name is shown as the MT Blue label, so a newly added
                        // theme needs its own case here or it will be displayed under that name.
                        return LocalizeMarkupExtension.Localize<string>("MtBlueTheme_Lbl", "", "");
                }
            }
        }

        /// <summary>
        ///     Full path to telerik assembly that defines added theme.
        /// </summary>
        public string TelerikLibPath { get; set; }

        /// <summary>
        ///     Alternative path to the telerik assembly that defines the theme.
        ///     This field by default is null
        /// </summary>
        public string OverrideTelerikPath { get; set; }

        /// <summary>
        ///     Full path to .xaml file that contains the list of overriden styles.
        /// </summary>
        public string Styles { get; set; }

        /// <summary>
        ///     Indicates whether the theme is the default one.
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
