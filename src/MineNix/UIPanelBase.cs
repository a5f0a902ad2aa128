using UnityEngine;

namespace MineNix
{
	/// <summary>
	/// Base for UI panels. A manager setter (SetManagers, InitPanel, BindManagers and the like)
	/// must run before any request or GetModule call, since both fields start null.
	/// </summary>
	public class UIPanelBase : MonoBehaviour
	{
		/// <summary>
		/// Receives every open, close and stack request from this panel; all forwarding methods
		/// below dereference it without a null check.
		/// </summary>
		private UIManager uiManager;

		/// <summary>
		/// Source for GetModule; stays null until one of the manager setters runs.
		/// </summary>
		private DataManager dataManager;

		/// <summary>
		/// The Get...Canvas methods differ only in the text they log; each returns the Canvas on
		/// this same GameObject, not on a parent, and logs then returns null when there is none.
		/// </summary>
		public Canvas GetBoxRatioCanvas()
		{
			// GetComponent runs twice on success; caching the first result would save a lookup
			// without changing the outcome.
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			// A missing Canvas is reported through the log only, so callers must handle the null
			// themselves.
			Debug.LogError((object)"boxRatio");
			return null;
		}

		public virtual void OnPanelOpened()
		{
		}

		/// <summary>
		/// Show and hide variants here only toggle the GameObject's active state and ignore data;
		/// overrides that need the payload must read it before calling base.
		/// </summary>
		public virtual void ShowPanel(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public Canvas GetNameCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"name");
			return null;
		}

		/// <summary>
		/// OpenSubPanel, OpenChildPanel and OpenOverlayPanel all reach the same manager call, so
		/// they act identically.
		/// </summary>
		public void OpenSubPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowDayVideoPanel(panelType, data);
		}

		/// <summary>
		/// ClearBlocker, ClearOverlay and ClearMask all make the same RestartPanelStack(false)
		/// call.
		/// </summary>
		public void ClearBlocker()
		{
			uiManager.RestartPanelStack(false);
		}

		public Canvas GetAssetBundleCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)".assetbundle");
			return null;
		}

		public virtual void HidePanel(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public virtual void OnPanelUpdated()
		{
		}

		public void OpenChildPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowDayVideoPanel(panelType, data);
		}

		public virtual void HideOnLeave(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public Canvas GetNodeCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"node");
			return null;
		}

		public Canvas GetIdCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"id");
			return null;
		}

		public virtual void OnPanelRefresh()
		{
		}

		public Canvas GetAtlasCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"AtlasUI/ResUISprites");
			return null;
		}

		public virtual void OnPanelFocus()
		{
		}

		public void OpenOverlayPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowDayVideoPanel(panelType, data);
		}

		public Canvas GetGoldCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"gold");
			return null;
		}

		public virtual void OnPanelPause()
		{
		}

		public void PushPanel(PanelType panelType, object data = null)
		{
			uiManager.OpenIconPanel(panelType, data);
		}

		public void ShowNestedUI(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public virtual void HideOnClose(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		/// <summary>
		/// ResetFocus, ResetCursor, ResetInput and ResetScroll all make the same
		/// PopPanelStack(false) call.
		/// </summary>
		public void ResetFocus()
		{
			uiManager.PopPanelStack(false);
		}

		public virtual void OnPanelClosing()
		{
		}

		public Canvas GetDescCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"des");
			return null;
		}

		public void ResetNavigation()
		{
			uiManager.UnwindBusinessStack(false);
		}

		public virtual void OnPanelResume()
		{
		}

		public virtual void OnPanelDestroyed()
		{
		}

		/// <summary>
		/// The manager setters all assign both fields the same way; a later call replaces the
		/// earlier references.
		/// </summary>
		public virtual void SetManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void HideOnExit(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public Canvas GetWeightsCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"weights");
			return null;
		}

		public void ResetCursor()
		{
			uiManager.PopPanelStack(false);
		}

		public virtual void HideOnDisable(object data = null)
		{
			base.gameObject.SetActive(value: false);
		}

		public void ResetInput()
		{
			uiManager.PopPanelStack(false);
		}

		/// <summary>
		/// Throws NullReferenceException if no manager setter has run yet.
		/// </summary>
		public T GetModule<T>() where T : ModuleBase
		{
			return dataManager.GetModule<T>();
		}

		public Canvas GetSetFailedCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"设置失败");
			return null;
		}

		public virtual void LeaveUI()
		{
		}

		public void ResetScroll()
		{
			uiManager.PopPanelStack(false);
		}

		public void ClearOverlay()
		{
			uiManager.RestartPanelStack(false);
		}

		public void SendToPanel(PanelType panelType, object data = null)
		{
			uiManager.ShowNamedPanel(panelType, data);
		}

		public virtual void InitPanel(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void OnPanelHidden()
		{
		}

		/// <summary>
		/// ConfirmPanel and the OpenConfirm... methods all pass panelType and data to the same
		/// StopSkill call.
		/// </summary>
		public void ConfirmPanel(PanelType panelType, object data = null)
		{
			uiManager.StopSkill(panelType, data);
		}

		public Canvas GetPostCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"POST");
			return null;
		}

		public virtual void BindManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void AssignManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void ShowOnResume(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void AttachManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public virtual void OnPanelShown()
		{
		}

		public void ShowUI(PanelType panelType, object data = null)
		{
			uiManager.ShowUI(panelType, data);
		}

		public void OpenConfirmDialog(PanelType panelType, object data = null)
		{
			uiManager.StopSkill(panelType, data);
		}

		public virtual void LinkManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public void OpenConfirmPopup(PanelType panelType, object data = null)
		{
			uiManager.StopSkill(panelType, data);
		}

		public virtual void ShowOnFocus(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void ConnectManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		/// <summary>
		/// Checks only this GameObject, so the script must sit on the node that holds the Canvas.
		/// </summary>
		public Canvas GetCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"UI脚本没有在总结点上");
			return null;
		}

		public virtual void EnterUI(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public virtual void OnPanelLoaded()
		{
		}

		public virtual void OnPanelEnabled()
		{
		}

		public virtual void ShowOnOpen(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}

		public Canvas GetDashCanvas()
		{
			if (base.gameObject.GetComponent<Canvas>() != null)
			{
				return base.gameObject.GetComponent<Canvas>();
			}
			Debug.LogError((object)"-");
			return null;
		}

		public virtual void WireManagers(UIManager manager, DataManager dataSource)
		{
			uiManager = manager;
			dataManager = dataSource;
		}

		public void OpenMessagePanel(PanelType panelType, object data = null)
		{
			uiManager.OpenRewardPanel(panelType, data);
		}

		public void ClearMask()
		{
			uiManager.RestartPanelStack(false);
		}

		public virtual void OnPanelDisabled()
		{
		}

		public void CloseUI()
		{
			uiManager.CloseUI(false);
		}

		public void OpenConfirmBox(PanelType panelType, object data = null)
		{
			uiManager.StopSkill(panelType, data);
		}

		public virtual void ShowOnRefresh(object data = null)
		{
			base.gameObject.SetActive(value: true);
		}
	}
}
