using Infrastructure.Localization;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Helpers;

/// <summary>
/// Strings of the Telerik controls for languages Telerik does not ship: taken from the program's own
/// resources in the current language where they hold the key, else Telerik's own text.
/// </summary>
public class CustomLocalizationManagerForNotSupportedLanguages : LocalizationManager
{
	public override string GetStringOverride(string key)
	{
		return LocalizedResource.ResourceManager.GetString(key, LocalizedResource.Culture) ?? base.GetStringOverride(key);
	}
}
