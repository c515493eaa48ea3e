/*
 * Opens the client side of the IPC link to the browser worker. Connect registers an IPC client
 * channel and maps the WebAppProxy type to the worker's ipc URL, so new WebAppProxy() yields a
 * remote proxy. That proxy is stored in Services.WebApplication, which Application also returns.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using IfRevitShared;

namespace Rentadex.BelriTia.Revit
{
	public sealed class GuiBrowserPaneCadClient
	{
		public GuiBrowserPaneCadClient(GuiBrowserPaneConfiguration configuration)
		{
			_configuration = configuration;
			_channel = null;
		}
		
		public string ServiceName
		{
			get {
				return _configuration.WebView2ServiceName;
			}
		}
		
		public string ProxyName
		{
			get {
				return _configuration.WebView2ProxyName;
			}
		}
		
		public IWebApplication Application
		{
			get {
				return Services.WebApplication;
			}
		}
		
		public void Connect()
		{
			try {
				IpcClientChannel ch = new IpcClientChannel();
				_channel = ch;				
				ChannelServices.RegisterChannel(ch, true);
				string pServer = _configuration.WebView2ProxyName;
				string sServer = _configuration.WebView2ServiceName;
				string url;
				url = string.Format("ipc://{0}/{1}", sServer, pServer);			
				RemotingConfiguration.RegisterWellKnownClientType(typeof(WebAppProxy), url);
				Services.WebApplication = new WebAppProxy();
			}
			catch (System.Exception) {
				// Do nothing for now
			}
		}
		
		public void Disconnect()
		{
		}
		
		private GuiBrowserPaneConfiguration _configuration;
		private IChannel _channel;
	}
}
