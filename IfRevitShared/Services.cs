namespace IfRevitShared
{
	/// <summary>
	/// The two ends of the contract within one process: the add-in's own application and its
	/// proxy to the helper's.
	/// </summary>
	public static class Services
	{
		public static ICadApplication CadApplication { get; set; }

		public static IWebApplication WebApplication { get; set; }
	}
}
