/*
 * Shows exactly one of three add-task button objects: the free option while the player record
 * reports free tasks remaining, otherwise the movie or no-movie button as the caller's flag
 * selects. Each show helper first deactivates all three so earlier states never linger.
 */
using UnityEngine;
using MineNix;

public class StatusFlags2
{
    public int Amount;
    public bool IsActive;

    public StatusFlags2()
    {
    }
}

public class TaskAddBtnSet : MonoBehaviour
{
	/// <summary>
	/// Assigned in the inspector; all three must be set, since every method uses them without null
	/// checks.
	/// </summary>
	public GameObject m_MovieObj;
	public GameObject m_NoMovieObj;
	public GameObject m_FirstFreeObj;
    /// <summary>
    /// Leaves no button visible.
    /// </summary>
    private void HideFirstFree()
    {
        HideAllButtons();

        m_FirstFreeObj.SetActive(false);
    }
    private void ShowMovie()
    {
        HideAllButtons();

        m_MovieObj.SetActive(true);
    }
    private void ShowFirstFreeButton()
    {
        ClearButtons();

        m_FirstFreeObj.SetActive(true);
    }
    public void InitTaskAddBtn(bool hasMovie)
	{
        // A remaining count of zero or below falls through to the movie choice.
        if (DataManager.Instance().GetModule<PlayerRecordService>().GetFreeTaskRemaining() > 0)
        {
            ShowFirstFree();
        }
        else
        {
            if (hasMovie)
            {
                ShowMovie();
            }
            else
            {
                ShowNoMovie();
            }
        }
    }
    /// <summary>
    /// Makes the same decision as InitTaskAddBtn, reaching it through the ClearButtons-based
    /// helpers.
    /// </summary>
    public void UpdateButtonsForTaskCount(bool hasMovie)
    {
        if (DataManager.Instance().GetModule<PlayerRecordService>().GetFreeTaskRemaining() > 0)
        {
            ShowFirstFreeButton();
        }
        else
        {
            if (hasMovie)
            {
                ShowMovieButton();
            }
            else
            {
                ShowNoMovie();
            }
        }
    }
    /// <summary>
    /// Does the same as HideAllButtons, so either can reset the buttons.
    /// </summary>
    private void ClearButtons()
    {
        m_MovieObj.SetActive(false);
        m_NoMovieObj.SetActive(false);
        m_FirstFreeObj.SetActive(false);
    }
    private void HideMovie()
    {
        ClearButtons();

        m_MovieObj.SetActive(false);
    }
    private void ShowNoMovie()
    {
        HideAllButtons();

        m_NoMovieObj.SetActive(true);
    }
    public void UpdateButtonsForMultipleTasks(bool hasMovie)
    {
        // Threshold is 1 here: with exactly one free task left, 1 > 1 fails and the movie or
        // no-movie button shows instead.
        if (DataManager.Instance().GetModule<PlayerRecordService>().GetFreeTaskRemaining() > 1)
        {
            ShowFirstFree();
        }
        else
        {
            if (hasMovie)
            {
                ShowMovie();
            }
            else
            {
                ShowNoMovie();
            }
        }
    }
    private void HideAllButtons()
    {
        m_MovieObj.SetActive(false);
        m_NoMovieObj.SetActive(false);
        m_FirstFreeObj.SetActive(false);
    }
    private void ShowMovieButton()
    {
        ClearButtons();

        m_MovieObj.SetActive(true);
    }
    private void ShowFirstFree()
    {
        HideAllButtons();

        m_FirstFreeObj.SetActive(true);
    }
}
