/*
 * Bundles two optional Action callbacks with a Label that starts empty, not null.
 */
using System;

public class PanelCallbacks
{
	public Action OnOpened;

	public Action OnClosed;

	public string Label = "";
}
