/*
 * Forwards every ICadApplication call unchanged to Services.CadApplication and hands back its bool
 * result. Deriving from MarshalByRefObject lets a caller in another application domain hold a
 * reference to this object rather than a copy, so each call runs on the serving side.
 */
using System;

namespace IfRevitShared
{
	/// <summary>
	/// Served by the add-in for the helper; every call goes on to Services.CadApplication.
	/// </summary>
	public class CadAppProxy : MarshalByRefObject, ICadApplication
	{
		public bool Connect(string webView2Service, string webView2Proxy)
		{
			return Services.CadApplication.Connect(webView2Service, webView2Proxy);
		}

		public bool Disconnect(string webView2Service, string webView2Proxy)
		{
			return Services.CadApplication.Disconnect(webView2Service, webView2Proxy);
		}

		public bool ProcessProgress(int percent)
		{
			return Services.CadApplication.ProcessProgress(percent);
		}

		public bool ProcessDownload(string downloadPath)
		{
			return Services.CadApplication.ProcessDownload(downloadPath);
		}

		public bool Navigate(string url)
		{
			return Services.CadApplication.Navigate(url);
		}
	}
}
