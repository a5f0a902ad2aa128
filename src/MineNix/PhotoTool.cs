/*
 * Requests a photo from a native Android activity, then loads a named image file from the app's
 * persistent data folder as a texture. It wraps that texture in a sprite and broadcasts it through
 * the message manager; photoMessage starts the load.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;

namespace MineNix
{
    public class PhotoTool : MonoBehaviour
    {
        public void MyTestAction()
        {
            print("获取相册");
            // On any other platform this method only prints.
            if (Application.platform == RuntimePlatform.Android)
            {
                // The using block disposes the Java object after the single call.
                using (AndroidJavaObject photoActivity = new AndroidJavaObject("com.example.andoirdphotoproject.MainActivity"))
                {
                    photoActivity.Call("TakePhoto", "takeSave");
                }
            }
        }

        public void photoMessage(string photoName)
        {
            print("取得相册照片");
            StartCoroutine(LoadPhoto(photoName));
        }

        IEnumerator LoadPhoto(string photoName)
        {
            string myurl = "file://" + Application.persistentDataPath + "/" + photoName;
            using (UnityWebRequest request = UnityWebRequestTexture.GetTexture(myurl))
            {
                yield return request.SendWebRequest();
                // Failures are only logged, so no event is sent.
                if (request.isNetworkError || request.isHttpError)
                {
                    Debug.Log(request.error);
                }
                else
                {
                    Texture2D myTexture = DownloadHandlerTexture.GetContent(request);
                    // The rect covers the whole texture, and the pivot of 0.5 on each axis centres
                    // the sprite.
                    Sprite mySprite = Sprite.Create(myTexture, new Rect(0f, 0f, (float)myTexture.width, (float)myTexture.height), new Vector2(0.5f, 0.5f));
                    ManagerBase<MessageManager>.Instance().SendMessage(GameEventId.Event_Tool_PhotoGet, mySprite);
                }
            }
        }
    }
}
