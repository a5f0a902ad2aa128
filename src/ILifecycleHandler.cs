/// <summary>
/// Contract of four parameterless lifecycle methods: Initialize, Start, Pause and Stop.
/// </summary>
public interface ILifecycleHandler
{
	void Initialize();

	void Start();

	void Pause();

	void Stop();
}
