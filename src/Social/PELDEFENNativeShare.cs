/*
 * Captures the screen, or a rectangle of it, after the current frame has rendered, writes it as a
 * PNG into the app's temporary cache and hands that file plus text to NativeShare. Every public
 * share method only starts one of two WaitFrameAndShare coroutines: those given a Vector4Data
 * capture that area, the rest capture the full screen. The coroutine waits for end of frame,
 * CaptureAndShare reads the pixels, SaveAndShare writes and shares the file, and the texture is
 * then destroyed. The last written path is kept in PlayerPrefs so the next share deletes the
 * previous file first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace Social {
    public class PELDEFENNativeShare : MonoBehaviour
    {
		
		/// <summary>
		/// PlayerPrefs key under which the path of the most recently written share image is stored.
		/// </summary>
		private static string KeyLastSavedShareImgPath = "key_lastSavedShareImgPath";
		public void Init() { }
		public void ShareAreaCaptureLater(string shareText, NativeShare.ShareResultCallback _callback,Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		public void ShareTextCaptureNow(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
		
		private IEnumerator WaitFrameAndShare(string shareText,NativeShare.ShareResultCallback _callback,Vector4Data _four)
		{
			// ReadPixels copies from the current render target, so waiting until rendering ends
			// ensures the whole finished frame, UI included, is captured.
			yield return new WaitForEndOfFrame();
			CaptureAndShare(shareText,_callback,_four);
		}
		private void CaptureAndShare(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			Texture2D _texture = CaptureScreen(_four);
			SaveAndShare(_callback,shareText, _texture);
			// Texture2D memory is not reclaimed automatically, so the texture is freed once its
			// PNG bytes have been written.
			Destroy(_texture);
		}
		
		public void ShareWithCapture(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
		
		public void ShareAreaTextLater(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		public void ShareTextFrameDelayed(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
		
		/// <summary>
		/// Captures in the same frame it starts, without waiting for rendering to finish.
		/// </summary>
		private IEnumerator ShareImmediately(string shareText,NativeShare.ShareResultCallback _callback)
		{
			CaptureAndShare(shareText,_callback);
			yield break;
		}
		
		public void ShareWithCapture(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		private void SaveAndShare(NativeShare.ShareResultCallback callback, string text, Texture2D texture = null)
		{
			// Deletes the image from the previous share, if it still exists, so old captures do
			// not pile up in the cache.
			string lastPath = PlayerPrefs.GetString("key_lastSavedShareImgPath");
			if (System.IO.File.Exists(lastPath))
				System.IO.File.Delete(lastPath);
			
			// The timestamp has one-second resolution, so two shares within the same second get
			// the same name and the later one overwrites the earlier.
			string fileName = string.Format("SharedImg_{0}.png", DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss"));
			string filePath = System.IO.Path.Combine(Application.temporaryCachePath, fileName);
			
			PlayerPrefs.SetString("key_lastSavedShareImgPath", filePath);
			
			System.IO.File.WriteAllBytes(filePath, texture.EncodeToPNG());
			
			// One share sheet carries both the image and the text, and the callback receives the
			// outcome.
			new NativeShare().SetCallback(callback).AddFile(filePath).SetText(text).Share();
		}
		
		public void ShareAreaTextNow(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		private IEnumerator WaitFrameAndShare(string shareText,NativeShare.ShareResultCallback _callback)
		{
			yield return new WaitForEndOfFrame();
			CaptureAndShare(shareText,_callback);
		}
		private void CaptureAndShare(string shareText, NativeShare.ShareResultCallback _callback)
		{
			Texture2D _texture = CaptureScreen();
			SaveAndShare(_callback,shareText, _texture);
			Destroy(_texture);
		}
		
		public void ShareAreaCaptureNow(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		private Texture2D CaptureScreen()
		{
			// Full-screen capture starts at (0,0), the bottom-left pixel in Unity's screen
			// coordinates.
			int width = Screen.width;
			int height = Screen.height;
			
			Texture2D result = new Texture2D(width, height, TextureFormat.RGB24, false);
			Rect rect = new Rect(0, 0, width, height);
			result.ReadPixels(rect, 0, 0);
			result.Apply();
			return result;
		}
		
		public void ShareTextNow(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
		
		public void ShareAreaTextDelayed(string shareText, NativeShare.ShareResultCallback _callback, Vector4Data _four)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback,_four));
		}
		
		private IEnumerator ShareImmediately(string shareText,NativeShare.ShareResultCallback _callback,Vector4Data _four)
		{
			CaptureAndShare(shareText,_callback,_four);
			yield break;
		}
		
		public void ResetShareState() { }
		
		private Texture2D CaptureScreen(Vector4Data area)
		{
			// X and Y give the bottom-left corner and Z and W the size, all in screen pixels, with
			// fractions truncated by the casts; for example (10.7, 20, 300.9, 200) reads a 300x200
			// block starting at (10, 20).
			int width = (int)area.Z;
			int height = (int)area.W;
			
			Texture2D result = new Texture2D(width, height, TextureFormat.RGB24, false);
			Rect rect = new Rect((int)area.X, (int)area.Y, width, height);
			result.ReadPixels(rect, 0, 0);
			result.Apply();
			return result;
		}
		
		public void ShareTextFrameWithDelay(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
		
		public void ShareTextDeferred(string shareText, NativeShare.ShareResultCallback _callback)
		{
			StartCoroutine(WaitFrameAndShare(shareText,_callback));
		}
	}
}
