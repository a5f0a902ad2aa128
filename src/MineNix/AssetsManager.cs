/*
 * Keeps one name-to-object dictionary of Unity assets and offers three groups of public methods
 * around it. The Add and Store methods print the key and the object's name, then put the object
 * under that key, replacing any earlier entry. The Clear-style methods all empty that same
 * dictionary. The Load and Get methods never touch the dictionary: each builds a file path under
 * Application.persistentDataPath from the name plus fixed text, opens that asset bundle, loads the
 * asset of the same name, unloads the bundle and returns the asset. A caller that wants a loaded
 * asset kept must hand it to a Store method itself.
 */
using System.Collections.Generic;
using UnityEngine;

namespace MineNix
{
	public class AssetsManager : ManagerBase<AssetsManager>
	{
		/// <summary>
		/// Has no body, so calling it sets nothing up; the dictionary is already created by its
		/// field initializer and is usable without this call.
		/// </summary>
		public void Init()
		{
		}

		/// <summary>
		/// Replace-or-add: the ContainsKey check sends an existing key to the indexer, so Add never
		/// meets a duplicate key, which would throw ArgumentException. Storing "hero" twice leaves
		/// one entry holding the second object. Both print calls run first, so a null obj throws at
		/// obj.name before anything is stored, and a null name throws ArgumentNullException in
		/// ContainsKey.
		/// </summary>
		public void AddAssets(string name, Object obj)
		{
			MonoBehaviour.print("Setname:" + name);
			MonoBehaviour.print("SetObj" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void CheckLoaderHealth()
		{
		}

		/// <summary>
		/// Clear drops only the dictionary's references. It neither unloads nor destroys the
		/// objects, which stay alive while other code still holds them.
		/// </summary>
		public void RemoveAllAssets()
		{
			this.mAssetDic.Clear();
		}

		public void ClearAssets()
		{
			this.mAssetDic.Clear();
		}

		public Object GetAssetsBundle(string name)
		{
			// The bundle is released after the asset is loaded, so the same name can be loaded
			// again through this method. For "hero", the path is
			// persistentDataPath + "/Assetbundle/Assets/hero.assetbundle", and the asset inside
			// the bundle must also be called "hero".
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "/Assetbundle/Assets/" + name + ".assetbundle");
			// If LoadFromFile could not open a bundle at that path it returns null, and this call
			// then throws instead of returning null. A bundle without an asset of this name makes
			// LoadAsset return null, which is passed back unchanged.
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		/// <summary>
		/// Writes into the same dictionary as AddAssets with the same replace-or-add steps. A key
		/// stored here can therefore overwrite, or be overwritten by, a call to any other Store
		/// method; only the printed text differs.
		/// </summary>
		public void StoreAnalyticsAsset(string name, Object obj)
		{
			MonoBehaviour.print("GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + name);
			MonoBehaviour.print("japanese" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void WipeAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void SetupPlaceholderHooks()
		{
		}

		/// <summary>
		/// The path is persistentDataPath, then fixed text, then the name, then a fixed suffix,
		/// joined with no added separator. The file must exist under exactly that combined name, or
		/// the LoadAsset call on the next line throws.
		/// </summary>
		public Object LoadWebVersionAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "/painful2Web/version/get.do" + name + "死亡，游戏结束");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public void EmptyAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void ClearAssetLookup()
		{
			this.mAssetDic.Clear();
		}

		/// <summary>
		/// Same replace-or-add steps as AddAssets. The key is shared with every other Store method,
		/// so callers using the same name for different kinds of asset keep only the last one.
		/// </summary>
		public void StoreRoleAsset(string name, Object obj)
		{
			MonoBehaviour.print("isAddRole" + name);
			MonoBehaviour.print("AtlasUI/ResUISprites" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void ResetLoaderCounters()
		{
		}

		public void ClearLoadedAssets()
		{
			this.mAssetDic.Clear();
		}

		public void PurgeAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void ClearCachedEntries()
		{
			this.mAssetDic.Clear();
		}

		public void ClearAssetMap()
		{
			this.mAssetDic.Clear();
		}

		public void ResetAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void DropAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void ClearAllEntries()
		{
			this.mAssetDic.Clear();
		}

		/// <summary>
		/// A null obj fails at the second print before the dictionary changes, the same as in every
		/// other Store method here.
		/// </summary>
		public void StorePackageAsset(string name, Object obj)
		{
			MonoBehaviour.print("w" + name);
			MonoBehaviour.print("getPackageManager" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void FlushAssetCache()
		{
			this.mAssetDic.Clear();
		}

		public void ClearAssetDictionary()
		{
			this.mAssetDic.Clear();
		}

		/// <summary>
		/// The first print adds fixed text before the name, and the second prints obj.name on its
		/// own.
		/// </summary>
		public void StoreNextItemAsset(string name, Object obj)
		{
			MonoBehaviour.print("获得下一个" + name);
			MonoBehaviour.print("" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void StoreItemNumAsset(string name, Object obj)
		{
			MonoBehaviour.print("itemNum" + name);
			MonoBehaviour.print("s" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void StoreAssetBundleEntry(string name, Object obj)
		{
			MonoBehaviour.print("/Assetbundle/Assets" + name);
			MonoBehaviour.print("todayTotal" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		/// <summary>
		/// The first printed text is joined to the name with +, not formatted, so the placeholder
		/// in it appears literally in the log.
		/// </summary>
		public void StoreImageAsset(string name, Object obj)
		{
			MonoBehaviour.print("SharedImg_{0}.png" + name);
			MonoBehaviour.print("读表有问题，已有id" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void StoreUiAsset(string name, Object obj)
		{
			MonoBehaviour.print("isOpen" + name);
			MonoBehaviour.print("无此UIid" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void StoreClothAsset(string name, Object obj)
		{
			MonoBehaviour.print("clothIdList" + name);
			MonoBehaviour.print("gaoxing" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		/// <summary>
		/// This method and the other parameterless methods with empty bodies change no state.
		/// Calling them in any order, or not at all, has no effect on the dictionary or on loading.
		/// </summary>
		public void PrepareStartupState()
		{
		}

		public void OnLoaderIdle()
		{
		}

		public void InitializeLoaderState()
		{
		}

		public void ConfigureLoaderDefaults()
		{
		}

		public void ShutdownLoaderHooks()
		{
		}

		public void TickLoaderQueue()
		{
		}

		public void RegisterLoaderCallbacks()
		{
		}

		public void BeginLoaderWarmup()
		{
		}

		public void PreloadDefaultBundles()
		{
		}

		public void ValidateLoaderPaths()
		{
		}

		/// <summary>
		/// Same upsert as the other Store methods. After any Clear-style call, the next store of a
		/// key goes through Add again.
		/// </summary>
		public void StoreCustomDimensionAsset(string name, Object obj)
		{
			MonoBehaviour.print("custom dimensions" + name);
			MonoBehaviour.print("无此ID" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void ReserveLoaderSlots()
		{
		}

		public void StoreCoinEntryAsset(string name, Object obj)
		{
			MonoBehaviour.print("金币进入触发" + name);
			MonoBehaviour.print("spine" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void StoreSandAsset(string name, Object obj)
		{
			MonoBehaviour.print("driftSand" + name);
			MonoBehaviour.print("yyyy-MM-dd" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		/// <summary>
		/// Builds the same path and loads the same asset as GetAssetsBundle, so for equal names
		/// both return the same result.
		/// </summary>
		public Object GetAssetsObject(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "/Assetbundle/Assets/" + name + ".assetbundle");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public void StoreDelayedAsset(string name, Object obj)
		{
			MonoBehaviour.print("delayTime" + name);
			MonoBehaviour.print("\\n" + obj.name);
			if (this.mAssetDic.ContainsKey(name))
			{
				this.mAssetDic[name] = obj;
				return;
			}
			this.mAssetDic.Add(name, obj);
		}

		public void ClearCacheStore()
		{
			this.mAssetDic.Clear();
		}

		public Object LoadFilesTagBundleAsset(string name)
		{
			// The name sits between two pieces of fixed text with no slash before it. The file
			// must therefore lie directly under the parent of persistentDataPath's last folder,
			// with the whole joined string as its name.
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "</color>" + name + "files.Length:");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadFileBundleAsset(string name)
		{
			// The bundle is released after the asset is loaded, so calling again with the same name
			// can reopen the file.
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "判断合体出错" + name + "isShow");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadLoginPanelAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + name + "UILayer/LoginPanel");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadDeletedBundleAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "unity " + name + "被删掉了");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadWeightsAsset(string name)
		{
			// Worked example: name "w1" opens persistentDataPath + "levelTaskIdw1weights" and then
			// asks that bundle for an asset called "w1".
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "levelTaskId" + name + "weights");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadUpPosAsset(string name)
		{
			// For name "a" the file opened is persistentDataPath + "upPosas", and the asset loaded
			// from it is "a".
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "upPos" + name + "s");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadPrefabBuildAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "GamePrefab/Build/kongbai" + name + "setEnabledVerboseLog");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		/// <summary>
		/// Follows the same open, load, unload steps as the other loaders. Only the fixed text
		/// around the name differs.
		/// </summary>
		public Object LoadAndUnloadBundleAsset(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "achieveId" + name + "加载等级对应");
			Object result = assetBundle.LoadAsset(name);
			// Unload(false) frees the bundle but keeps objects already loaded from it, which
			// includes the one returned here.
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadStageDesAndUnload(string name)
		{
			// For name "s1" the path is persistentDataPath + "gaoxings1stageDes".
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "gaoxing" + name + "stageDes");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadConsumeAndUnload(string name)
		{
			// If LoadFromFile fails, the exception comes from LoadAsset here, so the caller cannot
			// tell a missing file apart from other null failures.
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "moneyConsume" + name + "type");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadJingxiaAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "读表有问题，已有id" + name + "isJingxia");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadMaskAssetAndUnload(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "fatigueSkill" + name + "此场景未添加遮罩");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadShowTypeAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "name" + name + "showType");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadHeavenAsset(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "天堂加载完成" + name + "-");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadOrderIndexAsset(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "order_index" + name + "");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadGoldBundleAndUnload(string name)
		{
			// For name "k" the file is persistentDataPath + "keykgold".
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "key" + name + "gold");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadStatusAsset(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "isShow" + name + "人物状态读表完成");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadLeftDataAsset(string name)
		{
			// The bundle is unloaded before returning, so a second call with the same name opens
			// the file again rather than failing on a bundle that is still loaded.
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "isLeft" + name + "data");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadPathAsset(string name)
		{
			// The only separator added is the slash before the name. Any subfolder therefore has
			// to be part of the name itself, and the same string is then passed to LoadAsset as
			// the asset's name.
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "/" + name + "");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public void ReleaseLoaderHandles()
		{
		}

		public Object LoadSystemTimeAsset(string name)
		{
			// For name "t" the path is persistentDataPath + "SystemTimeObjts".
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "SystemTimeObj" + name + "s");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadRewardAsset(string name)
		{
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "死亡，游戏结束" + name + "rewardItem3Num");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		public Object LoadLandBundleAsset(string name)
		{
			// Uses the same fixed prefix text as LoadLoginPanelAsset but a different suffix. The
			// two methods open the same file only if the suffixes happen to meet in the joined
			// path.
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "GameAnalytics: REMEMBER THE SDK NEEDS TO BE MANUALLY INITIALIZED NOW" + name + "land");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadCloudAnimAsset(string name)
		{
			AssetBundle ab = AssetBundle.LoadFromFile(Application.persistentDataPath + "setCustomDimension03" + name + "云动画调用");
			Object obj = ab.LoadAsset(name);
			ab.Unload(false);
			return obj;
		}

		public Object LoadRegisteredAssetAndUnload(string name)
		{
			// Unload(false) keeps the returned object valid after the bundle is released, as in
			// every loader here.
			AssetBundle assetBundle = AssetBundle.LoadFromFile(Application.persistentDataPath + "注册短load" + name + "");
			Object result = assetBundle.LoadAsset(name);
			assetBundle.Unload(false);
			return result;
		}

		/// <summary>
		/// String keys compare ordinally and case-sensitively by default, so "Hero" and "hero" are
		/// separate entries. Dictionary is not thread-safe and no lock is taken here, so concurrent
		/// Store and Clear calls can corrupt it.
		/// </summary>
		private Dictionary<string, Object> mAssetDic = new Dictionary<string, Object>();
	}
}
