namespace Infrastructure.Common.Interfaces.ModuleAdminSettings;

/// <summary>
/// A report's audio file on disk; IsFileExists turns true once the file is written.
/// </summary>
public class Audio : BaseViewModel
{
	private string _path;
	private bool _isFileExists;

	public string Path
	{
		get => _path;
		set { _path = value; OnPropertyChanged(); }
	}

	public bool IsFileExists
	{
		get => _isFileExists;
		set { _isFileExists = value; OnPropertyChanged(); }
	}
}
