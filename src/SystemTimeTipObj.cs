/*
 * Shows a closable tip whose label is a stored message line followed by a live remaining-time
 * line. A caller first supplies a SystemTimeObj and a text id through ShowTimeInit or one of the
 * numbered SetTimeInfoFromLocal setters, which differ only in which LocalizedTextLookup method
 * resolves that id. Update then rebuilds the label every frame from the cached message and the
 * time object's current remaining time. The close-button listener is added on enable and removed
 * on disable, and a click deactivates the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemTimeTipObj : MonoBehaviour
{
    /// <summary>
    /// Overwritten in full every frame by Update, so any text assigned here from elsewhere lasts at
    /// most one frame.
    /// </summary>
    public Text m_ShowText;
    /// <summary>
    /// Time source shared by every setter and read on each Update; a setter must run before the
    /// object's first Update, since Update dereferences this field without a null check.
    /// </summary>
    private SystemTimeObj m_LeaderBoardShowEventData;
    public Button m_TipCloseBtn;
    /// <summary>
    /// Resolved once when a setter runs and reused unchanged by every Update; only another setter
    /// call changes it.
    /// </summary>
    private string m_ShowDataString;
    private void OnTipCloseClick()
    {
        // Deactivating the object fires OnDisable, which removes this listener, and stops Update
        // from running until the object is enabled again.
        this.gameObject.SetActive(false);
    }
    private void Update()
    {
        // The format text is looked up again each frame and is used with string.Format and one
        // argument, so it should hold a {0} placeholder; a placeholder index above 0 would make
        // string.Format throw a FormatException.
        string format = LocalizedTextLookup.CLOHNOAGKEC(15415);
        // The remaining time is wrapped in a rich-text color tag; for example, a value of 90
        // becomes "<color=#61D1D7>90</color>". The tag only renders as color when the Text has
        // rich text enabled, otherwise it shows literally.
        string remainTime = "<color=#61D1D7>" + this.m_LeaderBoardShowEventData.GetRemainTimeNum() + "</color>";
        // With message "Ends soon" and format "Left: {0}", the label reads "Ends soon", a newline,
        // then "Left: " followed by the colored time.
        this.m_ShowText.text = this.m_ShowDataString + "\n" + string.Format(format, remainTime);
    }
    private void OnEnable()
    {
        // Paired with OnDisable so that repeated enable and disable cycles leave exactly one
        // listener attached instead of stacking duplicates.
        this.m_TipCloseBtn.onClick.AddListener(this.OnTipCloseClick);
    }
    private void OnDisable()
    {
        this.m_TipCloseBtn.onClick.RemoveListener(this.OnTipCloseClick);
    }
    /// <summary>
    /// Uses the same lookup method as the per-frame format text in Update.
    /// </summary>
    public void ShowTimeInit(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.CLOHNOAGKEC(textId);
    }
    /// <summary>
    /// Every setter below follows this same pattern: it replaces both the time source and the
    /// message, so the last setter called decides what Update shows.
    /// </summary>
    public void SetTimeInfoFromLocal1(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.JENLLPCBKDG(textId);
    }
    public void SetTimeInfoFromLocal2(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.PFEKMNINIHP(textId);
    }
    public void SetTimeInfoFromLocal3(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.PNEKKAFMEEN(textId);
    }
    public void SetTimeInfoFromLocal4(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.HLPPOABLPNE(textId);
    }
    public void SetTimeInfoFromLocal5(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.DHFNGIHMLAE(textId);
    }
    public void SetTimeInfoFromLocal6(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.AALDBEGKDDP(textId);
    }
    public void SetTimeInfoFromLocal7(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.OEAPGKOAFBA(textId);
    }
    public void SetTimeInfoFromLocal8(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.LEPPABGCIBK(textId);
    }
    public void SetTimeInfoFromLocal9(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.AMJJPPFFBDO(textId);
    }
    public void SetTimeInfoFromLocal10(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.BOLMOLHEFOF(textId);
    }
    public void SetTimeInfoFromLocal11(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        // Resolves the id with the same lookup method as SetTimeInfoFromLocal7.
        this.m_ShowDataString = LocalizedTextLookup.OEAPGKOAFBA(textId);
    }
    public void SetTimeInfoFromLocal12(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.JENLLPCBKDG(textId);
    }
    public void SetTimeInfoFromLocal13(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.DCODGKAAGOD(textId);
    }
    public void SetTimeInfoFromLocal14(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.LEDJNAMKNJD(textId);
    }
    public void SetTimeInfoFromLocal15(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.MJKKKDODHPE(textId);
    }
    public void SetTimeInfoFromLocal16(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.PFEKMNINIHP(textId);
    }
    public void SetTimeInfoFromLocal17(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.CMAEMKKPAJC(textId);
    }
    public void SetTimeInfoFromLocal18(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.ONGLBFNEIEJ(textId);
    }
    public void SetTimeInfoFromLocal19(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.DKMDCAPFPCL(textId);
    }
    public void SetTimeInfoFromLocal20(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        // Resolves the id with the same lookup method as SetTimeInfoFromLocal1 and
        // SetTimeInfoFromLocal12.
        this.m_ShowDataString = LocalizedTextLookup.JENLLPCBKDG(textId);
    }
    public void SetTimeInfoFromLocal21(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.CMAEMKKPAJC(textId);
    }
    public void SetTimeInfoFromLocal22(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.DCODGKAAGOD(textId);
    }
    public void SetTimeInfoFromLocal23(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.NBMHNAPJJOJ(textId);
    }
    public void SetTimeInfoFromLocal24(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.FECFHIPCMFB(textId);
    }
    public void SetTimeInfoFromLocal25(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.PDGDBLBNIIP(textId);
    }
    public void SetTimeInfoFromLocal26(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.JCDAGGHIOLJ(textId);
    }
    public void SetTimeInfoFromLocal27(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.LEDJNAMKNJD(textId);
    }
    public void SetTimeInfoFromLocal28(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        // Resolves the id with the same lookup method as SetTimeInfoFromLocal17 and
        // SetTimeInfoFromLocal21.
        this.m_ShowDataString = LocalizedTextLookup.CMAEMKKPAJC(textId);
    }
    public void SetTimeInfoFromLocal29(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.EMDLGEGHMDA(textId);
    }
    public void SetTimeInfoFromLocal30(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        this.m_ShowDataString = LocalizedTextLookup.FMGAACOOILF(textId);
    }
    public void SetTimeInfoFromLocal31(SystemTimeObj timeObj, int textId)
    {
        this.m_LeaderBoardShowEventData = timeObj;
        // Resolves the id with the same lookup method as SetTimeInfoFromLocal24.
        this.m_ShowDataString = LocalizedTextLookup.FECFHIPCMFB(textId);
    }
}
