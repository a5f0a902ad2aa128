/// <summary>
/// Log levels Debug through Critical, numbered 1 to 5. Undefined is zero.
/// </summary>
public enum LogLevel
{
	Undefined,
	Debug,
	Info,
	Warning,
	Error,
	Critical
}
