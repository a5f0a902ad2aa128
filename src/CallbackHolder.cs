/*
 * Wraps either a one-argument delegate or a Unity object used as a listener, depending on which
 * constructor is called. No member writes either field after construction, so every getter returns
 * the value the constructor stored. The getter families are interchangeable: every GetCallbackNN
 * returns the same delegate and every GetTargetNN returns the same target.
 */
using UnityEngine;

/// <summary>
/// holds a callback that takes one object as parameter, or a listener object
/// </summary>
public class CallbackHolder
{
	/// <summary>
	/// Set only by the listener constructor and left null when the holder was built from a
	/// delegate. It is typed System.Object although that constructor accepts only a
	/// UnityEngine.Object, so callers must cast the value back to use it.
	/// </summary>
	private System.Object target; //target

	/// <summary>
	/// Set only by the delegate constructor and left null when the holder was built from a
	/// listener, so a caller invoking what a GetCallbackNN returns must handle null.
	/// </summary>
	private System.Action<System.Object> callback; //functor

	/// <summary>
	/// Returns the stored delegate without invoking it, and returns null for a listener-built
	/// holder.
	/// </summary>
	public System.Action<System.Object> GetCallback01()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback02()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback03()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback04()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback05()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback06()
	{
		return callback;
	}

	/// <summary>
	/// Returns the stored listener reference typed as System.Object, and returns null for a
	/// delegate-built holder.
	/// </summary>
	public System.Object GetTarget01()
	{
		return target;
	}

	public System.Object GetTarget02()
	{
		return target;
	}

	public System.Object GetTarget03()
	{
		return target;
	}

	public System.Object GetTarget04()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback07()
	{
		return callback;
	}

	public System.Object GetTarget05()
	{
		return target;
	}

	/// <summary>
	/// Leaves target null. A null _delegate is stored as given, which gives a holder whose two
	/// getter families both return null.
	/// </summary>
	public CallbackHolder(System.Action<System.Object> _delegate)
	{
		callback = _delegate;
	}

	public System.Action<System.Object> GetCallback08()
	{
		return callback;
	}

	public System.Object GetTarget06()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback09()
	{
		return callback;
	}

	public System.Object GetTarget07()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback10()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback11()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback12()
	{
		return callback;
	}

	public System.Object GetTarget08()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback13()
	{
		return callback;
	}

	public System.Object GetTarget09()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback14()
	{
		return callback;
	}

	public System.Object GetTarget10()
	{
		return target;
	}

	public System.Object GetTarget11()
	{
		return target;
	}

	/// <summary>
	/// The file imports UnityEngine and not System, so Object here resolves to UnityEngine.Object
	/// and plain C# objects cannot be passed as listeners. Leaves callback null.
	/// </summary>
	public CallbackHolder(Object _listener)
	{
		target = _listener;
	}

	public System.Object GetTarget12()
	{
		return target;
	}

	public System.Object GetTarget13()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback15()
	{
		return callback;
	}

	public System.Object GetTarget14()
	{
		return target;
	}

	public System.Object GetTarget15()
	{
		return target;
	}

	public System.Object GetTarget16()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback16()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback17()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback18()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback19()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback20()
	{
		return callback;
	}

	public System.Object GetTarget17()
	{
		return target;
	}

	public System.Object GetTarget18()
	{
		return target;
	}

	public System.Object GetTarget19()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback21()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback22()
	{
		return callback;
	}

	public System.Action<System.Object> GetCallback23()
	{
		return callback;
	}

	public System.Object GetTarget20()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback24()
	{
		return callback;
	}

	public System.Object GetTarget21()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback25()
	{
		return callback;
	}

	public System.Object GetTarget22()
	{
		return target;
	}

	public System.Action<System.Object> GetCallback26()
	{
		return callback;
	}

	public System.Object GetTarget23()
	{
		return target;
	}

	public System.Object GetTarget24()
	{
		return target;
	}

	public System.Object GetTarget25()
	{
		return target;
	}

	public System.Object GetTarget26()
	{
		return target;
	}

	public System.Object GetTarget27()
	{
		return target;
	}

	/// <summary>
	/// Returns the same delegate as GetCallback01.
	/// </summary>
	public System.Action<System.Object> GetCallback27()
	{
		return callback;
	}
}
