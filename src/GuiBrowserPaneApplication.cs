/*
 * Runs the Revit side of a two-way IPC link with an external browser worker. Start publishes this
 * object in Services, opens the IPC server that the worker calls into, and then launches the
 * worker with that server's port and object names. Connect takes the worker's own service and
 * proxy names and sets up the client proxy in Services.WebApplication, which Navigate and
 * Terminate use. Downloads reported through ProcessDownload are raised as the DownloadReady event.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using Autodesk.Revit.UI;
using IfRevitShared;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPaneApplication : ICadApplication
	{
		public GuiBrowserPaneApplication()
		{
			_configuration = new GuiBrowserPaneConfiguration();
			_client = new GuiBrowserPaneCadClient(_configuration);
			_server = new GuiBrowserPaneCadServer(_configuration);
		}
		
		public void Start()
		{
			Services.CadApplication = this;
			_server.RegisterServer();
			StartSubprocess();
		}
		
		private void StartServer()
		{
			Services.CadApplication = this;
			_server.RegisterServer();
		}
		
		private void StartSubprocess()
		{
			ProcessStartInfo si = new ProcessStartInfo();
			
			si.FileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The worker is located relative to this assembly's folder: with the add-in in
			// C:\A\Revit, the path resolves to C:\A\Common\x64\ifrevitworker.exe.
			si.FileName = Path.Combine(si.FileName, "..\\Common\\x64\\ifrevitworker.exe");
			
			string pServer = _configuration.RevitProxyName;
			string sServer = _configuration.RevitServiceName;
			string format = "--passive true --revitservice {0} --revitproxy {1}";
			si.Arguments = string.Format( format, sServer, pServer );
			
			_subprocess = Process.Start(si);
			// Exited only fires when EnableRaisingEvents is set; on exit the worker proxy is
			// cleared, so later calls find no worker.
			_subprocess.EnableRaisingEvents = true;
			_subprocess.Exited += new EventHandler(OnSubprocessExited);
		}
		
		private void OnSubprocessExited(object sender, EventArgs e)
		{
			Services.WebApplication = null;
		}
		
		public void Terminate()
		{
			TerminateSubprocess();
			Services.CadApplication = null;
		}

		private void TerminateServer()
		{
			Services.CadApplication = null;
		}
		
		private void TerminateSubprocess()
		{
			// The proxy is cleared even if the remote Terminate throws, so a worker that has
			// already gone does not stop shutdown.
			try {
				if (Services.WebApplication != null)
				{
					Services.WebApplication.Terminate();
					Services.WebApplication = null;
				}	
			}
			catch (System.Exception) {
				Services.WebApplication = null;
			}
		}

		public virtual bool Connect(string webView2Service, string webView2Proxy)
		{
			_configuration.WebView2ServiceName = webView2Service;
			_configuration.WebView2ProxyName = webView2Proxy;
			
			_client.Connect();
			return true;
		}
		
		public virtual bool Disconnect(string webView2Service, string webView2Proxy)
		{
			_client.Disconnect();
			return true;
		}
		
		public virtual bool ProcessProgress(int percent)
		{
			return true;
		}
		
		public virtual bool ProcessDownload(string downloadPath)
		{
			// Copying the delegate first means a handler that unsubscribes between the null check
			// and the call cannot cause a null invocation.
			EventHandler<GuiBrowserPaneDownloadReadyEventArgs> handlerCopy = this.DownloadReady;
			GuiBrowserPaneDownloadReadyEventArgs e = new GuiBrowserPaneDownloadReadyEventArgs(downloadPath);
			
			if (handlerCopy != null) {
				handlerCopy(this, e);
			}
			
			return true;
		}
		
		public virtual bool Navigate(string url)
		{
			try {
				// With no worker connected, WebApplication is null; that exception, like any
				// remote failure, is swallowed, and true is still returned.
				Services.WebApplication.Navigate(url);
			}
			catch (System.Exception) {
			}
			return true;
		}
		
		public event EventHandler<GuiBrowserPaneDownloadReadyEventArgs> DownloadReady;
		private GuiBrowserPaneConfiguration _configuration;
		private GuiBrowserPaneCadClient _client;
		private GuiBrowserPaneCadServer _server;
		private Process _subprocess;
	}
}
