/*
 * Holds values shared between the pane wrapper and its provider: a control reference and the last
 * URL navigated to.
 */
using System;

namespace Rentadex.BelriTia.Revit
{
	public class GuiBrowserPaneState
	{
		public GuiBrowserPaneState()
		{
			control = null;
			url = string.Empty;
		}
		
		public GuiBrowserPaneControl Control
		{
			get {
				return control;
			}
			set {
				control = value;
			}
		}
		
		public string Url
		{
			get {
				return url;
			}
			set {
				// The URL is stored lower-cased; a null value throws here.
				url = value.ToLowerInvariant();				
			}
		}
		
		private GuiBrowserPaneControl control;
		private string url;
	}
}
