/*
 * Levels rise from Trace (0) to Fatal (5), and Off is 6.
 */
namespace Infrastructure.Common.Enums;

public enum LogLevel
{
	Trace,
	Debug,
	Info,
	Warn,
	Error,
	Fatal,
	Off
}
