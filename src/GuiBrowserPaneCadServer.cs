/*
 * Publishes this Revit process to the browser worker over .NET Remoting IPC. RegisterServer opens
 * a server channel on the port named RevitServiceName. It exposes a single CadAppProxy instance
 * under RevitProxyName, the same two names that Start passes to the worker on its command line.
 */
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Security.Principal;
using IfRevitShared;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPaneCadServer
	{
		// Constructor
		public GuiBrowserPaneCadServer(GuiBrowserPaneConfiguration configuration)
		{
			_configuration = configuration;
			_channel = null;
		}
		
		public string ServiceName
		{
			get {
				return _configuration.RevitServiceName;
			}
		}
		
		public string ProxyName
		{
			get {
				return _configuration.RevitProxyName;
			}
		}
		
		public bool RegisterServer()
		{
			IDictionary props = new Hashtable();
			props["portName"] = _configuration.RevitServiceName;
			props["exclusiveAddressUse"] = true;
			// Only the current Windows user's account is authorized to connect, and exclusive
			// address use makes registration fail if the port name is already taken.
			props["authorizedGroup"] = WindowsIdentity.GetCurrent().User.Translate(typeof(NTAccount)).ToString();
			BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
			// The Low filter level limits which types the binary formatter will deserialize from
			// incoming calls.
			provider.TypeFilterLevel = TypeFilterLevel.Low;
			IpcServerChannel ch = new IpcServerChannel(props, provider);
			_channel = ch;
			ChannelServices.RegisterChannel(ch, true);
			string pServer = _configuration.RevitProxyName;
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(CadAppProxy), pServer, WellKnownObjectMode.Singleton);
			return true;
		}
		
		private GuiBrowserPaneConfiguration _configuration;
		private IChannel _channel;
	}
}
