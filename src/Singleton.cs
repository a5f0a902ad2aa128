/*
 * Holds one shared T per closed type, built by T's parameterless constructor.
 */
using System;

public class Singleton<T> : EventHandlerBase where T : new()
{
	private static T instance = Activator.CreateInstance<T>();

	public Singleton()
	{
	}

	public static T Instance => instance;
}
