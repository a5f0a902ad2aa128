/*
 * Shows a won item on the panel on the same game object, and opens or closes that panel. Each
 * public entry point first fetches the TurntableGetPanel component into m_Panel, then activates or
 * deactivates the game object, then calls a private Show method. Each Show method scans the
 * EntryTable entries for the given item id, writes the localized description, and sets the icon.
 * The Show methods differ only in which ResourceLoadHelper loader turns the icon into a sprite.
 * Since the Show methods read m_Panel, it must be fetched before they run.
 */
using System.Collections.Generic;
using UnityEngine;

public class TurntableChestGet : MonoBehaviour
{
	/// <summary>
	/// Set again by every public method before use, so its value before the first public call does
	/// not matter.
	/// </summary>
	private TurntableGetPanel m_Panel;

	/// <summary>
	/// Loads the icon with LoadTypeSprite; ShowPrize is shared by three public methods.
	/// </summary>
	private void ShowPrize(int itemId)
	{
		// A linear scan over all entries, so each call costs time in proportion to the table size.
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			// Matches on the record's own Id field, not on the dictionary key. If no record
			// matches, the panel keeps its previous text and sprite.
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadTypeSprite(item.Value.Icon);
				// Stops at the first match, so a later record with the same Id is never shown.
				break;
			}
		}
	}

	private void ShowRecordPrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadIdSprite(item.Value.Icon);
				break;
			}
		}
	}

	private void ShowCachePrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadDuplicateIdSprite(item.Value.Icon);
				break;
			}
		}
	}

	private void ShowQueuePrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadHurtSprite(item.Value.Icon);
				break;
			}
		}
	}

	/// <summary>
	/// Opens the panel and shows the item, using the LoadResUiSpriteByKey loader.
	/// </summary>
	public void OnInit(int itemId)
	{
		// Fetched before SetActive and before the Show call, because ShowInitPrize writes through
		// m_Panel.
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: true);
		ShowInitPrize(itemId);
	}

	private void ShowInitPrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadResUiSpriteByKey(item.Value.Icon);
				break;
			}
		}
	}

	private void ShowPoolPrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadSpineSprite(item.Value.Icon);
				break;
			}
		}
	}

	/// <summary>
	/// Hides the panel but still updates its contents through the LoadDuplicateIdSprite loader, the
	/// same loader that ShowCachePrize uses.
	/// </summary>
	public void CloseAndShowBag(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		// The object is inactive from here on, so the text and sprite written next only become
		// visible if the panel is opened again.
		base.gameObject.SetActive(value: false);
		ShowBagPrize(itemId);
	}

	private void ShowBagPrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadDuplicateIdSprite(item.Value.Icon);
				break;
			}
		}
	}

	public void CloseAndShowTable(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowTablePrize(itemId);
	}

	public void ClosePanelAndShowPrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowPrize(itemId);
	}

	/// <summary>
	/// Behaves the same as ClosePanelAndShowPrize: it hides the panel and shows the item with the
	/// LoadTypeSprite loader.
	/// </summary>
	public void ClosePanelAndShowPrizeAgain(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowPrize(itemId);
	}

	public void OpenPanelAndShowPrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: true);
		ShowPrize(itemId);
	}

	/// <summary>
	/// Uses LoadIdSprite, like ShowRecordPrize, so the table and record paths show the same sprite
	/// for the same icon.
	/// </summary>
	private void ShowTablePrize(int itemId)
	{
		foreach (KeyValuePair<int, ItemRecord2> item in Singleton<EntryTable>.Instance.GetEntries01())
		{
			if (item.Value.Id == itemId)
			{
				m_Panel.m_ItemText.text = LocalizedTextLookup.GetText(item.Value.Description);
				m_Panel.m_ItemImage.sprite = ResourceLoadHelper.LoadIdSprite(item.Value.Icon);
				break;
			}
		}
	}

	public void ClosePanelAndShowRecordPrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowRecordPrize(itemId);
	}

	public void ClosePanelAndShowQueuePrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowQueuePrize(itemId);
	}

	public void ClosePanelAndShowCachePrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: false);
		ShowCachePrize(itemId);
	}

	/// <summary>
	/// Opens the panel and shows the item, using the LoadSpineSprite loader.
	/// </summary>
	public void OpenPanelAndShowPoolPrize(int itemId)
	{
		m_Panel = base.gameObject.GetComponent<TurntableGetPanel>();
		base.gameObject.SetActive(value: true);
		ShowPoolPrize(itemId);
	}
}
