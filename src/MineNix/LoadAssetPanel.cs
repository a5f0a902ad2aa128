/*
 * Keeps a local folder of asset bundles matched to a remote XML manifest of name and md5 entries,
 * and shows progress on a bar and text fields. InitLoad prepares the folders and fetches the
 * remote manifest. If there is no local manifest, every remote entry is queued; otherwise only
 * entries whose md5 differs from the local one are queued. DownloadNext then walks the shared
 * m_AssetList from its last entry to its first, one request at a time, and each saved bundle
 * writes its md5 back into the local manifest. When the queue runs out, CheckLocalAssets re-reads
 * the local manifest and queues any recorded bundle file that is still missing; when none is
 * missing, the text shows the finished message.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Xml;
using System.Net;
namespace MineNix
{
    public class LoadAssetPanel : MonoBehaviour
    {

        public Image m_ProgressBar;//进度条
        public Text m_ProgressText;//进度文本
        public Text m_ProgressSpeed;//下载速度

        /// <summary>
        /// 下载总保存的文件夹
        /// </summary>
        private string m_LocalPath;
        /// <summary>
        /// Folder that receives the .assetbundle files; IsInAssetFolder checks each target path
        /// against it before anything is written.
        /// </summary>
        private string m_AssetPath;
        /// <summary>
        /// 需要更新那几个assetbundle文件的总数
        /// </summary>
        private int m_MaxLoadCount = 0;
        /// <summary>
        /// 当前下载的几个数
        /// </summary>
        private int m_NowLoadCount = 0;
        /// <summary>
        /// 开始下载的数量
        /// </summary>
        private int m_StartLoadCount = 0;
        /// <summary>
        /// Incremented once for each bundle that SaveAssetBundle writes to disk.
        /// </summary>
        private int m_RecordIndex = 0;
        /// <summary>
        /// Set by InitLoad from whether the local manifest file exists; DownloadXml uses it to
        /// choose between queuing every remote entry and comparing md5 values.
        /// </summary>
        private bool m_HasLocalXml = false;
        /// <summary>
        /// Previous scaled progress sample taken by Load one second earlier; it is not reset
        /// between files, so the first sample of a new file gives a negative difference that is not
        /// displayed.
        /// </summary>
        private float m_LastLoadedSize;
        /// <summary>
        /// Scaled progress gained during the last second; only positive values reach the speed
        /// text.
        /// </summary>
        private float m_LoadSpeed;

        /// <summary>
        /// 存储下载的assetbundle的名字和md5的容器
        /// </summary>
        public class AssetEntry
        {

            /// <summary>
            /// assetbundle的名字
            /// </summary>
            public string Name = "";

            /// <summary>
            /// assetbundle的md5
            /// </summary>

            public string Md5 = "";
        }

        /// <summary>
        /// 临时下载的特殊情况的下载文件夹，下载下来的文件夹替换掉上一个文件夹
        /// </summary>
        private string m_WangGDDownLoadFilePath = "";

        public void LoadAssetInit()
        {
            EndLoad();
        }
        /// <summary>
        /// Waits two seconds of scaled game time, then starts the update sequence through InitLoad.
        /// </summary>
        private IEnumerator StartLoadDelay()
        {
            yield return new WaitForSeconds(2f);
            InitLoad();
        }

        /// <summary>
        /// File name of the temporary copy of the remote manifest; InitLoad and CheckLocalAssets
        /// delete it, and DownloadXml rewrites it.
        /// </summary>
        private string m_IndividuaWChangeAssetMd5 = "";
        /// <summary>
        /// File name of the local manifest, which records the md5 of each bundle saved so far.
        /// </summary>
        private string m_TableIndividual = "";
        private void InitLoad()
        {
            // Bundles are fetched from this base path, while the manifest itself comes from
            // m_XmlNetPath.
            m_WangGDDownLoadFilePath = "http://oss.download.example/Test/2/Android";
            m_IndividuaWChangeAssetMd5 = "/TempAndroidXml.xml";
            m_TableIndividual = "/AndroidXml.xml";
            // Counters are reset so a new run starts with an empty count and zero progress.
            this.m_MaxLoadCount = 0;
            m_StartLoadCount = 0;
            m_RecordIndex = 0;
            m_LocalPath = Application.persistentDataPath + "/Assetbundle/Xml";
            m_AssetPath = Application.persistentDataPath + "/Assetbundle/Assets";
            print(Application.persistentDataPath);

            // Creates the folder tree where it is missing; existing folders and their files are
            // kept.
            CheckCreateDirectory(Application.persistentDataPath + "/Assetbundle");
            CheckCreateDirectory(m_LocalPath);
            CheckCreateDirectory(m_AssetPath);
            // Removes a leftover temporary manifest from an earlier run before a new one is
            // downloaded.
            DeleteFile(m_LocalPath + m_IndividuaWChangeAssetMd5);

            // This check must run before DownloadXml, because on a first run DownloadXml writes
            // the local manifest itself.
            if (File.Exists(m_LocalPath + m_TableIndividual))
            {
                m_HasLocalXml = true;
            }
            else
            {
                m_HasLocalXml = false;
            }

            // The request is only started here; DownloadXml polls the tracker until it completes.
            WebRequestTracker _dowoadAB2 = ResManager.Instance().LoadAseAsync(m_XmlNetPath + m_TableIndividual);
            StartCoroutine(DownloadXml(_dowoadAB2, m_TableIndividual));
        }
        IEnumerator DownloadXml(WebRequestTracker _obj, string fileName)
        {

            while (!_obj.IsPhaseCompleted())
            {
                yield return new WaitForEndOfFrame();
            }
            // An empty body is treated like an HTTP or network error: the coroutine ends and
            // nothing further is scheduled.
            if (_obj.WebRequest.isHttpError || _obj.WebRequest.isNetworkError || _obj.WebRequest.downloadHandler.data == null || _obj.WebRequest.downloadHandler.data.Length == 0)
            {
                Debug.Log("网络配置文件错误");
                m_ProgressText.text = "网络差导致下载的XML文本为空";
                yield break;
            }
            File.WriteAllBytes(m_LocalPath + m_IndividuaWChangeAssetMd5, _obj.WebRequest.downloadHandler.data);

            if (!m_HasLocalXml)
            {
                // On a first run the remote manifest is saved as the local one, so later
                // UpdateLocalRecord calls find each entry and only rewrite its md5.
                File.WriteAllBytes(m_LocalPath + fileName, _obj.WebRequest.downloadHandler.data);
                ReadNetXml(_obj);
            }
            else
            {
                WebRequestTracker _downloadAvailableXml = ResManager.Instance().LoadAseAsync("file:///" + m_LocalPath + fileName);
                StartCoroutine(CompareXml(_obj, _downloadAvailableXml));
            }
        }

        /// <summary>
        /// Second pass, run after the queue is spent or when no md5 differs: it clears the queue
        /// and reloads the local manifest from disk to find recorded bundles whose files are
        /// absent.
        /// </summary>
        private void CheckLocalAssets()
        {
            DeleteFile(m_LocalPath + m_IndividuaWChangeAssetMd5);

            this.m_ProgressText.text = "对比资源中";
            m_AssetList.Clear();
            WebRequestTracker _dowoadAB2 = ResManager.Instance().LoadAseAsync("file:///" + m_LocalPath + m_TableIndividual);

            StartCoroutine(CheckLocalConfig(_dowoadAB2));
        }

        /// <summary>
        /// 获取远端的Md5个本地的Md5做对比
        /// </summary>
        private string m_XmlNetPath = "http://192.168.1.144/unityRes/PC/Xml";

        private IEnumerator CheckLocalConfig(WebRequestTracker _localAsset)
        {

            while (!_localAsset.IsPhaseCompleted())
            {
                yield return new WaitForEndOfFrame();
            }

            CheckLocalAssetFiles(_localAsset);
        }

        /// <summary>
        /// Queues each manifest entry whose bundle file is absent from the asset folder. If nothing
        /// is queued the run finishes; otherwise m_NowLoadCount is set to the queue length and
        /// DownloadNext starts again.
        /// </summary>
        private void CheckLocalAssetFiles(WebRequestTracker _localAsset)
        {
            XmlDocument _localXmlDoc = LoadXmlDocument(_localAsset);

            if (_localXmlDoc == null)
            {
                Debug.Log("网络配置文件错误");
                return;
            }
            foreach (XmlElement tempNode in _localXmlDoc.SelectSingleNode("data").ChildNodes)
            {
                string _name = tempNode.Attributes["name"].Value;
                string _md5 = tempNode.Attributes["md5"].Value;
                string _assetFile = m_AssetPath + "/" + _name + ".assetbundle";
                // The folder test runs first, so a name that resolves outside the asset folder,
                // such as "../x", is skipped silently and never probed on disk.
                if (IsInAssetFolder(_assetFile) && !File.Exists(_assetFile))
                {

                    AssetEntry _tempStruct = new AssetEntry();
                    _tempStruct.Name = _name;
                    _tempStruct.Md5 = _md5;
                    m_AssetList.Add(_tempStruct);
                }
            }
            m_MaxLoadCount = m_AssetList.Count;

            if (m_MaxLoadCount > 0)
            {
                print("更新未完成：" + m_MaxLoadCount);
                SetProgress(m_MaxLoadCount, 0);
                this.m_NowLoadCount = m_MaxLoadCount;
                DownloadNext();
            }
            else
            {
                m_ProgressText.text = "更新完成";
                EndLoad();
            }
        }

        /// <summary>
        /// Parses both manifests; a failed request on either side logs a message and ends the
        /// update there.
        /// </summary>
        private void CompareXmlDocuments(WebRequestTracker _netAssXml, WebRequestTracker _localAsset)
        {
            XmlDocument _netXmlDoc = LoadXmlDocument(_netAssXml);
            XmlDocument _localXmlDoc = LoadXmlDocument(_localAsset);
            if (_localXmlDoc == null || _netXmlDoc == null)
            {
                Debug.Log("本地配置文件错误 或 网络配置文件错误");
                return;
            }
            CompareMd5(_netXmlDoc, _localXmlDoc);
        }

        /// <summary>
        /// Returns the md5 of the local entry with this name, or an empty string when none matches,
        /// so a bundle new to the remote manifest always counts as changed. With duplicate names
        /// the last match wins, because the loop does not stop early.
        /// </summary>
        private string GetLocalMd5(string _assetName, XmlDocument _localXmlDoc)
        {
            string _md5 = "";
            foreach (XmlElement tempNode in _localXmlDoc.SelectSingleNode("data").ChildNodes)
            {
                string _name = tempNode.Attributes["name"].Value;
                string md5 = tempNode.Attributes["md5"].Value;
                if (string.Compare(_name, _assetName) == 0)
                {
                    _md5 = md5;
                }
            }
            return _md5;
        }

        /// <summary>
        /// 对比网络xml和本地xml的Md5
        /// </summary>
        /// <param name="_netXmlDoc">比较网络资源</param>
        /// <param name="_localXmlDoc">比较本地资源</param>
        private void CompareMd5(XmlDocument _netXmlDoc, XmlDocument _localXmlDoc)
        {

            // Each remote entry whose md5 differs from the local one is queued, including entries
            // absent locally; local entries missing from the remote manifest are left alone.
            foreach (XmlElement tempNode in _netXmlDoc.SelectSingleNode("data").ChildNodes)
            {
                string _name = tempNode.Attributes["name"].Value;
                string _md5 = tempNode.Attributes["md5"].Value;
                string _localMd5 = GetLocalMd5(_name, _localXmlDoc);
                if (string.Compare(_md5, _localMd5) != 0)
                {
                    AssetEntry _tempStruct = new AssetEntry();
                    _tempStruct.Name = _name;
                    _tempStruct.Md5 = _md5;
                    m_AssetList.Add(_tempStruct);
                }
            }
            m_MaxLoadCount = m_AssetList.Count;

            // With nothing changed, equal arguments fill the bar and the missing-file check runs
            // instead of any download.
            if (m_MaxLoadCount == 0)
            {
                SetProgress(1f, 1f);

                CheckLocalAssets();
            }
            else
            {
                SetProgress(m_MaxLoadCount, 0);

                // DownloadNext decrements this counter before indexing, so the first bundle
                // fetched is the last one queued.
                this.m_NowLoadCount = m_MaxLoadCount;

                DownloadNext();

            }
        }

        /// <summary>
        /// First-run path: every remote entry is queued without comparison, since there is no local
        /// md5 to compare against.
        /// </summary>
        private void ReadNetXml(WebRequestTracker _netAssXml)
        {
            XmlDocument _netXmlDoc = LoadXmlDocument(_netAssXml);

            if (_netXmlDoc == null)
            {
                Debug.Log("网络配置文件错误");
                return;
            }
            foreach (XmlElement tempNode in _netXmlDoc.SelectSingleNode("data").ChildNodes)
            {
                string _name = tempNode.Attributes["name"].Value;
                string _md5 = tempNode.Attributes["md5"].Value;


                AssetEntry _tempStruct = new AssetEntry();
                _tempStruct.Name = _name;
                _tempStruct.Md5 = _md5;
                m_AssetList.Add(_tempStruct);
            }
            m_MaxLoadCount = m_AssetList.Count;

            SetProgress(m_MaxLoadCount, 0);
            this.m_NowLoadCount = m_MaxLoadCount;
            DownloadNext();

        }

        /// <summary>
        /// The queue is cleared before waiting, so entries from an earlier pass do not mix into
        /// this comparison.
        /// </summary>
        IEnumerator CompareXml(WebRequestTracker _netAssXml, WebRequestTracker _localAsset)
        {
            m_AssetList.Clear();
            while (!_localAsset.IsPhaseCompleted())
            {
                yield return new WaitForEndOfFrame();
            }
            CompareXmlDocuments(_netAssXml, _localAsset);
        }

        /// <summary>
        /// Moves on to the next queued bundle, or to the missing-file check once the queue is
        /// spent. Example with three queued: the calls show progress 0/3, 1/3 and 2/3 and fetch
        /// indexes 2, 1 and 0, while m_StartLoadCount rises to 3. The fourth call gets
        /// m_NowLoadCount -1, fills the bar through SetProgress(3,3) and calls CheckLocalAssets.
        /// </summary>
        private void DownloadNext()
        {
            this.m_NowLoadCount--;
            // Progress is shown before the counter rises, so it counts only bundles already saved.
            SetProgress(m_MaxLoadCount, m_StartLoadCount);
            // The cap holds m_StartLoadCount at the queue length on the final call.
            if (m_StartLoadCount < m_MaxLoadCount)
            {
                m_StartLoadCount++;
            }


            if (m_NowLoadCount >= 0)
            {

                WebRequestTracker _dowoadAB2 = ResManager.Instance().LoadAseAsync(m_WangGDDownLoadFilePath + "/" + m_AssetList[m_NowLoadCount].Name + ".assetbundle");

                // Both coroutines watch the same tracker: Load only updates the speed text, while
                // SaveAssetBundle writes the file and starts the next download.
                StartCoroutine(Load(_dowoadAB2));
                StartCoroutine(SaveAssetBundle(_dowoadAB2, m_AssetList[m_NowLoadCount]));
            }
            else
            {

                CheckLocalAssets();
            }

        }
        /// <summary>
        /// Updates the speed text once a second while the request runs. DownloadNext raises
        /// m_StartLoadCount before starting this, so for the last bundle of a queue (the only one
        /// in a one-item queue) the text is cleared and the coroutine returns at once.
        /// </summary>
        public IEnumerator Load(WebRequestTracker _obj)
        {
            if (m_StartLoadCount >= m_MaxLoadCount)
            {
                m_ProgressSpeed.text = "";
                yield break;
            }
            while (!_obj.WebRequest.isDone)
            {
                // downloadProgress is a 0 to 1 fraction, so this scales it against 2 MiB instead
                // of using received bytes. A rise from 0.25 to 0.5 within one second gives 524288,
                // which is shown as 512Kb/s.
                this.m_LoadSpeed = (_obj.WebRequest.downloadProgress * 2 * 1024 * 1024) - this.m_LastLoadedSize;
                if (m_LoadSpeed > 0)
                {
                    m_ProgressSpeed.text = "下载速度：" + (int)(m_LoadSpeed / 1024) + "Kb/s";

                }

                m_LastLoadedSize = (_obj.WebRequest.downloadProgress * 2 * 1024 * 1024);

                yield return new WaitForSeconds(1);
            }

            if (_obj.WebRequest.error != null)
            {
                Debug.Log("Loading error:" + _obj.WebRequest.url + "\n" + _obj.WebRequest.error);
            }
            else
            {
                // After a successful request the text is set to a fixed value and held for one
                // second.
                m_ProgressSpeed.text = "下载速度：" + 256 + "kb/s";
                yield return new WaitForSeconds(1);
            }

        }

        /// <summary>
        /// 存储下载的assetbundle的名字和md5的容器
        /// </summary>
        private List<AssetEntry> m_AssetList = new List<AssetEntry>();

        /// <summary>
        /// Waits for the request, then writes the bundle into the asset folder and records its md5
        /// in the local manifest before starting the next download. A name that resolves outside
        /// the folder is logged and skipped, and the chain continues. A failed request shows the
        /// bundle name, and no further download is started.
        /// </summary>
        private IEnumerator SaveAssetBundle(WebRequestTracker _asset, AssetEntry _assStruct)
        {
            while (!_asset.IsPhaseCompleted())
            {
                yield return new WaitForEndOfFrame();
            }


            string _assetFile = m_AssetPath + "/" + _assStruct.Name + ".assetbundle";
            if (!IsInAssetFolder(_assetFile))
            {
                Debug.Log("资源名称无效：" + _assStruct.Name);
                DownloadNext();
                yield break;
            }

            if (_asset.WebRequest.isHttpError || _asset.WebRequest.isNetworkError || _asset.WebRequest.downloadHandler.data == null)
            {
                Debug.Log("Loading error:" + _asset.WebRequest.url + "\n" + _asset.WebRequest.error);
                m_ProgressText.text = "资源下载失败：" + _assStruct.Name;
                yield break;
            }
            // Writing and recording happen before DownloadNext, so a later pass sees both the file
            // and its new md5; an existing file is overwritten.
            File.WriteAllBytes(_assetFile, _asset.WebRequest.downloadHandler.data);

            UpdateLocalRecord(_assStruct.Name, _assStruct.Md5);

            m_RecordIndex++;

            DownloadNext();
        }

        private void EndLoad()
        {
        }

        public void CompleteUpdate()
        {
            EndLoad();
        }
        #region 工具方法
        /// <summary>
        /// 修改下载的进度条
        /// </summary>
        /// <param name="_max"></param>
        /// <param name="_now"></param>
        private void SetProgress(float _max, float _now)
        {
            // Equal values fill the bar and leave the text unchanged, so 0/0 never reaches the
            // division. Example: (4,1) shows "1/4" and fills a quarter of the bar.
            if (_max == _now)
            {
                m_ProgressBar.fillAmount = 1;
                return;
            }
            m_ProgressText.text = _now + "/" + _max;
            m_ProgressBar.fillAmount = _now / _max;
        }
        /// <summary>
        /// 根据下载路径下载下载记录修改下载状态
        /// </summary>
        /// <param name="_assetName"></param>
        /// <param name="_assetMd5"></param>
        private void UpdateLocalRecord(string _assetName, string _assetMd5)
        {
            // Reads the manifest from disk on every call and saves it at the end, so each saved
            // bundle is recorded immediately; a null XmlResolver keeps external references from
            // being fetched.
            XmlDocument _localXmlDoc = new XmlDocument();
            _localXmlDoc.XmlResolver = null;
            _localXmlDoc.Load(m_LocalPath + "/" + m_TableIndividual);
            XmlNode root = _localXmlDoc.SelectSingleNode("data");
            XmlNodeList tempNodeList = root.ChildNodes;  //得到根节点所有子节点
            bool IsHadSame = false;
            foreach (XmlElement tempNode in tempNodeList)
            {
                string _name = tempNode.Attributes["name"].Value;
                string _md5 = tempNode.Attributes["md5"].Value;
                // Only the first element with a matching name is updated.
                if (string.Compare(_name, _assetName) == 0)
                {
                    tempNode.SetAttribute("md5", _assetMd5);
                    IsHadSame = true;
                    break;
                }
                else
                {
                    continue;
                }
            }
            if (!IsHadSame)
            {
                // A missing entry is appended as a new element named data that carries name and
                // md5; the other loops read these attributes from any child of the root.
                XmlElement _temp = _localXmlDoc.CreateElement("data");
                _temp.SetAttribute("name", _assetName);
                _temp.SetAttribute("md5", _assetMd5);
                root.AppendChild(_temp);
            }
            _localXmlDoc.Save(m_LocalPath + "/" + m_TableIndividual);
        }
        /// <summary>
        /// Tells whether a path, once normalized, lies under the asset folder. "../" segments are
        /// resolved before the comparison. The base gets exactly one trailing separator, so a
        /// sibling folder such as "Assets2" fails the ordinal prefix test.
        /// </summary>
        private bool IsInAssetFolder(string _filePath)
        {
            string _base = Path.GetFullPath(m_AssetPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(_filePath).StartsWith(_base, System.StringComparison.Ordinal);
        }
        private void CheckCreateDirectory(string _dicPath)
        {
            if (!Directory.Exists(_dicPath))
            {
                Directory.CreateDirectory(_dicPath);
            }
        }
        private void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        #region xml操作

        /// <summary>
        /// Returns null after showing a message if the request had an HTTP or network error;
        /// otherwise returns the parsed response text. Malformed XML makes LoadXml throw, and that
        /// exception is not caught here.
        /// </summary>
        private XmlDocument LoadXmlDocument(WebRequestTracker _obj)
        {
            XmlDocument _XmlNode = new XmlDocument();
            _XmlNode.XmlResolver = null;
            if (_obj.WebRequest.isHttpError || _obj.WebRequest.isNetworkError)
            {
                Debug.Log("网络差导致下载的XML文本为空");
                m_ProgressText.text = "网络差导致下载的XML文本为空"; ;
                _XmlNode = null;
            }
            else
            {
                _XmlNode.LoadXml(_obj.WebRequest.downloadHandler.text);
            }
            return _XmlNode;
        }


        #endregion
        #endregion
    }
}
