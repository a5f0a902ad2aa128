using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MineNix;


public class PlayerStateUI : MonoBehaviour
{
    private Vector3 PreScreenPos;

    private Vector3 PreWordPos;

    private Vector3 PreLocalPos;

    void OnDisable()
    {
        MessageManager.Instance().Remove(GameEventId.Event_Game_FavorUIPos, OnFavorUiPos);
    }

    /// <summary>
    /// Expects the payload to be a boxed Vector3 world position; any other payload type throws at
    /// this cast.
    /// </summary>
    void OnFavorUiPos(object data)
    {
        Vector3 worldPos = (Vector3)data;
        Camera uiCamera = ManagerLocator.ActiveUiManager.GetUICamera();
        Canvas canvas = ManagerLocator.ActiveUiManager.GetCanvas();
        SetPositionFromWorld(worldPos, uiCamera, canvas);
    }

    void OnEnable()
    {
        // Paired with the removal in OnDisable, so the panel only follows position events while
        // enabled.
        MessageManager.Instance().Register(GameEventId.Event_Game_FavorUIPos, OnFavorUiPos);
    }

    private void SetPositionFromWorld(Vector3 worldPos, Camera uiCamera, Canvas canvas)
    {
        this.PreScreenPos = Camera.main.WorldToScreenPoint(worldPos);
        // Swaps the depth for the canvas plane distance so the UI camera unprojects onto the
        // canvas plane.
        this.PreScreenPos = new Vector3(this.PreScreenPos.x, this.PreScreenPos.y, canvas.planeDistance);
        this.PreWordPos = uiCamera.ScreenToWorldPoint(this.PreScreenPos);
        this.PreLocalPos = canvas.transform.worldToLocalMatrix.MultiplyPoint(this.PreWordPos);
        // Canvas-local coordinates become the anchored position; the Vector2 conversion drops z.
        gameObject.GetComponent<RectTransform>().anchoredPosition = this.PreLocalPos;
    }
}
