/*
 * Shows debug values on two UI texts: each frame it writes the active settings' up, down and
 * frames counts, and while enabled it shows the latest jump number sent by message.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;

public class TempShowSetNum :MonoBehaviour
{

    public Text m_ShowText;
    public Text m_ShowOneText;

    private GameSettings gameSetting;

    void OnEnable()
    {
        gameSetting = DataManager.Instance().GetModule<GameSettingsController>().ActiveSettings;
        MessageManager.Instance().Register(GameEventId.Test_GetJumpNowNum, GetJumpNum);
    }

    void OnDisable()
    {
        // Unregistering the same handler stops messages reaching a disabled object.
        MessageManager.Instance().Remove(GameEventId.Test_GetJumpNowNum, GetJumpNum);
    }

    #region 得到参数的函数

    private void GetJumpNum(object obj)
    {
        // The payload must be a boxed float, or the cast throws InvalidCastException.
        float a = (float)obj;
        m_ShowOneText.text = "jumpNum=" + a;
    }

    #endregion

    void Update()
    {
        m_ShowText.text = "up=" + gameSetting.m_JumpNum + ",down=" + gameSetting.m_DownNum + ",frames=" + gameSetting.m_FramesNum;
    }
}
