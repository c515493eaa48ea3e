using System.Diagnostics;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Names are unique per Revit process through the process id, for example process 4120 gives
	/// "Rentadex_4120" and "Revit_4120", so two Revit sessions do not collide on the IPC port.
	/// </summary>
	public class GuiBrowserPaneConfiguration
	{
		public GuiBrowserPaneConfiguration()
		{
			RevitServiceName = "Rentadex_" + Process.GetCurrentProcess().Id;
			RevitProxyName = "Revit_" + Process.GetCurrentProcess().Id;
			// Empty until the helper calls Connect with its own names.
			WebView2ServiceName = string.Empty;
			WebView2ProxyName = string.Empty;
		}
		
		public string RevitServiceName
		{
			get {
				return _revitServiceName;
			}
			set {
				_revitServiceName = value;
			}
		}
		
		public string RevitProxyName
		{
			get {
				return _revitProxyName;
			}
			set {
				_revitProxyName = value;
			}
		}
		
		public string WebView2ServiceName
		{
			get {
				return _webView2ServiceName;
			}
			set {
				_webView2ServiceName = value;
			}
		}
		
		public string WebView2ProxyName
		{
			get {
				return _webView2ProxyName;
			}
			set {
				_webView2ProxyName = value;
			}
		}
		
		private string _revitServiceName;
		private string _revitProxyName;
		private string _webView2ServiceName;
		private string _webView2ProxyName;
	}
}
