/*
 * Starts an APK download and install through an Android Java plugin when the component starts,
 * then polls that plugin every frame for downloaded and total sizes and logs them.
 */
using UnityEngine;

public class getApk : MonoBehaviour {
private long downloadedSize; // Field
private long totalSize; // Field
private bool isDownloading; // Field

private void StartDownload() {
    string url = "https://oss.downloads.example/Test/moaike.apk";
    // Set before the plugin call and kept true afterwards, so Update polls every frame from then
    // on.
    isDownloading = true;
    using (AndroidJavaObject installer = new AndroidJavaObject("com.album.downloadandinstallapk.Downloadandinstallapk")) {
        installer.Call("CallAndroidDownloadAndInstallApkForced", url, "moaike");
        totalSize = installer.Call<long>("CallGetTotalSize");
    }
    print("调取完");
    print("totalSize:" + totalSize);
}

private void Start() {
    StartDownload();
}

private void Update() {
    if (isDownloading) {
        // A fresh Java object is created and disposed on each polling frame.
        using (AndroidJavaObject installer = new AndroidJavaObject("com.album.downloadandinstallapk.Downloadandinstallapk")) {
            downloadedSize = installer.Call<long>("CallGetDownloadedSize");
            totalSize = installer.Call<long>("CallGetTotalSize");
        }
        print("downloadedSize:" + downloadedSize);
        print("totalSize:" + totalSize);
    }
}
} // Class
