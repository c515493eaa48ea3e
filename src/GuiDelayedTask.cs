/*
 * Execute runs each task's single action, opening or closing the browser pane through the
 * GuiManager singleton.
 */
namespace Rentadex.BelriTia.Revit
{
	public abstract class GuiDelayedTask
	{
		public GuiDelayedTask()
		{
		}
		
		// Execute task
		public abstract void Execute();
	}
	
	public class GuiOpenBrowserPaneTask : GuiDelayedTask
	{
		public override void Execute()
		{
			GuiManager.Instance().BrowserPaneOpen();
		}
	}
	
	public class GuiCloseBrowserPaneTask : GuiDelayedTask
	{
		public override void Execute()
		{
			GuiManager.Instance().BrowserPaneClose();
		}
	}
}
