/*
 * Unity entry component that, on scene start, initializes each singleton manager in the fixed
 * order written below.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;


namespace MineNix
{
	//游戏流程管理入口主控类。
	public class testMain : MonoBehaviour
	{
		/// <summary>
		/// 游戏流程控制
		/// </summary>
		void Start()
		{
			// Unity calls Start once, before this component's first Update, so each Init here runs
			// once per instance.
			UIManager.Instance().Init();
			ResManager.Instance().Init();
			MessageManager.Instance().Init();
			ChangeState.Instance().Init();
			NetManager.Instance().Init();
			GameManager.Instance().Init();
			DataManager.Instance().Init();
			AssetsManager.Instance ().Init ();
			VoiceManager.Instance ().Init ();
			CoroutineMgr.Instance ().Init ();
		}
	}
}
