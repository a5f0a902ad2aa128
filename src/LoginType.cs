/// <summary>
/// Login kind reported by ISdkBridge.Login, either Register or Tourists.
/// </summary>
public enum LoginType
{
	Register,
	Tourists
}
