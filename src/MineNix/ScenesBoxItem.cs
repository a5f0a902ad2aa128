namespace MineNix
{
	/// <summary>
	/// 场景_箱子物体控制脚本
	/// </summary>
	public class ScenesBoxItem : ScenesItemBase
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ScenesBoxItem()
		{

		}
	}
}
