/*
 * Sends an identity-card check as an HTTPS POST to a remote verification service, with the
 * caller's query string on the URL and an app code in the Authorization header. A success response
 * goes to the caller's callback. A failed request shows a localized tip instead.
 */
using System;
using System.IO;

using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

using System.Text;
using UnityEngine;

public partial class AntiTianYan : MonoBehaviour
{
    private static string ServiceHost = "https://eid.shumaidata.com";
    private static string CheckPath = "/eid/check";
    private static string RequestMethod = "POST";
    private static string AppCode = "YOUR_APPCODE";

    /// <summary>
    /// Accepts a server certificate only when there are no SSL policy errors.
    /// </summary>
    public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        return sslPolicyErrors == SslPolicyErrors.None;
    }

    public void CheckIdentityCard(string query, Action<HttpWebResponse> onResponse)
  {
    string body = "";
    string url = "https://eid.shumaidata.com/eid/check";
    HttpWebRequest request = null;
    HttpWebResponse response = null;
    // Empty query leaves the URL bare; a null query throws here.
    if (0 < query.Length)
    {
      url += "?" + query;
    }

    if ("https://eid.shumaidata.com".Contains("https://"))
    {
      // This callback is process-wide, so it applies to every later request in the app.
      ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
      request = (HttpWebRequest)WebRequest.CreateDefault(new Uri(url));
    }
    else
    {
      request = (HttpWebRequest)WebRequest.Create(url);
    }
    request.Method = "POST";
    request.Headers.Add("Authorization", "APPCODE " + AppCode);
    byte[] bodyBytes;
    // Body is empty, so the POST goes out with no content.
    if (0 < body.Length)
    {
      bodyBytes = Encoding.UTF8.GetBytes(body);
      using (Stream requestStream = request.GetRequestStream()) { requestStream.Write(bodyBytes, 0, bodyBytes.Length); }
    }
    try
    {
      // Error statuses and network failures throw WebException, so onResponse runs only on
      // success.
      response = (HttpWebResponse)request.GetResponse();
      onResponse(response);
    }
    catch (WebException exception)
    {
      response = (HttpWebResponse)exception.Response;
      // The callback is not invoked on failure.
      string message = LocalizedTextLookup.CLOHNOAGKEC(109);
      MineNix.ManagerBase<MineNix.UIManager>.Instance().ShowTip(message);
    }
  }
}
