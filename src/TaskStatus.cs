/// <summary>
/// Task states Start, Complete and Fail. Undefined is zero, the default.
/// </summary>
public enum TaskStatus
{
	Undefined,
	Start,
	Complete,
	Fail
}
