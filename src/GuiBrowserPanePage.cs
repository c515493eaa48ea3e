/*
 * The WPF page handed to Revit as the pane's content; a WindowsFormsHost bridges it to the
 * WinForms browser control.
 */
using System.Windows.Controls;
using System.Windows.Forms.Integration;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPanePage : Page
	{
		public GuiBrowserPanePage() : base()
		{
			control = new GuiBrowserPaneControl();
			host = new WindowsFormsHost();
			host.Child = control;
			Content = host;
		}
		
		private WindowsFormsHost host;
		private GuiBrowserPaneControl control;
	}
}
