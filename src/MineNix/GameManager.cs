/*
 * Singleton manager that attaches helper components to its game object, holds an on/off flag, and
 * offers asset unloading, garbage collection and quitting.
 */
using System;
using UnityEngine;

namespace MineNix
{
	public class GameManager : ManagerBase<GameManager>
	{
		private bool fz;

		public void GCDisable()
		{
		}

		public bool Enabled
		{
			get
			{
				return fz;
			}
			set
			{
				fz = value;
			}
		}

		public bool KFCILHOLPHA => Enabled;

		public void GCEnable()
		{
		}

		public void GCClear()
		{
			// Unloads unused assets, then forces a collection and blocks until pending finalizers
			// have run.
			Resources.UnloadUnusedAssets();
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		public void Init()
		{
			// Each call adds another copy of every component below.
			base.gameObject.AddComponent<PhotoTool>();
			base.gameObject.AddComponent<ShowModel>();
			base.gameObject.AddComponent<HttpTools>();
			base.gameObject.AddComponent<HttpUse>();
			base.gameObject.AddComponent<AdultVerification>();
			base.gameObject.AddComponent<Social.PELDEFENNativeShare>();
		}

		public void QuiteGame()
		{
			Application.Quit();
		}
	}
}
