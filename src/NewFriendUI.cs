using System;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class NewFriendUI : MonoBehaviour
{
    
    public GameObject m_ShowTipObj;

    public GameObject m_AllBtnObj;

    public Button m_ShareBtn;

    public Button m_SaveBtn;

    public Image m_RoleImage;

    public Image m_RoleOrderImage;

    public Text m_RoleDes;

    public Text m_SkillDes;

    public Text m_MapDes;

    public Button m_BackBtn;

    public GameObject m_FallTimePanel;

    public Text m_TitleText;

    public Text m_RoleNameText;
    
    public GameObject m_ShareUI;

    public Image m_ShareImage;

    private int m_RoleId;

    //队列定时器
    private bool m_IsTiming = false;
    private float m_RemainTime;//未出现前要积累的时间
    private bool m_IsBlocked=false;
    private System.Action m_TimeUpAction;
    private Social.PELDEFENNativeShare m_NativeShare;

    /// <summary>
    /// Removing the listeners here pairs with the additions in OnEnable, so repeated show and hide
    /// cycles never stack duplicate click handlers.
    /// </summary>
    private void OnDisable()
    {
        m_BackBtn.onClick.RemoveListener(OnContinue);

        m_ShareBtn.onClick.RemoveListener(OnShare);
    }

    private void Update()
    {
        // The timer counts down a fixed 0.02 per frame rather than using frame time, so 0.5 lasts
        // 25 frames whatever the frame rate.
        if(m_IsTiming){
            m_RemainTime-=0.02f;
            if(m_RemainTime<=0f){
                // Timing is cleared before the callback runs, so the callback can start a new
                // countdown, as StartShowButtons does.
                m_IsTiming=false;
                m_TimeUpAction();
            }                    
        }
        
    }

    /// <summary>
    /// Activating the object here fires OnEnable, which hooks up the back and share buttons before
    /// the role details are filled in.
    /// </summary>
    public void NewFriendUIInit(int roleId)
    {
        Debug.Log("_roleId="+roleId);
        m_RoleId=roleId;
        m_NativeShare = GameManager.Instance().GetComponent<Social.PELDEFENNativeShare>();
        gameObject.SetActive(true);   
        ManagerLocator.VoiceManagerAccess.ShowShort(1009);
        TimeMgr.Instance().OnShowStop();
        ShowRoleInfo(roleId);
    }

    /// <summary>
    /// Hides this panel and hands control back to the fall time panel.
    /// </summary>
    private void OnContinue()
    {
        gameObject.SetActive(false);
        m_FallTimePanel.GetComponent<FallTimeUI>().OnContinue();
    }

    /// <summary>
    /// Second stage of the countdown chain. It runs after the tip's 25 frames and schedules
    /// ShowButtons after another 25, so 50 frames in total.
    /// </summary>
    private void StartShowButtons()
    {
        m_IsTiming=true;
        m_RemainTime=0.5f;
        m_TimeUpAction=ShowButtons;
    }

    private void ShowRoleInfo(int roleId)
    {
        if (!m_IsBlocked)
        {
            Sprite roleSprite = ResourceLoadHelper.LoadRoleIconSpriteByIndex(roleId);
            // Name, description, skill and map text ids all come from the friend config entry for
            // this role id.
            FriendInfo info = Singleton<FriendConfigTable>.Instance.FindEntryFromPrimaryMap(roleId);
            int describeId = info.FriendDescribe;

            m_RoleNameText.gameObject.SetActive(true);
            m_RoleNameText.text = LocalizedTextLookup.GetText(info.Name);
            StartShowTip();
            m_AllBtnObj.SetActive(true);
            m_RoleImage.sprite = roleSprite;
            int skillId = info.SkillDescription;
            int mapId = info.MapDescription;
            m_RoleOrderImage.sprite = ResourceLoadHelper.LoadQualitySprite(roleId);
            m_RoleDes.text = LocalizedTextLookup.GetText(describeId);
            m_SkillDes.text = LocalizedTextLookup.GetText(skillId);
            m_MapDes.text = LocalizedTextLookup.GetText(mapId);
        }
    }

    private void OnEnable()
    {
        m_BackBtn.onClick.AddListener(OnContinue);
        m_ShareBtn.onClick.AddListener(OnShare);
    }

    private void ShowButtons()
    {
        m_AllBtnObj.SetActive(true);
    }

    /// <summary>
    /// First stage of the countdown chain. It shows the tip, hides the buttons and queues
    /// StartShowButtons.
    /// </summary>
    private void StartShowTip()
    {
        m_ShowTipObj.SetActive(true);
        m_AllBtnObj.SetActive(false);
        m_IsTiming=true;
        m_RemainTime=0.5f;//0.5f时间积累
        m_TimeUpAction=StartShowButtons;
    }

    /// <summary>
    /// The share panel is hidden whatever the result or target.
    /// </summary>
    private void OnShareResult(NativeShare.ShareResult result, string shareTarget)
    {
        m_ShareUI.SetActive(false);
    }

    /// <summary>
    /// GetWorldCorners fills bottom-left, top-left, top-right and bottom-right in that order.
    /// Corners 0 and 2 therefore span the rect. For example, screen corners (100,50) and (300,250)
    /// give Rect(100,50,200,200).
    /// </summary>
    public Rect RectTransformToScreenSpace(RectTransform rectTransform, Camera camera, bool roundToInt = false)
    {
        Vector3[] corners = new Vector3[4];
        Vector3[] screenCorners = new Vector3[4];
        
        rectTransform.GetWorldCorners(corners);

        for (int i = 0; i < 4; i++)
        {
            screenCorners[i] = camera.WorldToScreenPoint(corners[i]);
            if (roundToInt)
            {
                // The cast truncates toward zero, so 10.7 becomes 10.
                screenCorners[i].x = (int)screenCorners[i].x;
                screenCorners[i].y = (int)screenCorners[i].y;
            }
        }
        return new Rect(screenCorners[0].x, screenCorners[0].y, screenCorners[2].x - screenCorners[0].x, screenCorners[2].y - screenCorners[0].y);
    }

    private void OnShare()
    {
        m_ShareUI.SetActive(true);
        m_ShareUI.GetComponent<BattleShareUI>().ShareUIInit(m_RoleId);
        // Only the image's on-screen size is used here, not its position.
        Rect shareRect = RectTransformToScreenSpace(m_ShareImage.rectTransform, UIManager.Instance().GetUICamera(), false);
        int width = (int)shareRect.width;
        int height = (int)shareRect.height;
        // The capture area is centred on the screen. For example, a 1080x1920 screen and a 600x800
        // image give x=240 and y=560.
        int x = (Screen.width - width) / 2;
        int y = (Screen.height - height) / 2;
        Vector4Data captureArea = new Vector4Data(x, y, width, height);
        m_NativeShare.ShareWithCapture("获得新好友", OnShareResult, captureArea);
    }

    public NewFriendUI()
    {
    }
}
