namespace Rentadex.BelriTia.Revit
{
	public abstract partial class Command : ContextObject
	{
		protected ScriptingRootProxy scriptingRoot;
		protected unsafe ZalroRioCadProxies.cadCommandC* command;

		public abstract Command Clone();
		public abstract int Execute();

		/// <summary>
		/// Virtual so subclasses can react to binding. The base only stores the pointer.
		/// </summary>
		public virtual unsafe void BindCommand(ZalroRioCadProxies.cadCommandC* command)
		{
			this.command = command;
		}
	}
}
