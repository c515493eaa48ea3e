using Autodesk.Revit.UI;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// A WPF page filling the pane with one stretched WebBrowser.
	/// </summary>
	public class EmbeddedSeamlessBrowserControl : Page
	{
		public EmbeddedSeamlessBrowserControl()
		{
			this.browser = new WebBrowser();
			this.browser.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.browser.VerticalAlignment = VerticalAlignment.Stretch;
			base.Content = this.browser;
		}

		public string Url
		{
			get
			{
				string result;
				if (this.browser.Source != null)
				{
					result = this.browser.Source.ToString();
				}
				else
				{
					result = string.Empty;
				}
				return result;
			}
			// Navigates only when the URL differs, so setting the same URL again does not reload;
			// a null value throws.
			set
			{
				if (this.browser.Source == null || this.browser.Source.ToString() != value)
				{
					this.browser.Navigate(value);
				}
			}
		}

		private WebBrowser browser;
	}
}
