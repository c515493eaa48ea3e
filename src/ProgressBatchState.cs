/*
 * Scoped switch of the global progress batch mode: construction sets the new mode, and Dispose
 * puts the earlier one back, so a using block restores it even when an exception leaves it.
 */
using System;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace Rentadex.BelriTia.Revit
{
	public class ProgressBatchState : IDisposable
	{
		/// <summary>
		/// The field initializer runs before the constructor body, so this captures the mode in
		/// force before the switch.
		/// </summary>
		private bool lastState = ProgressManager.BatchMode;
		public ProgressBatchState(bool _state)
		{
			ProgressManager.BatchMode = _state;
		}
		private void RestoreStateOnFinalize()
		{
			ProgressManager.BatchMode = lastState;
		}
		private void RestoreState()
		{
			ProgressManager.BatchMode = lastState;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.RestoreState();
			}
			else
			{
				this.RestoreStateOnFinalize();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
