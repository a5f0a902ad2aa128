/*
 * Fetches bulletin, bullet-screen comment and latest-version data from the game server over HTTP,
 * and posts new bullet-screen comments. Each public request method picks a server path and a JSON
 * callback, then starts a coroutine. getWWW sends a GET and userLogin sends a form-encoded POST,
 * both to a URL built from GameConfig2's host and port. On success the coroutine hands the
 * response text to the callback, which checks for code 200 and passes the "data" field to a data
 * module or shows a tip. Transport errors are only logged, and the callback is skipped.
 */
using UnityEngine;
using LitJson;
using UnityEngine.Networking;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System.Security.Cryptography;//加密
using System.Text;

namespace MineNix {
    public class HttpTools : MonoBehaviour {
        /*获取公告*/
        public void GetBulletin(){
            // GongGao runs only after the GET finishes without a transport error.
            Action<string> _Action = new Action<string>(GongGao);

            string _server = "/painful2Web/player/board/listBoardContents";         //后台url接口

            StartCoroutine(getWWW(_server, _Action));
        }
        private void GongGao(string json)
        {
            JsonData jd = JsonMapper.ToObject(json);
            if (int.Parse(jd["code"].ToString()) != 200)
            {
                print("数据有误");
                return;
            }
            // Re-parsing the serialized "data" field yields a standalone JsonData to hand to the
            // data module.
            JsonData data = JsonMapper.ToObject(jd["data"].ToJson());
            ManagerBase<DataManager>.Instance().GetModule<UserDataController>().LoadBulletinEntries(data);
        }
        /*获取跑马灯*/
        public void GetBulletScreen(int chapter){
            Action<string> _Action = new Action<string>(ReGetBullet);

            string _server = "/painful2Web/livecomment/get.do";         //后台url接口

            // Flat array of alternating names and values, which userLogin consumes in pairs.
            string[] param = new string[] {
                "chapter",chapter.ToString(),
                "region",GameConfig2.PlatformId
            };

            StartCoroutine(userLogin(param, _server, _Action));
        }
        public void ReGetBullet(string json)
        {
            JsonData jd = JsonMapper.ToObject(json);
            if (int.Parse(jd["code"].ToString()) != 200)
            {
                print("数据有误");
                return;
            }
            // The chapter comes from the response rather than the request argument, so texts are
            // stored under the chapter the server names. The field must serialize as a bare
            // integer for int.Parse to succeed.
            string chapter = jd["chapter"].ToJson();
            JsonData data = JsonMapper.ToObject(jd["data"].ToJson());
            ManagerBase<DataManager>.Instance().GetModule<ChapterProgressManager>().LoadChapterTexts(int.Parse(chapter), data);
        }
        /*发送跑马灯*/
        public void SendBulletScreen(int chapter,int distance,string text){
            Action<string> _Action = new Action<string>(ReSendBullet);

            string _server = "/painful2Web/livecomment/comment.do";         //后台url接口

            string[] param = new string[] {
                "playerId","103",
                "chapter",chapter.ToString(),
                "distance",distance.ToString(),
                "text",text,
                "region",GameConfig2.PlatformId
            };

            StartCoroutine(userLogin(param, _server, _Action));
        }
        public void ReSendBullet(string json)
        {
            JsonData jd = JsonMapper.ToObject(json);
            if (int.Parse(jd["code"].ToString()) != 200)
            {
                // On a non-200 code the server's own "msg" text is shown to the player.
                string msg = jd["msg"].ToString();
                ManagerBase<UIManager>.Instance().ShowTip(msg);
                return;
            }
            ManagerBase<UIManager>.Instance().ShowTip(LocalizedTextLookup.GetText(13008));
            // Success is broadcast as a game event so other listeners can react to the posted
            // comment.
            ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Game_SendBulletSuccess);
        }
        public IEnumerator userLogin(string [] param,string _server, Action<string> _reLogin)
        {
            Debug.Log("协成好使");
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            for (int i = 0; i < param.Length; i++)
            {
                // The inner i++ plus the loop's i++ step two per pass. For example,
                // {"chapter","3","region","x"} builds "&chapter=3&region=x". Only values are
                // URL-escaped, and an odd-length array reads past the end and throws.
                s.Append("&" + param[i++] + "=" + WWW.EscapeURL(param[i]));
            }
            string param1 = s.ToString();
            Debug.Log("URL=" + param1);
            byte[] postBytes = System.Text.Encoding.UTF8.GetBytes(param1);
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("Content-Type", "application/x-www-form-urlencoded");
            // _server must start with "/" because it is appended directly after the port.
            string url = "http://" + GameConfig2.ServerHost + ":" + GameConfig2.ServerPort + _server;
            WWW www = new WWW(url, postBytes, dic);
            // Suspends the coroutine until the POST completes.
            yield return www;
            // On error only a log line is written, and the callback is never invoked.
            if (!string.IsNullOrEmpty(www.error))
            {
                UnityEngine.Debug.Log("www.error= " + www.error);
            }
            else if (www.text != null)
            {
                _reLogin(www.text);
            }
            www.Dispose();
            www = null;
        }  
        private IEnumerator getWWW(string _server, Action<string> _reLogin)
        {
            string url = "http://" + GameConfig2.ServerHost + ":" + GameConfig2.ServerPort + _server;
            Debug.Log("HttpSend==" + url);
            UnityWebRequest request = UnityWebRequest.Get(url);
            // The coroutine resumes once the GET completes or fails.
            yield return request.SendWebRequest();
            if (!string.IsNullOrEmpty(request.error))
            {
                UnityEngine.Debug.Log("www.error= " + request.error);
            }
            else if (request.downloadHandler.text != null)
            {
                _reLogin(request.downloadHandler.text);
            }
            // Disposing releases the request's native resources whichever branch ran.
            request.Dispose();
            request = null;
        }
        /*客户端获取新版本*/
        public void GetNewVersion()
        {
            Action<string> _Action = new Action<string>(Version);

            string _server = "/painful2Web/version/get.do";         //后台url接口

            StartCoroutine(getWWW(_server, _Action));
        }
        private void Version(string json)
        {
            JsonData jd = JsonMapper.ToObject(json);
            if (int.Parse(jd["code"].ToString()) != 200)
            {
                print("数据有误");
                return;
            }
            JsonData data = JsonMapper.ToObject(jd["data"].ToJson());
            // The whole "data" object is passed on, and no fields are read here.
            ManagerBase<DataManager>.Instance().GetModule<UserDataController>().LoadLastVersion(data);
        }
    }
}
