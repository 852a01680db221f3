using System.Linq;
using System.Windows;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;

namespace Infrastructure.Common.UIControls;

/// <summary>
/// Offers the downloaded setup at <c>path</c> to the user; on Yes the application closes and the setup starts.
/// </summary>
public class UpgradeVersionMessage
{
	private readonly string _path;

	public UpgradeVersionMessage(string path)
	{
		_path = path;
	}

	/// <summary>
	/// Shows the question and clears <paramref name="waitingForUpgrade"/> once it is answered.
	/// </summary>
	public void StartShow(ref bool waitingForUpgrade)
	{
		var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
		var answer = MessageBoxHelper.ShowSync(owner, _path, LocalizedResource.RequestUpgrade_Msg, MessageBoxButton.YesNo, MessageBoxImage.Question);
		waitingForUpgrade = false;
		LoggerHelper.Debug($"upgrade version to {_path}: {answer}");
		if (answer == MessageBoxResult.Yes)
			RestartHelper.Restart(RestartReason.UpgradeVersion, _path);
	}
}
