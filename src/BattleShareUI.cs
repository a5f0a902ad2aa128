/*
 * Fills a share panel's texts and NPC image for one order id, using the costume config looked up
 * by that id and the store that costume names.
 */
using UnityEngine;
using UnityEngine.UI;

public class BattleShareUI : MonoBehaviour
{
    public Text m_SlognText;
    public Text m_OrderText;
    public Image m_NPCImage;
    public Text m_NPCNameText;
    public Text m_ClothesStoreTypeText;


    public void ShareUIInit(int orderId)
    {
        var costume = Singleton<ConfigTable7>.Instance.GetCostume(orderId);
        // The store depends on the costume's ShopId, so this lookup must follow the costume
        // lookup.
        var curStore = Singleton<GameConfigTable2>.Instance.FindStoreById(costume.ShopId);

        m_SlognText.text = LocalizedTextLookup.GetText(costume.Slogan);
        // The order text and the icon are derived from orderId itself, not from the costume.
        m_OrderText.text = ResourceLoadHelper.ResolveSceneCode(orderId);
        m_NPCImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(orderId);
        m_NPCNameText.text = LocalizedTextLookup.GetText(costume.Name);
        m_ClothesStoreTypeText.text = LocalizedTextLookup.GetText(curStore.KindName);
    }
}
