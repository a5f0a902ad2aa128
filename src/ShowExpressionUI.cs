/*
 * Shows one expression prefab at a time under this object. Each public entry point maps an int id
 * to a prefab. If nothing is showing, the prefab is created at once; otherwise the current one is
 * animated out and a callback later shows the id held in pendingId.
 */
using System;
using UnityEngine;
using MineNix;

public class ShowExpressionUI : MonoBehaviour
{
    bool isShowing;
    float remainingTime;
    GameObject gameObjectShow;
    /// <summary>
    /// Read when the exit callback runs, not when it is queued, so a second call before then
    /// overwrites it and every pending callback uses the latest id.
    /// </summary>
    int pendingId;
    /// <summary>
    /// Update subtracts a fixed 0.02 per frame, so 2 lasts about 100 frames, whatever the frame
    /// rate.
    /// </summary>
    float showDuration = 2f;
    void PlayNoIdOut(System.Action onDone)
    {
        gameObjectShow.GetComponent<Animator>().SetBool("无此ID", false);
        gameObjectShow.AddComponent<DelayDestroy>().DelayTime(1706f, onDone);
    }
    void PlayRegisterOut(System.Action onDone)
    {
        gameObjectShow.GetComponent<Animator>().SetBool("注册短load", true);
        gameObjectShow.AddComponent<DelayDestroy>().DelayTime(620f, onDone);
    }
    void HideCurrent(System.Action onDone)
    {
        gameObjectShow.GetComponent<Animator>().SetBool("isOut", true);
        gameObjectShow.AddComponent<DelayDestroy>().DelayTime(0.5f, onDone);
    }
    void CreateExpression(string src)
    {
        // Resetting remainingTime and isShowing here also restarts the countdown when a queued id
        // replaces an earlier prefab.
        gameObjectShow = Instantiate(ResManager.Instance().LoadRes<GameObject>("UIPrefab/UIExpression/" + src));
        gameObjectShow.transform.SetParent(gameObject.transform);
        gameObjectShow.transform.localPosition = Vector3.zero;
        gameObjectShow.GetComponent<Animator>().SetBool("isOut", false);
        remainingTime = showDuration;
        isShowing = true;
    }
    void ShowPendingExpression()
    {
        CreateDescriptionExpression(pendingId);
    }
    void ShowPending()
    {
        OnReady(pendingId);
    }
    public void ShowExpression(int id)
    {
        // isShowing stays true during the exit animation, so Update keeps counting down the old
        // timer until the queued prefab resets it.
        if (isShowing)
        {
            pendingId = id;
            PlayRegisterOut(() => CreateItemExpression(pendingId));
        }
        else
        {
            CreateItemExpression(id);
        }
    }
    public void QueueNoIdExpression(int id)
    {
        if (isShowing)
        {
            pendingId = id;
            PlayNoIdOut(ShowPendingExpression);
        }
        else
        {
            CreateDescriptionExpression(id);
        }
    }
    void Update()
    {
        if (isShowing)
        {
            remainingTime -= 0.02f;
            if (remainingTime <= 0f)
            {
                isShowing = false;
                HideCurrent(null);
            }
        }
    }
    /// <summary>
    /// Ids other than 0 and 8 create nothing and leave isShowing and gameObjectShow unchanged.
    /// </summary>
    void CreateItemExpression(int expressionId)
    {
        switch (expressionId)
        {
            case 0:
                CreateExpression("itemName");
                break;
            case 8:
                CreateExpression("Validation failed - custom dimension 02 - value was not found in list of custom dimensions 02 in the Settings object. \nGiven dimension value: ");
                break;
        }
    }
    void CreateDescriptionExpression(int expressionId)
    {
        switch (expressionId)
        {
            case 1:
                CreateExpression("newShowDes");
                break;
            case 3:
                CreateExpression("nodeId");
                break;
        }
    }
    void CreateById(int expressionId)
    {
        switch (expressionId)
        {
            // Id 1 loads a different prefab here than in CreateDescriptionExpression, so which
            // entry point is called decides what an id means.
            case 1:
                CreateExpression("wink");
                break;
            case 2:
                CreateExpression("gaoxing");
                break;
        }
    }
    public void OnReady(int id)
    {
        if (isShowing)
        {
            pendingId = id;
            HideCurrent(ShowPending);
        }
        else
        {
            CreateById(id);
        }
    }
}
