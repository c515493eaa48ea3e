using System;

namespace Rentadex.BelriTia.Revit {
	/// <summary>
	/// Base class for all mainstream progress items/events/notifiers. Must be derived
	/// by all SDK clients in order to attach their own progress indicators to 
	/// CreatePlugin derivatives(s)
	/// </summary>
	public abstract class ProgressItem : IDisposable {
        /// <summary>
        /// The base class holds nothing to release. Derived classes free their resources in the
        /// disposing branch, because Dispose() suppresses finalization.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected virtual void Dispose(bool disposing) {
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Sets the message part of the progress indicator.
		/// </summary>
		/// <param name="message">New text for the message area</param>
		public abstract void SetMessage(string message);
		/// <summary>
		/// Defines the range of the progress bar.
		/// </summary>
		public abstract void SetRange(double minValue, double maxValue);
		/// <summary>
		/// Position setup.
		/// </summary>
		public abstract void SetRange(double value);
	}

	public partial class BatchProgressItem : ProgressItem {
        /// <summary>
        /// Passes the disposing flag on to the base unchanged.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing) {
			if (disposing) {
				base.Dispose(true);
			} else {
				base.Dispose(false);
			}
		}

		/// <summary>
		/// A batch run shows no progress.
		/// </summary>
		public override void SetMessage(string message) {
		}
		public override void SetRange(double minValue, double maxValue) {
		}
		public override void SetRange(double value) {
		}
	}
} // namespace
