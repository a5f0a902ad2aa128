/*
 * Immutable pair of a path string and a UiState value, both fixed by the constructor. They are
 * read back through the GetPathNN and GetResourceKindNN getter families, and all members of a
 * family return the same field.
 */
using UnityEngine;

public class ResourcePath
{
	/// <summary>
	/// The constructor always replaces the empty default, so a null _path is stored as null rather
	/// than as an empty string.
	/// </summary>
	private string path = "";

	private UiState kind;

	public UiState GetResourceKind01()
	{
		return kind;
	}

	public string GetPath01()
	{
		return path;
	}

	public string GetPath02()
	{
		return path;
	}

	public UiState GetResourceKind02()
	{
		return kind;
	}

	public string GetPath03()
	{
		return path;
	}

	public string GetPath04()
	{
		return path;
	}

	public string GetPath05()
	{
		return path;
	}

	public string GetPath06()
	{
		return path;
	}

	public string GetPath07()
	{
		return path;
	}

	public UiState GetResourceKind03()
	{
		return kind;
	}

	public ResourcePath(string _path, UiState _type)
	{
		path = _path;
		kind = _type;
	}

	public UiState GetResourceKind04()
	{
		return kind;
	}

	public string GetPath08()
	{
		return path;
	}

	public UiState GetResourceKind05()
	{
		return kind;
	}

	public string GetPath09()
	{
		return path;
	}

	public string GetPath10()
	{
		return path;
	}

	public string GetPath11()
	{
		return path;
	}

	public UiState GetResourceKind06()
	{
		return kind;
	}
}
