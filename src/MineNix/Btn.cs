/*
 * Turns a Unity UI Button into a press-and-hold control with a shrink effect and a click sound. A
 * pointer press shrinks the object to 0.9 scale and starts a hold timer. Update restores the
 * default look once the pointer leaves the button's rectangle. After one second of holding, Update
 * calls OnPress with true on every frame. Once the press ends, the next Update calls OnPress once
 * with false. The A–H subscribe and unsubscribe methods all edit the same OnPress delegate.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;
namespace MineNix
{
    /// <summary>
    /// 按钮事件， 长按Call OnPress
    /// </summary>
    public class Btn : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerExitHandler
    {
        #region 私有数据
        /// <summary>
        /// 是否设置缩放效果
        /// </summary>
        public bool isNeedScaleChange = true;
        /// <summary>
        /// Set by Update once the hold reaches one second; a later Update with isCallOnce false
        /// sends the release callback and clears this flag.
        /// </summary>
        private bool needCallPress = false;//是否需要长按回调
        /// <summary>
        /// True from pointer down until pointer up or until the pointer leaves the area; while it
        /// is true, Update checks the pointer's position each frame.
        /// </summary>
        private bool isCallOnce = false;//是否只立即执行一次
        /// <summary>
        /// Seconds since the last pointer down, summed from Time.deltaTime.
        /// </summary>
        private float holdingTime = 0;//按住计时
        private ObjectActiveHandler OnPress;
        private Button ButtonComponenet;
        private bool ispressing = false;//是否处于按下状态
        /// <summary>
        /// sizeDelta scaled by Screen.width / 1080, so it is compared in the same units as the
        /// pointer offset; it stays zero if OnEnable returns early.
        /// </summary>
        private Vector2 size;//宽高
        private Vector2 pivot;//锚点
        private Sprite defaultSprite;//图片默认
        private PointerEventData dataTouch;
        #endregion

        //音效ID
        public int m_VoiceId = 1025;

        #region Call back
        void Update()
        {
            // The release callback is held back while isCallOnce is true.
            if (isCallOnce)
            {
                if (!this.IsPointerInArea())
                {
                    this.RestoreDefault();
                }
            }
            else if (needCallPress && OnPress != null)
            {
                OnPress(this.gameObject, false);
                needCallPress = false;
            }
            //按住计时
            if (ispressing)
            {
                holdingTime += Time.deltaTime;
                // The threshold check is inclusive, and it keeps passing while held, so
                // OnPress(true) repeats every frame after the first second rather than firing
                // once.
                if (holdingTime >= 1f)
                {
                    needCallPress = true;
                    if (OnPress != null)
                    {
                        OnPress(this.gameObject, true);
                    }
                }
            }
        }
        /// <summary>
        /// 按钮按下回调
        /// </summary>
        /// <param name="touchData"></param>
        void IPointerDownHandler.OnPointerDown(PointerEventData touchData)
        {
            // All press state is reset here; needCallPress is also cleared after the release callback runs.
            ispressing = true;
            holdingTime = 0f;
            needCallPress = false;
            isCallOnce = true;
            // sg_deag_edssf holds the Button's interactable flag.
            bool sg_deag_edssf = ButtonComponenet.interactable;
            if (isNeedScaleChange && sg_deag_edssf)
            {
                // The shrink happens only on interactable buttons with the effect enabled;
                // RestoreDefault sets the scale back to one.
                GetComponent<RectTransform>().localScale = new Vector3(0.9f, 0.9f, 0.9f);
            }
        }
        /// <summary>
        /// 判断当前是否在区域内
        /// </summary>
        /// <returns></returns>
        bool IsPointerInArea()
        {
            bool inX = false;
            bool inY = false;
            // The result is an offset from the object, split into sides around the pivot. Example:
            // width 200, pivot x 0.5 gives 100 on each side, so x = -80 is inside. With pivot x 0,
            // no negative x passes.
            Vector2 screenToObject = PointerPosTool.GetMouseToObjDisBySceenPos(this.gameObject);
            if (screenToObject.x <= 0f)
            {
                if (Mathf.Abs(screenToObject.x) < size.x * pivot.x)
                {
                    inX = true;
                }
            }
            else if (Mathf.Abs(screenToObject.x) < size.x * (1f - pivot.x))
            {
                inX = true;
            }
            // Same test on the vertical axis with pivot.y. Zero counts as the lower side and uses
            // the strict bound size.y * pivot.y.
            if (screenToObject.y <= 0f)
            {
                if (Mathf.Abs(screenToObject.y) < size.y * pivot.y)
                {
                    inY = true;
                }
            }
            else if (Mathf.Abs(screenToObject.y) < size.y * (1f - pivot.y))
            {
                inY = true;
            }
            return inX && inY;
        }
        void RestoreDefault()
        {
            isCallOnce = false;
            GetComponent<RectTransform>().localScale = Vector3.one;
            // The sprite is put back only for SpriteSwap buttons, since that transition is the one
            // that changes the Image sprite.
            if (ButtonComponenet.transition == UnityEngine.UI.Selectable.Transition.SpriteSwap)
            {
                GetComponent<UnityEngine.UI.Image>().sprite = defaultSprite;
            }
        }

        /// <summary>
        /// 指针抬起回调
        /// </summary>
        /// <param name="eventData"></param>
        void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
        {
            bool sg_deag_edssf = ButtonComponenet.interactable;
            // If the pointer already left the area, isCallOnce is false and the restore was
            // already done in Update.
            if ((isCallOnce && isNeedScaleChange) && sg_deag_edssf)
            {
                this.RestoreDefault();
            }
            isCallOnce = false;
            // Clearing these stops the hold timer and lets the next Update deliver a pending
            // release callback.
            ispressing = false;
        }
        #endregion

        #region Core impl
        void IPointerExitHandler.OnPointerExit(PointerEventData eventData)
        {
            // Only the first exit event is kept, because later calls find dataTouch already set.
            if (dataTouch == null)
            {
                dataTouch = eventData;
            }
        }
        public void RemovePressListener(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void AddOnPressListener(ObjectActiveHandler handle)
        {
            // Adding the same handler twice makes it run twice per call; each removal takes off
            // one copy.
            OnPress += handle;
        }
        public void SubscribeToPressA(ObjectActiveHandler handle)
        {
            OnPress += handle;
        }
        public void SubscribeToPressB(ObjectActiveHandler handle)
        {
            OnPress += handle;
        }
        public void SubscribeToPressC(ObjectActiveHandler handle)
        {
            OnPress += handle;
        }
        public void SubscribeToPressD(ObjectActiveHandler handle)
        {
            OnPress += handle;
        }
        public void SubscribeToPressE(ObjectActiveHandler handle)
        {
            OnPress += handle;
        }
        public void UnsubscribeFromPressA(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressB(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressC(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressD(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressE(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressF(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressG(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }
        public void UnsubscribeFromPressH(ObjectActiveHandler handle)
        {
            OnPress -= handle;
        }

        private void onClick()
        {
            // Passes m_VoiceId to ShowShort on the VoiceManager instance for each Button click.
            ManagerBase<VoiceManager>.Instance().ShowShort(m_VoiceId);
        }
        void OnEnable()
        {
            ButtonComponenet = gameObject.GetComponent<UnityEngine.UI.Button>();
            ButtonComponenet.onClick.AddListener(onClick);
            if (ButtonComponenet == null || gameObject.GetComponent<UnityEngine.UI.Image>() == null)
            {
                isNeedScaleChange = false;
                return;
            }
            // Example: sizeDelta 300 on a 1440-wide screen gives 400.
            size = gameObject.GetComponent<RectTransform>().sizeDelta * (Screen.width / 1080f);
            pivot = gameObject.GetComponent<RectTransform>().pivot;
            defaultSprite = gameObject.GetComponent<UnityEngine.UI.Image>().sprite;
        }
        void OnDisable()
        {
            // Removes the listener added in OnEnable, so enabling the object again does not play
            // the sound twice.
            ButtonComponenet.onClick.RemoveListener(onClick);
        }
        #endregion
    }
}
