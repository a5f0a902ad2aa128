/*
 * Drives one clickable stage marker on a chapter map. Awake adds a Button and saves the Image's
 * starting sprite. StagePointInit stores the stage id and click callback, then UpdateStagePoint
 * compares that id with the current stage id. If they are equal, the saved sprite is restored; if
 * this id is higher, a role prefab is spawned; if it is lower, a "no" sprite is shown. Awake must
 * run before any update, because updates use the cached Image.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using MineNix;

public class StagePoint : MonoBehaviour
{
    /// <summary>
    /// 点id
    /// </summary>
    public int m_MyStageId;
    /// <summary>
    /// Role object that exists only while this stage is after the current one; it is null
    /// otherwise.
    /// </summary>
    private GameObject instStagePoint;
    private Image currImage;
    private Sprite normalImage;
    private Action<int> currAction;

    /// <summary>
    /// 去除点光效
    /// </summary>
    private void CFLBGCAJLJI()
    {
        if (instStagePoint != null)
        {
            Destroy(instStagePoint);
        }
    }

    public void ShowUnlock()
    {
        instStagePoint.GetComponent<ChapterRoleInfo>().OnUnLock();
    }

    public void ShowLight()
    {
        GameObject May_Star_Attack_hand = Instantiate<GameObject>(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("UIPrefab/ChapterPre/LightObj"), this.transform);
        May_Star_Attack_hand.AddComponent<DelayDestroy>().DelayTime(2f);
        // Invoke finds the method by its name string, so renaming it silently stops the role's
        // removal 0.6s after the light appears.
        Invoke("CFLBGCAJLJI", 0.6f);
    }

    public void UpdateStagePoint(int currStageId)
    {
        //普通点
        if (m_MyStageId == currStageId)
        {
            this.currImage.sprite = this.normalImage;
            if (instStagePoint != null)
            {
                Destroy(instStagePoint);
            }
        }
        else if (m_MyStageId > currStageId)
        {
            if (instStagePoint == null)
            {
                // Only created when absent, so repeated updates keep one role object.
                int typeid = Singleton<ConfigTable9>.Instance.GetStage(m_MyStageId).StageRoleId;
                instStagePoint = GameObject.Instantiate(ManagerBase<ResManager>.Instance().LoadRes<GameObject>("UIPrefab/ChapterPre/Role"));
                instStagePoint.transform.SetParent(this.transform, false);
                instStagePoint.GetComponent<ChapterRoleInfo>().OnChangeImage(typeid);
            }
        }
        else
        {
            SetPointNo();
        }
    }

    public void StagePointInit(int m_StagePoolID, Action<int> levelItemHandle, int currStagePoolID)
    {
        m_MyStageId = m_StagePoolID;
        currAction = levelItemHandle;
        UpdateStagePoint(currStagePoolID);
    }

    public void SetPointNo()
    {
        this.currImage.sprite = ResourceLoadHelper.LoadChapterDotSprite("dian_no");
        if (instStagePoint != null)
        {
            Destroy(instStagePoint);
        }
    }

    private void Awake()
    {
        Button okButton = (Button)this.gameObject.AddComponent(typeof(Button));
        okButton.onClick.AddListener(OnPointClick);
        currImage = this.transform.GetComponent<Image>();
        // The prefab's own sprite becomes the look restored for the current stage.
        normalImage = currImage.sprite;
    }

    private void OnPointClick()
    {
        currAction(this.m_MyStageId);
    }
}
