namespace IfRevitShared
{
	/// <summary>
	/// What the helper calls on the add-in.
	/// </summary>
	public interface ICadApplication
	{
		bool Connect(string webView2Service, string webView2Proxy);
		bool Disconnect(string webView2Service, string webView2Proxy);
		bool ProcessProgress(int percent);
		bool ProcessDownload(string downloadPath);
		bool Navigate(string url);
	}
}
