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
			WebBrowser webBrowser = new WebBrowser();
			this.browser = webBrowser;
			webBrowser.HorizontalAlignment = HorizontalAlignment.Stretch;
			this.browser.VerticalAlignment = VerticalAlignment.Stretch;
			base.Content = this.browser;
		}

		public string Url
		{
			get
			{
				bool flag = this.browser.Source != null;
				string result;
				if (flag)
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
				bool flag = this.browser.Source == null || this.browser.Source.ToString() != value;
				if (flag)
				{
					this.browser.Navigate(value);
				}
			}
		}

		private WebBrowser browser;
	}
}
