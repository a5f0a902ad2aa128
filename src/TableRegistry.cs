/// <summary>
/// Hands out the shared table that Singleton<T> holds, the one LoadTable fills at the start.
/// </summary>
public static class TableRegistry<T> where T : new()
{
    public static T Instance => Singleton<T>.Instance;
}
