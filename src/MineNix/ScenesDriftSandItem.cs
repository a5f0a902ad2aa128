#if UNITY_EDITOR
using Sirenix.OdinInspector;
#endif
using UnityEngine;

namespace MineNix
{
	/// <summary>
	/// 场景_流沙物体控制脚本
	/// </summary>
	public class ScenesDriftSandItem : ScenesItemBase
	{
		/// <summary>
		/// 累计的速度变化
		/// </summary>
		private float addedSpeed;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ScenesDriftSandItem()
		{

		}

#if UNITY_EDITOR
		[FoldoutGroup(" // 编辑器操作 @ 慎重使用！ @ 下拉菜单", expanded: false)] [Button("> “手动执行” OnSandTrigger", ButtonSizes.Medium)] [PropertyOrder(79)] [DisableInEditorMode]  [DisableInPlayMode]  [GUIColor(1, 0.65f, 0)]
#endif
		/// <summary>
		/// 触发流沙，减速
		/// </summary>
		public void OnSandTrigger()
		{
			float speedChange = -1;
			addedSpeed += speedChange;
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SceneItem_Sand_AddSpeed, speedChange);
		}

		/// <summary>
		/// 撤销累计的速度变化
		/// </summary>
		private void ResetAddedSpeed()
		{
			MineNix.ManagerBase<MineNix.MessageManager>.Instance().SendMessage(GameEventId.SceneItem_Sand_AddSpeed, -addedSpeed);
			addedSpeed = 0;
		}

		/// <summary>
		/// 离开
		/// </summary>
		public override void Leave()
		{
			base.Leave();
			ResetAddedSpeed();
		}
	}
}
