using System;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Owns its progress item and disposes it with this state, so wrap use in a using block.
	/// </summary>
	public class ProgressDisplayState : IDisposable
	{
		public ProgressDisplayState(ProgressItem _item)
		{
			this.item = _item;
		}

		/// <summary>
		/// Tolerates a null item, which the other methods do not.
		/// </summary>
		private void ReleaseItem()
		{
			if (this.item != null)
			{
				this.item.Dispose();
			}
		}

		public void SetMessage(string message)
		{
			this.item.SetMessage(message);
		}

		public void SetRange(double minValue, double maxValue)
		{
			this.item.SetRange(minValue, maxValue);
		}

		public void SetRange(double value)
		{
			this.item.SetRange(value);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseItem();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private ProgressItem item;
	}
}
