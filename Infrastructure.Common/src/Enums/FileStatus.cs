namespace Infrastructure.Common.Enums;

/// <summary>
/// Ordered along a file's lifecycle; NeedUpload is 0 and the default.
/// </summary>
public enum FileStatus
{
	NeedUpload,
	NeedDonwload,
	Downloading,
	Donwloaded,
	DownloadingFail,
	// names the other parts use for the members above
	None = NeedUpload,
	FileExpected = NeedDonwload,
	Downloaded = Donwloaded,
	FileExists = Donwloaded
}
