using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class DailySigninItemClick : MonoBehaviour
{
    private int sigin_id;

    private Button btn;

    /// <summary>
    /// Call this before the first click; until then the stored day stays 0 and that key is used for
    /// the lookup.
    /// </summary>
    public void OnDailySigninInit(int dayIndex)
    {
        sigin_id = dayIndex;
    }

    private void OnEnable()
    {
        btn = GetComponent<Button>();
        btn.onClick.AddListener(OnItemClick);
    }

    private void OnItemClick()
    {
        // The record is looked up on each click, so its reward name and description are shown as
        // they stand at that moment.
        TableRecord data = Singleton<RecordTable3>.Instance.FJFKNMOEOHK(sigin_id);
        IconArgs param = new IconArgs();
        param.Level = data.BIOHIFOOHKI;
        param.Count = data.EIGOJBPOEFD;
        UIManager.Instance().ShowUI(PanelType.ItemInfoTipPanel, param);
    }
}
