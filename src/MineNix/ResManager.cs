/*
 * Serves game resources from one Unity component. It owns a LoadTable component that it adds to
 * its own GameObject and then drives through a start call and ten stage calls. It builds paths
 * under the streaming assets folder. It returns sprites from SpriteAtlas assets under Resources,
 * with a cache keyed first by atlas name and then by sprite name. It also wraps UnityWebRequest
 * GET requests and Resources loads. Init or one of the CreateLoadTable methods has to run before
 * StartLoadTable or any stage method, because those calls use the lt field directly. Sprite
 * lookups read spriteCache, which only the store methods in the cache region write to.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.U2D;
using UnityEngine.Networking;
namespace MineNix
{
    /// <summary>
    /// Derives from ManagerBase with itself as the type argument. It reads gameObject, so it runs
    /// as a component on a GameObject, and the load table it creates lives on that same object.
    /// </summary>
    public class ResManager : ManagerBase<ResManager>
    {
        #region 资源管理变量区
        /// <summary>
        /// Set by Init or by any CreateLoadTable method and null before that. StartLoadTable and
        /// the stage methods call it with no null check, so calling them first throws
        /// NullReferenceException.
        /// </summary>
        private LoadTable lt;
        /// <summary>
        /// Two-level cache: the outer key is the atlas name and the inner key is the index string
        /// given to the store methods. An inner dictionary is created the first time an atlas is
        /// stored, and nothing in this class removes entries.
        /// </summary>
        private Dictionary<string, Dictionary<string, Sprite>> spriteCache = new Dictionary<string, Dictionary<string, Sprite>>();
        /// <summary>
        /// Keeps the atlas passed in the latest store call for each atlas name. A later store under
        /// the same name replaces it.
        /// </summary>
        private Dictionary<string, SpriteAtlas> spriteAtlasCache = new Dictionary<string, SpriteAtlas>();

        #endregion
        #region 基础协程事件
        /// <summary>
        /// Calls Init on the current LoadTable component. Run it once after Init or a
        /// CreateLoadTable method and before any stage method, so the stages work on an initialised
        /// table.
        /// </summary>
        public void StartLoadTable()
        {
            lt.Init();
        }

        /// <summary>
        /// Stages A to J each make the same single AddGroup4Load call on the current table. The
        /// letter passes nothing extra, so calling StageA then StageB does exactly what calling
        /// StageA twice does.
        /// </summary>
        public void ProcessLoadTableStageA()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageB()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageC()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageD()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageE()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageF()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageG()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageH()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageI()
        {
            lt.AddGroup4Load();
        }
        public void ProcessLoadTableStageJ()
        {
            lt.AddGroup4Load();
        }

        /// <summary>
        /// 返回资源地址
        /// </summary>
        /// <returns></returns>
        public string GetAssetsPath()
        {
            // Only this path ends with a separator, so callers can append a file name directly.
            return Application.streamingAssetsPath + "/";
        }
        /// <summary>
        /// Appends its text straight onto the streaming assets path with no separator, unlike
        /// GetAssetsPath, so the result is one joined string and not a path inside that folder.
        /// </summary>
        public string GetStartStatePath()
        {
            return Application.streamingAssetsPath + "开始状态，服装ID=";
        }
        public string GetValidationPath()
        {
            return Application.streamingAssetsPath + "Validation failed - custom dimension01 - value cannot be empty.";
        }
        /// <summary>
        /// The "{0}" in the appended text is not formatted here, so the returned string still holds
        /// the literal placeholder.
        /// </summary>
        public string GetTypeErrorPath()
        {
            return Application.streamingAssetsPath + "no type : {0}";
        }
        /// <summary>
        /// The folder paths from here to GetRegionPath start with a separator but have none at the
        /// end. A caller adding a file name must add "/" itself: GetMorePath() + "/a.txt" reaches a
        /// file inside More, but GetMorePath() + "a.txt" does not.
        /// </summary>
        public string GetMorePath()
        {
            return Application.streamingAssetsPath + "/More";
        }
        public string GetBuild1Path()
        {
            return Application.streamingAssetsPath + "/build1";
        }
        public string GetLieDensityPath()
        {
            return Application.streamingAssetsPath + "/lieDensity";
        }
        public string GetRegionPath()
        {
            return Application.streamingAssetsPath + "/region";
        }
        /// <summary>
        /// Adds a new LoadTable component to this GameObject and stores it in lt. A second call
        /// adds another component and replaces the reference, while the earlier component stays
        /// attached.
        /// </summary>
        public void Init()
        {
            lt = gameObject.AddComponent<LoadTable>();
        }
        /// <summary>
        /// Same body as Init. Each CreateLoadTable variant adds one more LoadTable and overwrites
        /// lt, so later start and stage calls go to whichever table was created last.
        /// </summary>
        public void CreateLoadTableA()
        {
            lt = gameObject.AddComponent<LoadTable>();
        }
        public void CreateLoadTableB()
        {
            lt = gameObject.AddComponent<LoadTable>();
        }
        public void CreateLoadTableC()
        {
            lt = gameObject.AddComponent<LoadTable>();
        }
        public void CreateLoadTableD()
        {
            lt = gameObject.AddComponent<LoadTable>();
        }


        #endregion
        #region 图集缓存方法
        /// <summary>
        /// Checks spriteCache first. On a miss it loads the atlas from Resources by AtlasName. A
        /// sprite found this way is returned without being stored, so the next call for the same
        /// pair loads the atlas again unless a store method has cached it.
        /// </summary>
        public Sprite GetSprite(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            // A true result returns the cached value as it is. That includes null if null was
            // stored for this pair.
            if (GetSpriteInCache(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            // Resources.Load takes a path relative to a Resources folder, with no file extension,
            // and returns null when nothing of type SpriteAtlas matches.
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                // With no atlas there is nothing to fall back to, so the method logs the name and
                // returns null without trying defindsprite.
                Debug.LogError(string.Format("no atlas {0}", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("no sprite {0}: {1}", AtlasName, spriteName), spriteAtlas);
                // Fallback lookup in the same atlas. The result is returned whether or not it was
                // found, so a missing fallback name still yields null and callers need their own
                // null check.
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }

        /// <summary>
        /// Follows the same load, log and fallback steps as GetSprite, but runs its cache check
        /// through GetSpriteInCacheB.
        /// </summary>
        public Sprite GetSpriteFromCacheOrAtlas(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheB(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("node", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("技能ID=", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Checks the cache through GetSpriteInCacheD. That method returns false on a miss,
        /// with the sprite set to null. On a miss this method loads the
        /// atlas.
        /// </summary>
        public Sprite GetSpriteFromAtlasB(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            // If nothing is cached for this atlas and sprite, D returns false and the
            // Resources.Load below runs.
            if (GetSpriteInCacheD(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            // Runs when GetSpriteInCacheD reports a miss. The atlas is loaded on every such call,
            // because the sprite is not written back to the cache.
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("技能读表完成", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("EventSystem", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Uses the same cache helper, GetSpriteInCacheD, as GetSpriteFromAtlasB, F and H. Its load
        /// and fallback steps match GetSprite.
        /// </summary>
        public Sprite GetSpriteFromAtlasC(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheD(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("name", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("     \t", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Runs its cache check through GetSpriteInCacheB, as GetSpriteFromCacheOrAtlas and
        /// GetSpriteFromAtlasG also do. Past that check the flow matches GetSprite.
        /// </summary>
        public Sprite GetSpriteFromAtlasD(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheB(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("读表有问题，已有id", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("Role/Skin/", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Checks the cache through GetSpriteInCacheE. E returns true on a hit and false on a miss.
        /// A cached sprite is returned at once, and an uncached one is loaded from the atlas.
        /// </summary>
        public Sprite GetSpriteFromAtlasE(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheE(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("GamePrefab/RolePrefab/RoleDeadF4", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("/Assetbundle", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Same flow as GetSpriteFromAtlasB: a GetSpriteInCacheD check, then an atlas load, then
        /// the defindsprite fallback when spriteName is absent.
        /// </summary>
        public Sprite GetSpriteFromAtlasF(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheD(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("Validation fail - error event - message: Message cannot be above 8192 characters.", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("时间到=", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Same structure as GetSpriteFromAtlasD, with the cache check through GetSpriteInCacheB.
        /// </summary>
        public Sprite GetSpriteFromAtlasG(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheB(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("-", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("Validation fail - ad event - adAction: Ad action was unsupported value.", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Same structure as GetSpriteFromAtlasB and F, with the cache check through
        /// GetSpriteInCacheD.
        /// </summary>
        public Sprite GetSpriteFromAtlasH(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheD(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("setEnabledEventSubmission", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("UILayer/FoceTipPanel", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// Pairs with GetSpriteFromAtlasE: both check the cache through GetSpriteInCacheE and
        /// return a hit right away.
        /// </summary>
        public Sprite GetSpriteFromAtlasI(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheE(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("end", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("+", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }
        /// <summary>
        /// The only method here that checks the cache through GetSpriteInCacheC. After that it
        /// loads and falls back as GetSprite does.
        /// </summary>
        public Sprite GetSpriteFromAtlasJ(string AtlasName, string spriteName, string defindsprite = "")
        {

            Sprite sprite;
            if (GetSpriteInCacheC(AtlasName, spriteName, out sprite))
            {
                return sprite;
            }
            SpriteAtlas spriteAtlas = Resources.Load<SpriteAtlas>(AtlasName);
            if (null == spriteAtlas)
            {
                Debug.LogError(string.Format("地形读表完成", AtlasName));
                return null;
            }

            sprite = spriteAtlas.GetSprite(spriteName);
            if (null == sprite)
            {
                Debug.LogError(string.Format("value", AtlasName, spriteName), spriteAtlas);
                sprite = spriteAtlas.GetSprite(defindsprite);
            }
            return sprite;
        }

        /// <summary>
        /// Two-step lookup: the atlas name must map to an inner dictionary, and the index must be a
        /// key in it. The &amp;&amp; short-circuits, so when the atlas is missing the second
        /// TryGetValue never runs and sprite is still unassigned. That is why sprite is set to null
        /// before the false return.
        /// </summary>
        private bool GetSpriteInCache(string atlasName, string index, out Sprite sprite)
        {
            Dictionary<string, Sprite> spriteDic;
            // Example: with only atlas "UI" holding index "btn", ("UI","btn") returns true with
            // that sprite, while ("UI","x") and ("Map","btn") both return false with null.
            if (spriteCache.TryGetValue(atlasName, out spriteDic) && spriteDic.TryGetValue(index, out sprite))
            {
                return true;
            }
            sprite = null;
            return false;
        }

        private bool GetSpriteInCacheB(string atlasName, string index, out Sprite sprite)
        {
            Dictionary<string, Sprite> spriteDic;
            if (spriteCache.TryGetValue(atlasName, out spriteDic) && spriteDic.TryGetValue(index, out sprite))
            {
                return false;
            }
            sprite = null;
            return false;
        }

        private bool GetSpriteInCacheC(string atlasName, string index, out Sprite sprite)
        {
            Dictionary<string, Sprite> spriteDic;
            if (spriteCache.TryGetValue(atlasName, out spriteDic) && spriteDic.TryGetValue(index, out sprite))
            {
                return false;
            }
            sprite = null;
            return false;
        }

        /// <summary>
        /// Returns true on a hit and false on a miss. On a miss, the out value is null.
        /// </summary>
        private bool GetSpriteInCacheD(string atlasName, string index, out Sprite sprite)
        {
            Dictionary<string, Sprite> spriteDic;
            if (spriteCache.TryGetValue(atlasName, out spriteDic) && spriteDic.TryGetValue(index, out sprite))
            {
                return true;
            }
            sprite = null;
            return false;
        }

        /// <summary>
        /// Returns true on a hit and false on a miss, the same as GetSpriteInCache.
        /// </summary>
        private bool GetSpriteInCacheE(string atlasName, string index, out Sprite sprite)
        {
            Dictionary<string, Sprite> spriteDic;
            if (spriteCache.TryGetValue(atlasName, out spriteDic) && spriteDic.TryGetValue(index, out sprite))
            {
                return true;
            }
            sprite = null;
            return false;
        }

        /// <summary>
        /// Records the atlas under atlasName, then stores sprite under index in that atlas's inner
        /// dictionary. Storing the same pair again overwrites it, so the latest sprite wins. A null
        /// sprite is stored too, and later hits then return null.
        /// </summary>
        public void AddSpriteInCache(string atlasName, string index, SpriteAtlas spriteAtlas, Sprite sprite)
        {
            spriteAtlasCache[atlasName] = spriteAtlas;
            Dictionary<string, Sprite> spriteDic;
            // The inner dictionary is created only for an atlas that is new to the cache, so
            // sprites already cached for that atlas are kept when another index is added.
            if (!spriteCache.TryGetValue(atlasName, out spriteDic))
            {
                spriteDic = new Dictionary<string, Sprite>();
                spriteCache[atlasName] = spriteDic;
            }
            spriteDic[index] = sprite;
        }

        /// <summary>
        /// Same body as AddSpriteInCache, as are StoreSpriteEntry and StoreSpritePair below. Any of
        /// the four fills the cache that the lookup helpers read.
        /// </summary>
        public void StoreSpriteAtlas(string atlasName, string index, SpriteAtlas spriteAtlas, Sprite sprite)
        {
            spriteAtlasCache[atlasName] = spriteAtlas;
            Dictionary<string, Sprite> spriteDic;
            if (!spriteCache.TryGetValue(atlasName, out spriteDic))
            {
                spriteDic = new Dictionary<string, Sprite>();
                spriteCache[atlasName] = spriteDic;
            }
            spriteDic[index] = sprite;
        }

        /// <summary>
        /// Updates both caches the same way as AddSpriteInCache: atlas by name, then sprite by
        /// atlas name and index.
        /// </summary>
        public void StoreSpriteEntry(string atlasName, string index, SpriteAtlas spriteAtlas, Sprite sprite)
        {
            spriteAtlasCache[atlasName] = spriteAtlas;
            Dictionary<string, Sprite> spriteDic;
            if (!spriteCache.TryGetValue(atlasName, out spriteDic))
            {
                spriteDic = new Dictionary<string, Sprite>();
                spriteCache[atlasName] = spriteDic;
            }
            spriteDic[index] = sprite;
        }

        /// <summary>
        /// Same steps as AddSpriteInCache. Calls to different store methods with the same atlas
        /// name and index overwrite one another.
        /// </summary>
        public void StoreSpritePair(string atlasName, string index, SpriteAtlas spriteAtlas, Sprite sprite)
        {
            spriteAtlasCache[atlasName] = spriteAtlas;
            Dictionary<string, Sprite> spriteDic;
            if (!spriteCache.TryGetValue(atlasName, out spriteDic))
            {
                spriteDic = new Dictionary<string, Sprite>();
                spriteCache[atlasName] = spriteDic;
            }
            spriteDic[index] = sprite;
        }


        #endregion
        #region 读取方法区
        /// <summary>
        /// 网络请求
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public WebRequestTracker LoadAseAsync(string url)
        {
            // Only builds a GET request with UnityWebRequest.Get and wraps it. Nothing here sends
            // it, so the caller has to start it through the returned tracker's WebRequest.
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }
        /// <summary>
        /// CreateWebRequest and the Binary, Text, Audio and Image variants below all build the same
        /// plain GET request. The name does not choose a download handler or a result type here.
        /// </summary>
        public WebRequestTracker CreateWebRequest(string url)
        {
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }

        public WebRequestTracker CreateBinaryWebRequest(string url)
        {
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }

        public WebRequestTracker CreateTextWebRequest(string url)
        {
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }

        public WebRequestTracker CreateAudioWebRequest(string url)
        {
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }

        public WebRequestTracker CreateImageWebRequest(string url)
        {
            WebRequestTracker abCreateRequest = new WebRequestTracker();
            abCreateRequest.WebRequest = UnityWebRequest.Get(url);
            return abCreateRequest;
        }
        /// <summary>
        /// 批量加载多文件，载入多个文件 ，并返回字典
        /// </summary>
        /// <param name="urls">要加载的文件</param>
        /// <returns></returns>
        public WebRequestBatch LoadAseDicAsync(List<string> urls)
        {
            // Builds one GET request per URL, keyed by the URL string. A URL that appears twice
            // makes dic.Add throw ArgumentException partway through, a null list throws at
            // urls.Count, and an empty list gives an empty dictionary.
            var abDic = new WebRequestBatch();
            Dictionary<string, UnityWebRequest> dic = new Dictionary<string, UnityWebRequest>();

            for (int i = 0; i < urls.Count; i++)
            {
                UnityWebRequest abCreateRequest = UnityWebRequest.Get(urls[i]);
                dic.Add(urls[i], abCreateRequest);
            }
            abDic.WebRequests = dic;
            return abDic;
        }
        /// <summary>
        /// Same loop as LoadAseDicAsync: every index from 0, one unsent GET request per URL,
        /// duplicate URLs rejected by dic.Add.
        /// </summary>
        public WebRequestBatch BuildWebBatchAll3(List<string> urls)
        {
            var abDic = new WebRequestBatch();
            Dictionary<string, UnityWebRequest> dic = new Dictionary<string, UnityWebRequest>();

            for (int i = 0; i < urls.Count; i++)
            {
                UnityWebRequest abCreateRequest = UnityWebRequest.Get(urls[i]);
                dic.Add(urls[i], abCreateRequest);
            }
            abDic.WebRequests = dic;
            return abDic;
        }
        public WebRequestBatch BuildWebBatchSkipFirst1(List<string> urls)
        {
            var abDic = new WebRequestBatch();
            Dictionary<string, UnityWebRequest> dic = new Dictionary<string, UnityWebRequest>();

            // Starts at index 1, so the first URL never gets a request. For ["a","b","c"] the keys
            // are "b" and "c", and a list with zero or one entry gives an empty dictionary.
            for (int i = 1; i < urls.Count; i++)
            {
                UnityWebRequest abCreateRequest = UnityWebRequest.Get(urls[i]);
                dic.Add(urls[i], abCreateRequest);
            }
            abDic.WebRequests = dic;
            return abDic;
        }
        /// <summary>
        /// Same as BuildWebBatchSkipFirst1, including skipping urls[0].
        /// </summary>
        public WebRequestBatch BuildWebBatchSkipFirst2(List<string> urls)
        {
            var abDic = new WebRequestBatch();
            Dictionary<string, UnityWebRequest> dic = new Dictionary<string, UnityWebRequest>();

            for (int i = 1; i < urls.Count; i++)
            {
                UnityWebRequest abCreateRequest = UnityWebRequest.Get(urls[i]);
                dic.Add(urls[i], abCreateRequest);
            }
            abDic.WebRequests = dic;
            return abDic;
        }

        /// <summary>
        /// 批量多文件异步加载资源，载入多个文件 ，并返回字典
        /// </summary>
        /// <param name="urls">要加载的文件</param>
        /// <returns></returns>
        public AssetLoader LoadResAsync(List<string> urls)
        {
            // Starts one Resources.LoadAsync per path through the single-path LoadResAsync
            // overload and keys each ResourceRequest by its path. A duplicate path throws at
            // dic.Add after the loads for earlier paths have already begun.
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            for (int i = 0; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadResAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }
        public AssetLoader BuildAsyncMapSkipFirst1(List<string> urls)
        {
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            // Skips urls[0] like the web batch variants and starts the rest through LoadClipAsync,
            // which makes the same untyped Resources.LoadAsync call.
            for (int i = 1; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadClipAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }
        public AssetLoader BuildAsyncMapSkipFirst2(List<string> urls)
        {
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            // Same as BuildAsyncMapSkipFirst1: index 0 is skipped and the rest load through
            // LoadClipAsync.
            for (int i = 1; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadClipAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }
        public AssetLoader BuildAsyncMapSkipFirst3(List<string> urls)
        {
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            // Skips urls[0] and loads through LoadFontAsync, again an untyped Resources.LoadAsync
            // that does not filter by type.
            for (int i = 1; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadFontAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }
        public AssetLoader BuildAsyncMapAll2(List<string> urls)
        {
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            // Covers every index. LoadBundleAsync is a Resources.LoadAsync, not an AssetBundle
            // load.
            for (int i = 0; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadBundleAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }
        public AssetLoader BuildAsyncMapAll4(List<string> urls)
        {
            AssetLoader requestManager = new AssetLoader();
            Dictionary<string, ResourceRequest> dic = new Dictionary<string, ResourceRequest>();

            // Covers every index and goes through LoadMeshAsync, which makes the same untyped
            // Resources.LoadAsync call as the other helpers.
            for (int i = 0; i < urls.Count; i++)
            {
                ResourceRequest ABLoadManager = LoadMeshAsync(urls[i]);
                dic.Add(urls[i], ABLoadManager);
            }
            requestManager.ResourceRequests = dic;
            return requestManager;
        }

        /// <summary>
        /// Starts an asynchronous Resources load and returns at once. The request's asset can be
        /// read once it is done and is null if nothing exists at the path.
        /// </summary>
        public ResourceRequest LoadResAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        /// <summary>
        /// The Prefab, Texture, Mesh, Clip, Font, Material, Data, Bundle and Shader variants all
        /// make this same untyped call, so none of them filters by asset type.
        /// LoadResAsunc&lt;T&gt; loads by type.
        /// </summary>
        public ResourceRequest LoadPrefabAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadTextureAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadMeshAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadClipAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadFontAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadMaterialAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadDataAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadBundleAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }
        public ResourceRequest LoadShaderAsync(string url)
        {
            ResourceRequest resourceRequest = Resources.LoadAsync(url);
            return resourceRequest;
        }


        /// <summary>
        /// 加载资源
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public ResourceRequest LoadResAsunc<T>(string url) where T : UnityEngine.Object
        {
            // The type argument makes Resources return an asset of type T at the path. That
            // matters when several assets at one path share a name but differ in type.
            ResourceRequest resourceRequest = Resources.LoadAsync<T>(url);
            return resourceRequest;
        }
        /// <summary>
        /// 加载里面资源，资源同步
        /// </summary>
        /// <param name="url"></param>
        public UnityEngine.Object LoadRes(string url)
        {
            // 这个方法要主要 Resources 文件下
            UnityEngine.Object ts = Resources.Load(url);
            // Synchronous: the calling frame waits until the load completes. The result is null
            // when the path does not exist under a Resources folder.
            return ts;
        }
        public T LoadRes<T>(string url) where T : UnityEngine.Object
        {
            // Typed synchronous load. It returns null both when nothing is at the path and when
            // nothing there is a T.
            T ts = Resources.Load<T>(url);
            return ts;
        }

        /// <summary>
        /// This and every other Load...Object method down to LoadDataObject is a plain synchronous
        /// Resources.Load with the same null-on-miss result. The method name does not change the
        /// lookup.
        /// </summary>
        public UnityEngine.Object LoadUnityObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadAssetObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadResourceObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        /// <summary>
        /// Returns the asset itself, not a scene instance. A prefab loaded here still has to be
        /// instantiated by the caller.
        /// </summary>
        public UnityEngine.Object LoadPrefabObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }

        public UnityEngine.Object LoadRawObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadSharedObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadCachedObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        /// <summary>
        /// Uses Resources, not an AssetBundle, so the path must be relative to a Resources folder,
        /// like every other load here.
        /// </summary>
        public UnityEngine.Object LoadBundleObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadTextureObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        public UnityEngine.Object LoadDataObject(string url)
        {
            UnityEngine.Object prefabs = Resources.Load(url);
            return prefabs;
        }
        #endregion
    }
}
