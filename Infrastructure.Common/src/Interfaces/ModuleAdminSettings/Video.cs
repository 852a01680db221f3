namespace Infrastructure.Common.Interfaces.ModuleAdminSettings;

/// <summary>
/// A report's video file on disk: the same path and IsFileExists as <see cref="Audio"/>.
/// </summary>
public class Video : Audio
{
}
