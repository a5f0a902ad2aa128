/// <summary>
/// Maps a PanelType value to a new ResourcePath holding a prefab path under "UILayer/" and a
/// UiState category, so panel loading code can learn both where the prefab lives and which state
/// group it belongs to. The class holds no state, and each call builds a fresh ResourcePath. Types
/// without a case yield null, so a caller must check the result before loading.
/// </summary>
public class PanelConfigTable
{
	/// <summary>
	/// A new PanelType needs its own case here; otherwise it falls to the default branch and
	/// returns null.
	/// </summary>
	public static ResourcePath GetPanelPrefabPath(PanelType panelType)
	{
		switch (panelType)
		{
		case PanelType.LoadingPanel:
			// The four loading-style panels (LoadingPanel, WhiteLoadPanel, ShortLoad and
			// CloudLoadPanel) share UiState.Load. The other cases use Normal, Window or Show.
			return new ResourcePath("UILayer/LoadingPanel", UiState.Load);
		case PanelType.WhiteLoadPanel:
			return new ResourcePath("UILayer/WhiteLoadPanel", UiState.Load);
		case PanelType.LoginPanel:
			return new ResourcePath("UILayer/LoginPanel", UiState.Normal);
		case PanelType.ServerPanel:
			return new ResourcePath("UILayer/ServerPanel", UiState.Window);
		case PanelType.ShortLoad:
			return new ResourcePath("UILayer/ShortLoad", UiState.Load);
		case PanelType.NullPanel:
			return new ResourcePath("UILayer/NullPanel", UiState.Normal);
		// The prefab name need not match the enum name: LowTip resolves to "UILayer/LowTipPanel".
		// SeleTip and FoceTip below also add the "Panel" suffix, and these three tips are the only
		// cases using UiState.Show.
		case PanelType.LowTip:
			return new ResourcePath("UILayer/LowTipPanel", UiState.Show);
		case PanelType.SeleTip:
			return new ResourcePath("UILayer/SeleTipPanel", UiState.Show);
		case PanelType.FoceTip:
			return new ResourcePath("UILayer/FoceTipPanel", UiState.Show);
		case PanelType.MainCityPanel:
			return new ResourcePath("UILayer/MainCityPanel", UiState.Normal);
		case PanelType.LosePanel:
			return new ResourcePath("UILayer/LosePanel", UiState.Normal);
		case PanelType.StartGamePanel:
			return new ResourcePath("UILayer/StartGamePanel", UiState.Normal);
		case PanelType.RevivalPanel:
			return new ResourcePath("UILayer/RevivalPanel", UiState.Window);
		case PanelType.ChapterPanel:
			return new ResourcePath("UILayer/ChapterPanel", UiState.Window);
		case PanelType.VerificationPanel:
			return new ResourcePath("UILayer/VerificationPanel", UiState.Window);
		case PanelType.WarmTwoPanel:
			return new ResourcePath("UILayer/WarmTwoPanel", UiState.Window);
		case PanelType.SLGMainPanel:
			return new ResourcePath("UILayer/SLGMainPanel", UiState.Normal);
		case PanelType.ClothStorePanel:
			return new ResourcePath("UILayer/ClothStorePanel", UiState.Window);
		case PanelType.TaskStagePanel:
			return new ResourcePath("UILayer/TaskStagePanel", UiState.Window);
		case PanelType.ChangeSkinPanel:
			return new ResourcePath("UILayer/ChangeSkinPanel", UiState.Window);
		case PanelType.UpResultPanel:
			return new ResourcePath("UILayer/UpResultPanel", UiState.Window);
		case PanelType.StoreGetPanel:
			return new ResourcePath("UILayer/StoreGetPanel", UiState.Window);
		case PanelType.BackpackPanel:
			return new ResourcePath("UILayer/BackpackPanel", UiState.Window);
		case PanelType.CloudLoadPanel:
			return new ResourcePath("UILayer/CloudLoadPanel", UiState.Load);
		case PanelType.ItemInfoTipPanel:
			return new ResourcePath("UILayer/ItemInfoTipPanel", UiState.Window);
		case PanelType.BulletinPanel:
			return new ResourcePath("UILayer/BulletinPanel", UiState.Window);
		case PanelType.OperatingInstructionsPanel:
			return new ResourcePath("UILayer/OperatingInstructionsPanel", UiState.Window);
		case PanelType.SetGamePanel:
			return new ResourcePath("UILayer/SetGamePanel", UiState.Window);
		case PanelType.TurntablePanel:
			return new ResourcePath("UILayer/TurntablePanel", UiState.Window);
		case PanelType.DailySigninPanel:
			return new ResourcePath("UILayer/DailySigninPanel", UiState.Window);
		case PanelType.AchieveRewardPanel:
			return new ResourcePath("UILayer/AchieveRewardPanel", UiState.Window);
		case PanelType.AtatisticPanel:
			return new ResourcePath("UILayer/AtatisticPanel", UiState.Window);
		case PanelType.GetItemPanel:
			return new ResourcePath("UILayer/GetItemPanel", UiState.Window);
		case PanelType.GetRoleShowPanel:
			return new ResourcePath("UILayer/GetRoleShowPanel", UiState.Window);
		// Any PanelType not listed above returns null rather than throwing. This includes integer
		// values cast to the enum that match no member.
		default:
			return null;
		}
	}
}
