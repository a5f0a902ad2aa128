/*
 * Plain data record whose fields callers read and write directly.
 */
using System;

public class PackageInfo
{
	public uint Revision;
	public uint Flags;
	public int Length;
	public string Title = "";
	public string Description = "";
}
