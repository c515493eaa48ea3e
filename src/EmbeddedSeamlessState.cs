using System;

namespace Rentadex.BelriTia.Revit
{
	public class EmbeddedSeamlessState
	{
		public EmbeddedSeamlessState()
		{
			this.control = null;
			this.url = string.Empty;
		}

		public EmbeddedSeamlessBrowserControl Control
		{
			get
			{
				return this.control;
			}
			// Replacing the control overwrites the stored URL with the control's own, which is
			// empty for a new control.
			set
			{
				this.control = value;
				string url;
				if (value != null)
				{
					url = value.Url;
				}
				else
				{
					url = string.Empty;
				}
				this.url = url;
			}
		}

		public string Url
		{
			get
			{
				return this.url;
			}
			// The URL is stored even with no control yet and pushed to the control if one exists.
			set
			{
				this.url = value;
				if (this.control != null)
				{
					this.control.Url = value;
				}
			}
		}

		private EmbeddedSeamlessBrowserControl control;

		private string url;
	}
}
