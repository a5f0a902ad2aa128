/*
 * Collects a name and an ID code from two input fields, sends them as a query string through an
 * AntiTianYan component and acts on the HTTP reply. EnterUI hooks the button and adds that
 * component, so CheckIdentityCard relies on EnterUI having run; LeaveUI unhooks the button.
 * CallBack reads the body as JSON. A top-level code of 0 leads to a nested result whose res value
 * picks the tip shown, and res 1 also stores a PersonRecord. A non-200 status shows a generic tip,
 * and unlisted codes show nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class VerificationPanel : MineNix.UIPanelBase
{
    public InputField m_InputName;
    public InputField m_InputCode;
    public Button m_IntoBtn;

    private AntiTianYan antiTianYan;
    public override void InitPanel(MineNix.UIManager uiManager, MineNix.DataManager dataManager)
    {
        base.InitPanel(uiManager, dataManager);
    }
    public override void EnterUI(object data = null)
    {
        base.EnterUI(data);
        m_IntoBtn.onClick.AddListener(CheckIdentityCard);
        antiTianYan = gameObject.AddComponent<AntiTianYan>();
      

    }
    public override void LeaveUI()
    {
        base.LeaveUI();
        m_IntoBtn.onClick.RemoveListener(CheckIdentityCard);
    }
    private void CheckIdentityCard() {
        // Field values are joined unencoded: code "A1" and name "Li" give "idcard=A1&name=Li", so
        // an & or = typed into either field changes the pairs sent.
        antiTianYan.CheckIdentityCard("idcard="+m_InputCode.text+"&name="+ m_InputName.text, CallBack);
    }
    private void CallBack(System.Net.HttpWebResponse response) {
        Debug.Log(response.StatusCode);
        Debug.Log(response.Method);
        Debug.Log(response.Headers);
        // Only exactly 200 leads to parsing the body; any other status, other 2xx values included,
        // gets the generic tip.
        if ((int)response.StatusCode == 200)
        {
            System.IO.Stream myResponseStream = response.GetResponseStream();
            System.IO.StreamReader myStreamReader = new System.IO.StreamReader(myResponseStream, System.Text.Encoding.GetEncoding("utf-8"));
            string retString = myStreamReader.ReadToEnd();
            LitJson.JsonData getItemReturnStrs = LitJson.JsonMapper.ToObject(retString);
            // code is read as text and then parsed, so a missing key or a non-numeric value throws
            // here.
            int code = int.Parse(getItemReturnStrs["code"].ToString());
            Debug.Log("验证Code==" + code);
            if (code == 0)
            {
                // result is serialized and parsed again to get a standalone JsonData for reading
                // its fields.
                LitJson.JsonData resultData = LitJson.JsonMapper.ToObject(getItemReturnStrs["result"].ToJson());
                int resultCode = int.Parse(resultData["res"].ToString());
                // res values other than 1, 2 or 3 show no tip.
                if (resultCode == 1) {
                    string name = resultData["name"].ToString();
                    string idcard = resultData["idcard"].ToString();
                    int res = int.Parse(resultData["res"].ToString());
                    string description = resultData["description"].ToString();
                    string sex = resultData["sex"].ToString();
                    string birthday = resultData["birthday"].ToString();
                    string address = resultData["address"].ToString();
                    PersonRecord hundanInfo = new PersonRecord(name,idcard, res, description, sex, birthday, address);
                    // The record is saved before the tip appears, so it is stored even if the tip
                    // is never confirmed.
                    ManagerLocator.DataStore.GetModule<UserDataController>().SaveNameCard(hundanInfo);
                    string str15511 = LocalizedTextLookup.GetText(15511);
                    // Only this tip passes CallBackOk; the other tips pass empty callbacks, so the
                    // panel stays open for another try.
                    MineNix.UIManager.Instance().ShowTip(str15511, CallBackOk);
                    
                }
                else if (resultCode == 2)
                {
                    string str15512 = LocalizedTextLookup.GetText(15512);
                    MineNix.UIManager.Instance().ShowTip(str15512, () => { });
                }
                else if (resultCode == 3) {
                    string str15513 = LocalizedTextLookup.GetText(15513);
                    MineNix.UIManager.Instance().ShowTip(str15513, () => { });
                }
            
            }
            else if (code == 20010) {
                string str15514 = LocalizedTextLookup.GetText(15514);
                MineNix.UIManager.Instance().ShowTip(str15514, () => { });
            }
            else if (code == 20310) {
                string str15515 = LocalizedTextLookup.GetText(15515);
                MineNix.UIManager.Instance().ShowTip(str15515, () => { });
            }
         
        }
        else
        {
            string str15516 = LocalizedTextLookup.GetText(15516);
            MineNix.UIManager.Instance().ShowTip(str15516, () => { });
        }
    }
    private void CallBackOk() {
        // The current UI is closed first, and then WarmTwoPanel is shown.
        MineNix.UIManager.Instance().CloseUI(false);
        ManagerLocator.ActiveUiManager.ShowUI(PanelType.WarmTwoPanel, null);
    }
}
