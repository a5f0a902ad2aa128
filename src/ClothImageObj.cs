/*
 * A Unity UI cell shows one entry's icon, quality frame, level and state badge, and turns a click
 * into a callback carrying its ID. OnClothImageInit stores the ID, loads both sprites, then
 * applies a state through UpdateState. UpdateState can be called again later to restyle the cell
 * and swap or clear the click handler. The level is read from the friends module's dictionary,
 * keyed by the stored ID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
public class ClothImageObj : MonoBehaviour
{
    public Image m_HeadImage;
    public Image m_StateImage;
    public Image m_OrderImage;
    public Text m_LvText;
    public List<Sprite> m_StateSpriteList;
    public GameObject m_LvAndStateImage;
    public Button m_ClothBtn;

    int ProjectID;
    /// <summary>
    /// Set by UpdateState; null makes clicks do nothing.
    /// </summary>
    System.Action<int> GetDownParam;

    public int ClothId
    {
        get { return ProjectID; }
    }

    private void Start()
    {
        m_ClothBtn.GetComponent<Button>().onClick.AddListener(OnClothBtnClick);
    }
    private void OnClothBtnClick() {
        GetDownParam?.Invoke(ProjectID);
    }
    public void UpdateState(System.Action<int> getDownParam, int state)
    {
        // For every state except AddBtn, ProjectID must be a key here, or the indexer throws.
        Dictionary<int, FriendsObj> list = MineNix.ManagerBase<MineNix.DataManager>.Instance().GetModule<FriendsSystem>().Friends;
        switch (state)
        {
            // An unrecognised state returns early, leaving the previous visuals and callback in
            // place.
            default:
                return;
            case (int)MineNix.ObjectState.AddBtn:
                m_LvAndStateImage.SetActive(false);
                // Darkens the head to 70% opaque black and drops the callback.
                m_HeadImage.color = new Color(0f,0f,0f,0.7f);
                GetDownParam = null;
                break;
            case (int)MineNix.ObjectState.IsLock:
                m_LvAndStateImage.SetActive(true);
                m_LvText.text = "Lv."+list[ProjectID].lv;
                GetDownParam = getDownParam;
                // Locked entries show their level but hide the state badge.
                m_StateImage.gameObject.SetActive(false);
                break;
            case (int)MineNix.ObjectState.IsNotLock:
            case (int)MineNix.ObjectState.IsSelect:
                m_LvAndStateImage.SetActive(true);
                m_StateImage.gameObject.SetActive(true);
                m_LvText.text = "Lv."+list[ProjectID].lv;
                // The state's integer value indexes the sprite list directly, so the list needs an
                // entry at that position.
                m_StateImage.sprite = m_StateSpriteList[state];
                GetDownParam = getDownParam;
                break;
        }
    }
    public void OnClothImageInit(int projectID, Action<int> getDownParam, int state)
    {
        ProjectID = projectID;
        m_HeadImage.sprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(ProjectID);
        m_OrderImage.sprite = ResourceLoadHelper.LoadQualitySprite(ProjectID);
        UpdateState(getDownParam, state);
    }
    private void OnDestroy()
    {
        // Removes the listener that Start added.
        m_ClothBtn.GetComponent<Button>().onClick.RemoveListener(OnClothBtnClick);
    }
}
