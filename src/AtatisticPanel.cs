using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class AtatisticPanel : UIPanelBase{
   
    public Text m_FriendText;
    public Text m_TopNum;
    public Transform m_OneTra;
    public Transform m_TwoTra;
    public Transform m_ThreeTra;
    public Transform m_FourTra;
    public Button m_QuiteBtn;
    public List<Text> m_ChapterTextList;
    
    private List<Text> _textList;
    private FriendsSystem _typesModel;

    public override void EnterUI(object param = null)
    {
        base.EnterUI(param);
        _typesModel = GetModule<FriendsSystem>();
        // The listener is added on each entry and removed in LeaveUI, so repeated open/close
        // cycles do not stack duplicate quit handlers.
        m_QuiteBtn.onClick.AddListener(OnQuitClicked);
        // CollectTexts must run before SetAchievementTexts, which walks _textList.
        CollectTexts();
        SetChapterNames();
        SetFriendProgress();
        SetAchievementTexts();
    }

    public override void LeaveUI()
    {
        base.LeaveUI();
        m_QuiteBtn.onClick.RemoveListener(OnQuitClicked);
    }

    private void CollectTexts()
    {
        // The list is rebuilt on every entry, and its order sets which config entry each text
        // shows: m_TopNum first, then the children of the four transforms in order.
        _textList = new List<Text>();
        _textList.Add(m_TopNum);
        AddChildTexts(m_OneTra);
        AddChildTexts(m_TwoTra);
        AddChildTexts(m_ThreeTra);
        AddChildTexts(m_FourTra);
    }
    
    private void AddChildTexts(Transform animaTra)
    {
        for (int i = 0; i < animaTra.childCount; i++)
        {
            // Every child is expected to carry a Text component.
            _textList.Add(animaTra.GetChild(i).GetComponent<Text>());
        }
        
    }

    private void SetChapterNames()
    {
        // m_ChapterTextList needs at least three entries, one per chapter ID.
        SetChapterText(3000001, m_ChapterTextList[0]);
        SetChapterText(3000002, m_ChapterTextList[1]);
        SetChapterText(3000003, m_ChapterTextList[2]);
    }

    void SetChapterText(int ID, Text t)
    {
        string _des = LocalizedTextLookup.CLOHNOAGKEC(Singleton<ChapterTable>.Instance.RequireChapter(ID).NameId);
        t.text = _des;
    }

    private void SetFriendProgress()
    {
        var totalValue = Singleton<FriendConfigTable>.Instance.Entries.Count;
        var curValue = _typesModel.GetFriendCount();
        // The friend count is scaled against the number of config entries, and a percent sign is
        // appended after.
        var showText = GeometryMath.FormatScaled100(curValue, totalValue);

        m_FriendText.text = showText + "%";
    }

    private void SetAchievementTexts()
    {
        var dic_01 = Singleton<GameConfigTable>.Instance.GetSecondaryEntries();
        var dic_02 = Singleton<GameConfigTable>.Instance.AHOAOHLMDEE();
        
        var _typeModel = GetModule<AchievementManager>();
        for (int i = 0; i < _textList.Count; i++)
        {
            // Keys are read from index two onward, so m_TopNum (i = 0) uses dic_01[2] and the next
            // text uses dic_01[3].
            int key = dic_01[i + 2];
            string _content = LocalizedTextLookup.CLOHNOAGKEC(dic_02[key].Name);

            int _value = _typeModel.GetProgress(key);
            // The localized name serves as a format string, and the achievement's progress fills
            // its {0} slot.
            _textList[i].text = string.Format(_content, _value);
        }
    }

    private void OnQuitClicked()
    {
        CloseUI();
    }
}
