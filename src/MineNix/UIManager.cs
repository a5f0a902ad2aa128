/*
 * Builds and runs a Unity UI layer. Init creates an orthographic UI camera, an event system and a
 * screen-space canvas scaled from a 1080x1920 reference, then creates every Load and Show panel
 * once so later shows only re-enter them. Normal and Window panels are instead created by
 * OpenPanel on each show, recorded in panelObject and pushed on showUIStack, and ClosePanel
 * destroys them when they are popped. mPaneOrder is the shared drawing state: it holds the sorting
 * order of the last stacked panel, each Window opens 10 above it, a Normal panel clears the stack
 * and resets it to 0, and preloaded panels draw at mPaneOrder + 200. Init must run before any
 * other call, since showing, tips and the queue all need the canvas and the preloaded table.
 */
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;
using UnityEngine;
namespace MineNix
{
    /// <summary>
    /// Owns the UI camera, canvas and event system and two panel tables: mAllPanelItem for panels
    /// created once at startup, and panelObject for panels created per open, whose open order
    /// showUIStack keeps so the top closes first.
    /// </summary>
    public class UIManager : ManagerBase<UIManager>
    {
        /// <summary>
        /// 游戏画布
        /// </summary>
        private Canvas mCanvas;

        /// <summary>
        /// UI摄像机
        /// </summary>
        private Camera mUICamera;

        /// <summary>
        /// 事件系统
        /// </summary>
        private EventSystem mUIEventSystem;

        /// <summary>
        /// 面板渲染层级
        /// </summary>
        private int mPaneOrder;

        #region UI打开关闭
        /// <summary>
        /// 存储当前打开UI的栈
        /// </summary>
        private Stack<PanelType> showUIStack = new Stack<PanelType>();
        /// <summary>
        /// 所有面板数据
        /// </summary>
        private Dictionary<PanelType, PanelEntry> mAllPanelItem = new Dictionary<PanelType, PanelEntry>();
        /// <summary>
        /// 已打开面板数据
        /// </summary>
        private Dictionary<PanelType, UIPanelEntry> panelObject = new Dictionary<PanelType, UIPanelEntry>();
        /// <summary>
        /// 待依次打开的UI队列
        /// </summary>
        private List<PanelRequest> mShowNextList = new List<PanelRequest>();
        /// <summary>
        /// 面板层级间隔
        /// </summary>
        private const int mPanelOrderStep = 10;
        #endregion
        #region 初始化
        #region loading界面
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // Clearing first lets loadInp add the preloaded panels again without duplicate-key
            // exceptions from Dictionary.Add; panelObject and mPaneOrder are left as they are.
            showUIStack.Clear();
            mAllPanelItem.Clear();
            // The whole UI rig sits far out along x, and the camera's local x of 7000 below is
            // measured from this already shifted parent.
            gameObject.transform.position = new Vector3(7000, 0, 0);
            mUICamera = new GameObject("Camera").AddComponent<Camera>();
            mUICamera.gameObject.transform.SetParent(gameObject.transform);
            mUICamera.gameObject.transform.localPosition = new Vector3(7000, 0, -0.5f);
            mUICamera.gameObject.transform.localRotation = Quaternion.LookRotation(Vector3.forward);
            mUICamera.gameObject.transform.localScale = Vector3.one;
            // Clearing only depth keeps what lower-depth cameras drew, and depth 10 makes this
            // camera render after cameras with smaller depth, so the UI is drawn over the scene.
            mUICamera.clearFlags = CameraClearFlags.Depth;
            mUICamera.orthographic = true;
            // 32 is 1 << 5, so the camera draws only layer 5.
            mUICamera.cullingMask = 32;
            // A negative near plane, allowed for orthographic cameras, also takes in content just
            // behind the camera; the canvas at planeDistance 0.5 falls inside the -20 to 50 range.
            mUICamera.nearClipPlane = -20;
            mUICamera.farClipPlane = 50;
            mUICamera.depth = 10;


            // The EventSystem and its StandaloneInputModule send pointer input to the
            // GraphicRaycaster added to the canvas, and without them panel buttons get no clicks.
            mUIEventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
            mUIEventSystem.gameObject.transform.SetParent(gameObject.transform);
            mUIEventSystem.gameObject.transform.localPosition = Vector3.zero;
            mUIEventSystem.gameObject.transform.localRotation = Quaternion.LookRotation(Vector3.forward);
            mUIEventSystem.gameObject.transform.localScale = Vector3.one;
            mUIEventSystem.gameObject.AddComponent<StandaloneInputModule>();
            mUIEventSystem.gameObject.AddComponent<BaseInput>();

            mCanvas = new GameObject("UI").AddComponent<Canvas>();
            mCanvas.gameObject.transform.SetParent(gameObject.transform);
            mCanvas.gameObject.transform.localPosition = Vector3.zero;
            mCanvas.gameObject.transform.localRotation = Quaternion.LookRotation(Vector3.forward);
            mCanvas.gameObject.transform.localScale = Vector3.one;
            // ScreenSpaceCamera renders the canvas through mUICamera, so only that camera's
            // settings decide how the panels are drawn.
            mCanvas.renderMode = RenderMode.ScreenSpaceCamera;
            mCanvas.worldCamera = mUICamera;
            mCanvas.gameObject.layer = LayerMask.NameToLayer("UI");
            mCanvas.planeDistance = 0.5f;
            mCanvas.gameObject.AddComponent<CanvasScaler>();
            mCanvas.gameObject.AddComponent<GraphicRaycaster>();
            // With ScaleWithScreenSize and Expand the canvas grows until the whole 1080x1920
            // portrait reference area fits, so a wider screen adds width instead of cropping
            // height.
            mCanvas.gameObject.GetComponent<CanvasScaler>().uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
            mCanvas.gameObject.GetComponent<CanvasScaler>().screenMatchMode = CanvasScaler.ScreenMatchMode.Expand;
            mCanvas.gameObject.GetComponent<CanvasScaler>().referenceResolution = new Vector2(1080, 1920);
            // loadInp must run last because it parents the preloaded panels to mCanvas.transform.
            loadInp();
        }
        /// <summary>
        /// 关闭UI
        /// 如果closeAll 为true，将把栈中的UI全部关闭，请谨慎使用！ 为false，就只关闭最上一层UI
        /// </summary>
        public void CloseUI(bool closeAll = false)
        {
            if (closeAll == true)
            {
                // Empties the stack from the top down, so panels close in reverse order of
                // opening.
                for (; showUIStack.Count > 0;)
                {
                    var panelType = showUIStack.Pop();
                    // A Load-kind type is not closed here; Event_ShortLoadFinish is sent instead
                    // and whoever handles that message does the closing.
                    if (PanelConfigTable.GetPanelPrefabPath(panelType).GetResourceKind06() == UiState.Load)
                    {
                        MessageManager.Instance().SendMessage(GameEventId.Event_ShortLoadFinish, null);
                    }
                    else
                    {
                        ClosePanel(panelType);
                    }
                }
                // After a full clear the next Window opens at order 10 and the next Normal panel
                // at 0.
                mPaneOrder = 0;
            }
            else
            {
                // With one or no entries nothing happens, so the bottom panel can only go through
                // closeAll or a new Normal panel.
                if (showUIStack.Count > 1)
                {
                    var panelType = showUIStack.Pop();
                    Debug.Log("关闭的UI：" + panelType);
                    if (PanelConfigTable.GetPanelPrefabPath(panelType).GetResourceKind06() == UiState.Load)
                    {
                        MessageManager.Instance().SendMessage(GameEventId.Event_ShortLoadFinish, null);
                    }
                    else
                    {
                        ClosePanel(panelType);

                        // Order drops by 10 only while above 10. Example: Normal at 0 and Windows
                        // at 10 and 20 leave mPaneOrder at 20; closing the top gives 10, closing
                        // the next keeps 10, so a Window opened after that gets 20.
                        if (mPaneOrder > mPanelOrderStep)
                        {
                            mPaneOrder -= mPanelOrderStep;
                        }

                    }
                }
                return;
            }
        }
        /// <summary>
        /// 打开UI
        /// </summary>
        public void ShowUI(PanelType panelType, object data = null)
        {
            // The config entry decides which branch below handles the type.
            var uiData = PanelConfigTable.GetPanelPrefabPath(panelType);
            Debug.Log("请求打开的UI是：" + panelType);
            if (uiData == null) { Debug.LogError("无此UIid"); return; }
            // The duplicate check only looks at the stack, so Load types may be entered again and
            // again, and Show types, which are never pushed, pass it too.
            if (showUIStack.Contains(panelType) && uiData.GetResourceKind06() != UiState.Load)
            {
                Debug.LogError("此UI已被加载过:" + panelType);
                return;
            }
            if (uiData.GetResourceKind06() == UiState.Load || uiData.GetResourceKind06() == UiState.Show)
            {
                // Preloaded panels are neither pushed nor allowed to change mPaneOrder; they draw
                // 200 above the current top, and the indexer throws KeyNotFoundException for a
                // type loadInp did not create.
                mAllPanelItem[panelType].GetPanelObject10().GetComponent<Canvas>().sortingOrder = mPaneOrder + 200;
                mAllPanelItem[panelType].GetPanel17().EnterUI(data);
            }
            else if (uiData.GetResourceKind06() == UiState.Normal)
            {
                // A Normal panel replaces the whole stack and starts again at order 0.
                CloseUI(true);
                OpenPanel(panelType, uiData, 0, data);
            }
            else if(uiData.GetResourceKind06() == UiState.Window)
            {
                // Each Window is drawn 10 above the current top. For example, orders 0, 10, 20 for
                // a Normal panel followed by two Windows.
                OpenPanel(panelType, uiData, mPaneOrder + mPanelOrderStep, data);
            }
            // Sent for every request that got past the checks above, preloaded panels included.
            MessageManager.Instance().SendMessage(GameEventId.Event_Mgr_ShowUI, panelType);
        }

        /// <summary>
        /// 显示提示
        /// </summary>
        public void ShowTip(string label)
        {
            // Each ShowTip overload packs its arguments into a new PanelCallbacks and picks the
            // tip panel type; this one carries only the label to LowTip.
            PanelCallbacks callbacks = new PanelCallbacks();
            callbacks.Label = label;
            ShowUI(PanelType.LowTip, callbacks);
        }

        /// <summary>
        /// 显示带确认回调的提示
        /// </summary>
        public void ShowTip(string label, Action onOpened)
        {
            // FoceTip also receives OnOpened; when it is invoked depends on that panel's EnterUI.
            PanelCallbacks callbacks = new PanelCallbacks();
            callbacks.Label = label;
            callbacks.OnOpened = onOpened;
            ShowUI(PanelType.FoceTip, callbacks);
        }

        /// <summary>
        /// 显示带选择回调的提示
        /// </summary>
        public void ShowTip(string label, Action onOpened, Action onClosed)
        {
            // SeleTip receives both callbacks, which gives the panel one action per choice.
            PanelCallbacks callbacks = new PanelCallbacks();
            callbacks.Label = label;
            callbacks.OnOpened = onOpened;
            callbacks.OnClosed = onClosed;
            ShowUI(PanelType.SeleTip, callbacks);
        }

        /// <summary>
        /// 设置待打开UI队列并打开第一个
        /// </summary>
        public void StartShowNext(List<PanelRequest> requests)
        {
            // The old list is emptied before being replaced, so a caller who passed it earlier
            // sees it cleared.
            if (mShowNextList.Count > 0)
            {
                mShowNextList.Clear();
            }
            // The caller's list is kept by reference and ShowNext removes from it, so the caller's
            // list shrinks as requests are shown; a null list throws at the next Count.
            mShowNextList = requests;
            ShowNext();
        }

        /// <summary>
        /// 打开队列中的下一个UI
        /// </summary>
        private void ShowNext()
        {
            Debug.Log("获得下一个");
            if (mShowNextList.Count > 0)
            {
                // The head is shown before it is removed, so it is still at index 0 during ShowUI;
                // an empty list does nothing.
                var request = mShowNextList[0];
                ShowUI(request.Target, request.Payload);
                mShowNextList.RemoveAt(0);
            }
        }


        public GameObject GetTopUI()
        {
            // Stack.Peek throws InvalidOperationException when nothing is open; otherwise the top
            // type is always registered in panelObject, so a GameObject comes back.
            var topType = showUIStack.Peek();
            return GetUIGameObject(topType);
        }
        /// <summary>
        /// 打开一个标记为短暂加载的UI //一闪而逝
        /// </summary>
        public void ShowLoadUI(PanelType panelType)
        {
            // Does the same as ShowUI's preloaded branch but skips the config checks and the
            // broadcast and passes null data.
            mAllPanelItem[panelType].GetPanelObject10().GetComponent<Canvas>().sortingOrder = mPaneOrder + 200;
            mAllPanelItem[panelType].GetPanel17().EnterUI(null);

        }
        /// <summary>
        /// 关闭一个标记为短暂加载的UI
        /// </summary>
        public void CloseLoadUI(PanelType panelType)
        {
            // Hides the preloaded instance before LeaveUI; the stack and mPaneOrder are not
            // touched.
            mAllPanelItem[panelType].GetPanelObject10().SetActive(false);
            mAllPanelItem[panelType].GetPanel17().LeaveUI();

            Debug.Log("关闭加载UI");
        }

        /// <summary>
        /// 是否显示某界面
        /// </summary>
        public bool IsShow(PanelType panelType)
        {
            // Only stack membership counts, so panels shown through the preloaded branch report
            // false even while visible.
            if (showUIStack.Contains(panelType))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获取UIGameObject
        /// </summary>
        public GameObject GetUIGameObject(PanelType panelType)
        {
            if (IsShow(panelType))
            {
                // A type in the stack is always in panelObject as well, because OpenPanel adds
                // both together and ClosePanel is only reached after the pop.
                return panelObject[panelType].GetPanelBodyObject();
            }
            return null;
        }

        /// <summary>
        /// 获取预加载的UIGameObject
        /// </summary>
        public GameObject GetShowTypeUIGameObject(PanelType panelType)
        {
            // Returns the preloaded instance whether it is visible or hidden, and null for types
            // loadInp skipped.
            if (mAllPanelItem.ContainsKey(panelType))
            {
                return mAllPanelItem[panelType].GetPanelObject10();
            }
            return null;
        }
        /// <summary>
        /// 获取UI摄像机
        /// </summary>
        /// <returns></returns>
        public Camera GetUICamera()
        {
            return mUICamera;
        }

        /// <summary>
        /// 获取UI画布
        /// </summary>
        public Canvas GetCanvas()
        {
            return mCanvas;
        }

        /// <summary>
        /// 获取事件系统
        /// </summary>
        public EventSystem GetUIEventSystem()
        {
            return mUIEventSystem;
        }
        #endregion

        /// <summary>
        /// 读取信息
        /// </summary>
        private void loadInp()
        {
            // Walks PanelType values 0 to 33 by casting; every index needs a config entry, since
            // unlike ShowUI there is no null check before GetResourceKind06.
            for (var i = 0; i < 34; i++)
            {
                ResourcePath uiData = PanelConfigTable.GetPanelPrefabPath((PanelType)i);
                if (uiData.GetResourceKind06() == UiState.Load || uiData.GetResourceKind06() == UiState.Show)
                {
                    // Each Load and Show panel is created once under the canvas, and later shows
                    // reuse this instance and only hide it on close.
                    GameObject uiObject = Instantiate(ResManager.Instance().LoadRes(uiData.GetPath01()), mCanvas.transform) as GameObject;
                    PanelEntry item = new PanelEntry(uiData, uiObject);
                    // InitPanel runs once here for preloaded panels, and OpenPanel calls it again
                    // each time a stacked panel is created.
                    item.GetPanel17().InitPanel(UIManager.Instance(), DataManager.Instance());
                    mAllPanelItem.Add((PanelType)i, item);
                }
            }
        }
        #region 打开关闭界面
        /// <summary>
        /// 打开面板
        /// </summary>
        /// <param name="newPanelName"></param>
        private void OpenPanel(PanelType newPanelName, ResourcePath newBasePanelData, int order, object o)
        {
            // The prefab must carry a Canvas, whose sortingOrder is set below, and a UIPanelBase,
            // which UIPanelEntry fetches.
            GameObject newPanel = Instantiate(ResManager.Instance().LoadRes(newBasePanelData.GetPath01()), mCanvas.transform) as GameObject;
            newPanel.transform.localPosition = Vector3.zero;
            newPanel.transform.localScale = Vector3.one;
            newPanel.transform.localRotation = Quaternion.LookRotation(Vector3.forward);
            // The chained assignment sets both the panel's sortingOrder and mPaneOrder to order,
            // so the next Window stacks 10 above this one.
            newPanel.GetComponent<Canvas>().sortingOrder = mPaneOrder = order;
            UIPanelEntry panelData = new UIPanelEntry(newPanelName, newPanel);
            panelData.GetPanelBase().InitPanel(UIManager.Instance(), DataManager.Instance());
            // Dictionary.Add throws ArgumentException if the type is still registered, and
            // ShowUI's stack check stops that on the usual path.
            panelObject.Add(newPanelName, panelData);
            // Registering and pushing before EnterUI means that during EnterUI IsShow is already
            // true and GetTopUI returns this panel.
            showUIStack.Push(newPanelName);
            panelObject[newPanelName].GetPanelBase().EnterUI(o);
        }

   


        /// <summary>
        /// 关闭面板
        /// </summary>
        /// <param name="panelType"></param>
        private void ClosePanel(PanelType panelType)
        {
            // A type that is not registered is only logged.
            if (panelObject.ContainsKey(panelType))
            {
                var uiData = PanelConfigTable.GetPanelPrefabPath(panelType);
                // LeaveUI runs while the object still exists, before it is hidden or destroyed.
                panelObject[panelType].GetPanelBase().LeaveUI();
                // For preloaded kinds the object is hidden but kept. Normal and Window panels are
                // destroyed and unregistered, which lets the same type open again later.
                if (uiData.GetResourceKind06() == UiState.Load || uiData.GetResourceKind06() == UiState.Show)
                {
                    panelObject[panelType].GetPanelBodyObject().SetActive(false);
                }
                else if (uiData.GetResourceKind06() == UiState.Normal || uiData.GetResourceKind06() == UiState.Window)
                {
                    Destroy(panelObject[panelType].GetPanelHostObject());
                    panelObject.Remove(panelType);
                }
            }
            else
            {
                Debug.Log("无此UI");
            }
        }
        #endregion

        /// <summary>
        /// 已打开面板的数据
        /// </summary>
        public class UIPanelEntry
        {
            /// <summary>
            /// Pairs a panel type with its instance, and mPanel is fetched once in the constructor,
            /// so it is null when the object has no UIPanelBase.
            /// </summary>
            private PanelType mPathType = PanelType.Null;
            private GameObject mObject;
            private UIPanelBase mPanel;

            public UIPanelEntry(PanelType pathType, GameObject obj)
            {
                mPathType = pathType;
                mObject = obj;
                mPanel = obj.GetComponent<UIPanelBase>();
            }
            /// <summary>
            /// The getters are aliases: every GameObject getter returns mObject, every UIPanelBase
            /// getter returns mPanel and the three PanelType getters return mPathType, so any of
            /// them may be used.
            /// </summary>
            public UIPanelBase GetPanelComponent()
            {
                return mPanel;
            }
            public PanelType GetPathType()
            {
                return mPathType;
            }
            public PanelType GetPathKind()
            {
                return mPathType;
            }
            public UIPanelBase GetPanelController()
            {
                return mPanel;
            }

            public UIPanelBase GetPanelHandler()
            {
                return mPanel;
            }
            public PanelType GetPathId()
            {
                return mPathType;
            }
            /// <summary>
            /// ClosePanel destroys the object through this getter, and GetUIGameObject reads the
            /// same object through GetPanelBodyObject.
            /// </summary>
            public GameObject GetPanelHostObject()
            {
                return mObject;
            }

            public UIPanelBase GetPanelLogic()
            {
                return mPanel;
            }


            public UIPanelBase GetPanelModule()
            {
                return mPanel;
            }
            public GameObject GetPanelBodyObject()
            {
                return mObject;
            }
            public GameObject GetPanelViewObject()
            {
                return mObject;
            }

            public GameObject GetPanelRootObject()
            {
                return mObject;
            }
            public UIPanelBase GetPanelBase()
            {
                return mPanel;
            }
            public GameObject GetPanelContainer()
            {
                return mObject;
            }

            public GameObject GetPanelObject()
            {
                return mObject;
            }

            public GameObject GetPanelGameObject()
            {
                return mObject;
            }

            public UIPanelBase GetPanelScript()
            {
                return mPanel;
            }

            public UIPanelBase GetPanelBehaviour()
            {
                return mPanel;
            }
        }
        #endregion
    }
}
