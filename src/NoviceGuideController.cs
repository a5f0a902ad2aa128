/*
 * Holds a single NoviceObj in currentNovice, which every numbered getter and setter and the
 * CurrentNovice property read or replace, so those accessors are interchangeable views of one
 * value. Attach and the OnDataLoadedFor* hooks attach to the DataManager and then load noviceObj
 * into that field from one of several InfoArchive loaders. The session methods set or clear
 * m_IsOver, store the same object on the PlayerController's CurrentInfo, and then ask
 * TaskScheduler for task top-ups. The number of top-ups comes from a constant minus a scheduler
 * count. The Is*Done style queries read the flag and test for null first.
 */
using LitJson;
using DictionaryContainer;
using UnityEngine;
using MineNix;
public class NoviceGuideController : ModuleBase
{
    /// <summary>
    /// The one NoviceObj this module tracks; it is null until a loader runs, and it stays null if
    /// the loaded record has none.
    /// </summary>
    private NoviceObj currentNovice;
    /// <summary>
    /// Each hook repeats base.Attach and then reads noviceObj from a particular loader; this one
    /// uses LoadPlayerIdInfo, as do the Second, Fifth and Sixth hooks.
    /// </summary>
    public virtual void OnDataLoadedForCurrent(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreFifthFromPlayerIdInfo();
    }
    /// <summary>
    /// Reads from LoadInfoWithWrite, the same source Attach uses.
    /// </summary>
    public virtual void OnDataLoadedForLead(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreCurrentNovice();
    }
    public NoviceObj GetLeadNovice()
    {
        return currentNovice;
    }
    public void SetLeadNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    /// <summary>
    /// With 2 active handlers i = 4 - 2 = 2, which passes the i &lt;= 1 guard, and the loop from 0
    /// adds two random tasks; with 3 active, i = 1 and nothing is added.
    /// </summary>
    public void StartLeadSession()
    {
        CurrentNovice.m_IsOver = false;
        // Assigning the reference means later m_IsOver changes are also seen through
        // CurrentInfo.noviceObj.
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetSeventhNovice();
        int i = 4 - this.ResolveModule<TaskScheduler>().GetActiveHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    public NoviceObj GetSecondNovice()
    {
        return currentNovice;
    }
    /// <summary>
    /// Goes through SetFifthNovice, which, like every setter here, just replaces currentNovice.
    /// </summary>
    private void RestoreFifthFromPlayerIdInfo()
    {
        InfoObj infoObj = InfoArchive.LoadPlayerIdInfo();
        SetFifthNovice(infoObj.noviceObj);
    }
    public NoviceObj GetThirdNovice()
    {
        return currentNovice;
    }
    public virtual void OnDataLoadedForSecond(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreFifthFromPlayerIdInfo();
    }
    public NoviceObj GetFourthNovice()
    {
        return currentNovice;
    }
    public void SetSecondNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    public NoviceObj GetFifthNovice()
    {
        return currentNovice;
    }
    /// <summary>
    /// True only when a novice is loaded and its flag is set; the null test runs first, so a
    /// missing object gives false instead of being dereferenced.
    /// </summary>
    public bool IsLeadSessionDone()
    {
        return GetTenthNovice() != null && GetThirdNovice().m_IsOver;
    }
    public virtual void OnDataLoadedForThird(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreSixthFromDownloadedSizeInfo();
    }
    /// <summary>
    /// Used by OnDataLoadedForTwelfth; RestoreSixthFromDownloadedSizeInfo reads the same source for
    /// OnDataLoadedForThird.
    /// </summary>
    private void RestoreSecondFromDownloadedSizeInfo()
    {
        InfoObj infoObj = InfoArchive.LoadDownloadedSizeInfo();
        SetSecondNovice(infoObj.noviceObj);
    }
    public virtual void OnDataLoadedForFourth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreFifthFromDotInfo();
    }
    public bool IsFourthSessionDone()
    {
        return GetFourthNovice() != null && GetEleventhNovice().m_IsOver;
    }
    private void RestoreSixthFromDownloadedSizeInfo()
    {
        InfoObj infoObj = InfoArchive.LoadDownloadedSizeInfo();
        SetSixthNovice(infoObj.noviceObj);
    }
    public NoviceObj GetEleventhNovice()
    {
        return currentNovice;
    }
    /// <summary>
    /// The loop starts at 1, so it adds i - 1 tasks: with no active handlers i = 3 and TopUpTasks
    /// runs twice, and with 2 active i = 1 and the loop body never runs.
    /// </summary>
    public void StartSecondSession()
    {
        GetSecondNovice().m_IsOver = false;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetThirdNovice();
        int i = 3 - this.ResolveModule<TaskScheduler>().GetActiveHandlerCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpTasks();
        }
    }
    /// <summary>
    /// Unlike IsCurrentNoviceDone, this treats a missing novice as finished: null gives true here
    /// and false there.
    /// </summary>
    public bool IsCurrentFinished()
    {
        return CurrentNovice == null || CurrentNovice.m_IsOver;
    }
    public bool IsSecondFinishedOrMissing()
    {
        return GetSecondNovice() == null || CurrentNovice.m_IsOver;
    }
    public virtual void OnDataLoadedForFifth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreSixthFromPlayerIdInfo();
    }
    /// <summary>
    /// Marks the novice over; with 0 active handlers i = 2 clears the i &lt;= 1 guard, and the loop
    /// from 1 adds one random task.
    /// </summary>
    public void CompleteSecondSession()
    {
        GetSecondNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetTenthNovice();
        int i = 2 - this.ResolveModule<TaskScheduler>().GetActiveHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    /// <summary>
    /// Sets the flag and shares the object with the player record before the constant-minus-count
    /// top-up step, which here uses a constant of 1.
    /// </summary>
    public void CompleteThirdSession()
    {
        GetEighthNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetTenthNovice();
        int i = 1 - this.ResolveModule<TaskScheduler>().GetActiveHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    /// <summary>
    /// With 2 active handlers i = 6 - 2 = 4, and the loop from 1 adds three random tasks.
    /// </summary>
    public void CompleteFourthSession()
    {
        GetNinthNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetSeventhNovice();
        int i = 6 - this.ResolveModule<TaskScheduler>().GetActiveHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    public bool IsCurrentNoviceDone()
    {
        return CurrentNovice != null && CurrentNovice.m_IsOver;
    }
    /// <summary>
    /// Counts with GetHandlerCount rather than GetActiveHandlerCount; with 0 handlers i = 2, and
    /// the loop from 1 adds one random task.
    /// </summary>
    public void ContinueFifthSession()
    {
        GetSecondNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetFourthNovice();
        int i = 2 - this.ResolveModule<TaskScheduler>().GetHandlerCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    /// <summary>
    /// With 4 active by GetActiveCount, i = 3, and the loop from 0 calls TopUpTasks three times.
    /// </summary>
    public void ResetSixthSession()
    {
        GetNinthNovice().m_IsOver = false;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetThirdNovice();
        int i = 7 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpTasks();
        }
    }
    public bool IsSecondSessionDone()
    {
        return GetSecondNovice() != null && GetTenthNovice2().m_IsOver;
    }
    /// <summary>
    /// With 5 handlers i = 3, and the loop from 1 calls TopUpTasks twice.
    /// </summary>
    public void CompleteSeventhSession()
    {
        GetNinthNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetEighthNovice();
        int i = 8 - this.ResolveModule<TaskScheduler>().GetHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpTasks();
        }
    }
    public bool IsFourthSessionComplete()
    {
        return GetFourthNovice() != null && GetEleventhNovice().m_IsOver;
    }
    public bool IsSeventhDone()
    {
        return GetSeventhNovice() != null && GetThirdNovice().m_IsOver;
    }
    /// <summary>
    /// With 3 active i = 3, which passes the i &lt;= 1 guard, and the loop from 0 adds three random
    /// tasks.
    /// </summary>
    public void ResetEighthSession()
    {
        GetSeventhNovice().m_IsOver = false;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetEighthNovice();
        int i = 6 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    /// <summary>
    /// Same count as ResetEighthSession, but the loop starts at 1 and uses TopUpTasks, so 3 active
    /// gives two top-ups.
    /// </summary>
    public void ResetNinthSession()
    {
        GetSeventhNovice().m_IsOver = false;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetFifthNovice();
        int i = 6 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpTasks();
        }
    }
    /// <summary>
    /// Loads the novice from LoadInfoWithWrite right after the base attach, so the queries have
    /// state before any session call.
    /// </summary>
    public override void Attach(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreCurrentNovice();
    }
    public NoviceObj GetTenthNovice()
    {
        return currentNovice;
    }
    public virtual void OnDataLoadedForSixth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreFifthFromPlayerIdInfo();
    }
    public void SetThirdNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    public bool IsFifthSessionDone()
    {
        return GetFifthNovice() != null && GetSecondNovice().m_IsOver;
    }
    private void RestoreSixthFromPlayerIdInfo()
    {
        InfoObj infoObj = InfoArchive.LoadPlayerIdInfo();
        SetSixthNovice(infoObj.noviceObj);
    }
    public void SetFourthNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    /// <summary>
    /// With 6 handlers i = 2, which clears the i &lt;= 1 guard, and the loop from 0 calls
    /// TopUpTasks twice.
    /// </summary>
    public void CompleteTenthSession()
    {
        GetFifthNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetEleventhNovice();
        int i = 8 - this.ResolveModule<TaskScheduler>().GetHandlerCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpTasks();
        }
    }
    public NoviceObj GetSeventhNovice()
    {
        return currentNovice;
    }
    public NoviceObj GetEighthNovice()
    {
        return currentNovice;
    }
    public void SetFifthNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    public bool IsSeventhOrCurrentDone()
    {
        return CurrentNovice == null || GetSeventhNovice().m_IsOver;
    }
    public bool IsFifthDoneOrMissing()
    {
        return GetEighthNovice() == null || GetFifthNovice().m_IsOver;
    }
    public void SetSixthNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    public virtual void OnDataLoadedForTwelfth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreSecondFromDownloadedSizeInfo();
    }
    private void RestoreCurrentFromTableInfo()
    {
        InfoObj infoObj = InfoArchive.LoadTableInfo();
        CurrentNovice = infoObj.noviceObj;
    }
    /// <summary>
    /// Uses the same backing field as every numbered getter and setter, so setting it through any
    /// of them changes what all of them return.
    /// </summary>
    public NoviceObj CurrentNovice
    {
        get
        {
            return currentNovice;
        }
        set
        {
            currentNovice = value;
        }
    }
    /// <summary>
    /// Sets the flag and stores the object on the player record before the scheduler step.
    /// </summary>
    public void CompleteEleventhSession()
    {
        GetThirdNovice().m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetNinthNovice();
        int i = 0 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    public virtual void OnDataLoadedForEighth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreLeadNovice();
    }
    private void RestoreFifthFromEnglishInfo()
    {
        InfoObj infoObj = InfoArchive.LoadEnglishInfo();
        SetFifthNovice(infoObj.noviceObj);
    }
    public virtual void OnDataLoadedForNinth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreLeadNovice();
    }
    /// <summary>
    /// Unlike FinishCurrentSession, this counts with GetHandlerCount and uses a constant of 2: with
    /// 1 handler i = 1, and one random task is added.
    /// </summary>
    public void AdvanceCurrentSession()
    {
        CurrentNovice.m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = CurrentNovice;
        int i = 2 - this.ResolveModule<TaskScheduler>().GetHandlerCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    /// <summary>
    /// Same load as RestoreLeadNovice, but it assigns through the property instead of
    /// SetLeadNovice.
    /// </summary>
    private void RestoreCurrentNovice()
    {
        InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
        CurrentNovice = infoObj.noviceObj;
    }
    public NoviceObj GetNinthNovice()
    {
        return currentNovice;
    }
    /// <summary>
    /// With 2 active i = 3, and the loop from 1 adds two random tasks.
    /// </summary>
    public void ResetTwelfthSession()
    {
        GetEighthNovice().m_IsOver = false;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = GetFourthNovice();
        int i = 5 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 1)
        {
            return;
        }

        for (var l = 1; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
    private void RestoreFifthFromDotInfo()
    {
        InfoObj infoObj = InfoArchive.LoadDotInfo();
        SetFifthNovice(infoObj.noviceObj);
    }
    public void SetSeventhNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    public NoviceObj GetTenthNovice2()
    {
        return currentNovice;
    }
    /// <summary>
    /// Reads from LoadEnglishInfo, while OnDataLoadedForFourth uses LoadDotInfo and
    /// OnDataLoadedForEleventh uses LoadTableInfo.
    /// </summary>
    public virtual void OnDataLoadedForTenth(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreFifthFromEnglishInfo();
    }
    public virtual void OnDataLoadedForEleventh(DataManager dataManager)
    {
        base.Attach(dataManager);
        RestoreCurrentFromTableInfo();
    }
    public void SetEighthNovice(NoviceObj value)
    {
        currentNovice = value;
    }
    private void RestoreLeadNovice()
    {
        InfoObj infoObj = InfoArchive.LoadInfoWithWrite();
        SetLeadNovice(infoObj.noviceObj);
    }
    /// <summary>
    /// Marks the shared novice over; with 1 active i = 2, and the loop from 0 adds two random
    /// tasks.
    /// </summary>
    public void FinishCurrentSession()
    {
        CurrentNovice.m_IsOver = true;
        this.ResolveModule<PlayerController>().CurrentInfo.noviceObj = CurrentNovice;
        int i = 3 - this.ResolveModule<TaskScheduler>().GetActiveCount();
        if (i <= 0)
        {
            return;
        }

        for (var l = 0; l < i; l++)
        {
            this.ResolveModule<TaskScheduler>().TopUpRandomTasks();
        }
    }
}
