/*
 * Declares reading and setting the current theme, identified by its name.
 */
namespace Infrastructure.Common.Interfaces.Services
{
	public interface IThemeService
	{
		string GetCurrentTheme();
		void SetCurrentTheme(string name);
	}
}
