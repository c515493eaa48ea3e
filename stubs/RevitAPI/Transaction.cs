// Stand-in for Revit's API: transactions and failure handling. A rollback undoes the document's change log;
// on commit the failures posted during the transaction go to the preprocessor of the failure handling options.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.DB
{
	public enum TransactionStatus { Uninitialized, Started, RolledBack, Committed, Pending, Error, Proceed }
	public enum FailureProcessingResult { Continue, ProceedWithCommit, ProceedWithRollBack, WaitForUserInput }
	public enum FailureSeverity { None, Warning, Error, DocumentCorruption }

	public interface IFailuresPreprocessor
	{
		FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
	}

	public class FailureDefinitionId
	{
		public FailureDefinitionId(Guid guid) { Guid = guid; }
		public Guid Guid { get; }
		public override bool Equals(object obj) => obj is FailureDefinitionId o && o.Guid == Guid;
		public override int GetHashCode() => Guid.GetHashCode();
		public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
		public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
	}

	public static class BuiltInFailures
	{
		public static class JoinElementsFailures
		{
			public static FailureDefinitionId JoiningDisjointWarn { get; } = new FailureDefinitionId(new Guid("2a8d0a5b-0000-4000-8000-000000000001"));
			public static FailureDefinitionId JoiningDisjoint { get; } = new FailureDefinitionId(new Guid("2a8d0a5b-0000-4000-8000-000000000002"));
		}
	}

	public class FailureMessage
	{
		public FailureMessage(FailureDefinitionId id) { FailureDefinitionId = id; }
		public FailureDefinitionId FailureDefinitionId { get; }
		public FailureSeverity Severity { get; set; } = FailureSeverity.Warning;
		public string Description { get; set; } = string.Empty;
		/// <summary>
		/// The element id is ignored and the message keeps no failing element, unlike Revit, which
		/// records it on the message.
		/// </summary>
		public FailureMessage SetFailingElement(ElementId id) { return this; }
	}

	public class FailureMessageAccessor
	{
		private readonly FailureMessage message;
		internal FailureMessageAccessor(FailureMessage m) { message = m; }
		public FailureSeverity GetSeverity() => message.Severity;
		public string GetDescriptionText() => message.Description;
		public FailureDefinitionId GetFailureDefinitionId() => message.FailureDefinitionId;
	}

	public class FailuresAccessor
	{
		private readonly Document document;
		internal FailuresAccessor(Document d) { document = d; }
		public Document GetDocument() => document;
		public IList<FailureMessageAccessor> GetFailureMessages() => document.failures.Select(m => new FailureMessageAccessor(m)).ToList();
		public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity) => GetFailureMessages().Where(m => m.GetSeverity() == severity).ToList();
		public FailureSeverity GetSeverity() => document.failures.Count == 0 ? FailureSeverity.None : document.failures.Max(m => m.Severity);
		public void DeleteWarning(FailureMessageAccessor m) => document.failures.RemoveAll(f => f.Severity == FailureSeverity.Warning && f.FailureDefinitionId.Equals(m.GetFailureDefinitionId()) && f.Description == m.GetDescriptionText());
		public void DeleteAllWarnings() => document.failures.RemoveAll(f => f.Severity == FailureSeverity.Warning);
		/// <summary>
		/// Drops every posted message with this definition id, errors included, and applies no
		/// resolution; Revit resolves the failure by running a resolution.
		/// </summary>
		public void ResolveFailure(FailureMessageAccessor m) => document.failures.RemoveAll(f => f.FailureDefinitionId.Equals(m.GetFailureDefinitionId()));
		/// <summary>
		/// Returns fresh default options every time, not the options of the transaction being
		/// committed as in Revit.
		/// </summary>
		public FailureHandlingOptions GetFailureHandlingOptions() => new FailureHandlingOptions();
		/// <summary>
		/// Empty body, so options set during failure processing have no effect, unlike Revit.
		/// </summary>
		public void SetFailureHandlingOptions(FailureHandlingOptions options) { }
	}

	public class FailureHandlingOptions
	{
		internal IFailuresPreprocessor Preprocessor { get; private set; }
		internal bool ClearAfterRollback { get; private set; }
		public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor p) { Preprocessor = p; return this; }
		public FailureHandlingOptions SetClearAfterRollback(bool clear) { ClearAfterRollback = clear; return this; }
		/// <summary>
		/// The flag is ignored, and so is the one in SetDelayedMiniWarnings below, whereas Revit
		/// applies both to how failures are shown.
		/// </summary>
		public FailureHandlingOptions SetForcedModalHandling(bool modal) { return this; }
		public FailureHandlingOptions SetDelayedMiniWarnings(bool delayed) { return this; }
	}

	public class Transaction : IDisposable
	{
		private readonly Document document;
		private FailureHandlingOptions options = new FailureHandlingOptions();
		private TransactionStatus status = TransactionStatus.Uninitialized;

		public Transaction(Document document, string name) { this.document = document; Name = name; }
		public Transaction(Document document) : this(document, string.Empty) { }
		public string Name { get; set; }
		public FailureHandlingOptions GetFailureHandlingOptions() => options;
		public void SetFailureHandlingOptions(FailureHandlingOptions o) { options = o; }
		public TransactionStatus GetStatus() => status;
		public bool HasStarted() => status == TransactionStatus.Started;
		public bool HasEnded() => status == TransactionStatus.Committed || status == TransactionStatus.RolledBack;

		public TransactionStatus Start() { document.BeginChanges(); return status = TransactionStatus.Started; }
		public TransactionStatus Start(string name) { Name = name; return Start(); }

		/// <summary>Hands the posted failures to the preprocessor; errors left unresolved roll the transaction back.</summary>
		public TransactionStatus Commit()
		{
			if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
			FailureProcessingResult result = FailureProcessingResult.Continue;
			if (document.failures.Count > 0 && options.Preprocessor != null)
				result = options.Preprocessor.PreprocessFailures(new FailuresAccessor(document));
			if (result == FailureProcessingResult.Continue || result == FailureProcessingResult.ProceedWithCommit)
				document.Application.RaiseFailuresProcessing(document);
			// Error-severity messages that are still posted always roll back here, with no dialog
			// in which a user could resolve them as in Revit.
			bool keep = result != FailureProcessingResult.ProceedWithRollBack && !document.failures.Any(f => f.Severity >= FailureSeverity.Error);
			document.EndChanges(keep);
			return status = keep ? TransactionStatus.Committed : TransactionStatus.RolledBack;
		}

		public TransactionStatus RollBack()
		{
			if (status != TransactionStatus.Started) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The transaction has not been started.");
			document.EndChanges(false);
			return status = TransactionStatus.RolledBack;
		}

		public void Dispose() { if (status == TransactionStatus.Started) RollBack(); }
	}

	public class SubTransaction : IDisposable
	{
		/// <summary>
		/// The document is ignored, and Start, Commit and RollBack only return a status. A rollback
		/// therefore leaves changes in place, whereas Revit undoes the changes made since the
		/// sub-transaction started.
		/// </summary>
		public SubTransaction(Document document) { }
		public TransactionStatus Start() => TransactionStatus.Started;
		public TransactionStatus Commit() => TransactionStatus.Committed;
		public TransactionStatus RollBack() => TransactionStatus.RolledBack;
		public void Dispose() { }
	}
}

namespace Autodesk.Revit.DB.Events
{
	public class FailuresProcessingEventArgs : EventArgs
	{
		private readonly FailuresAccessor accessor;
		internal FailuresProcessingEventArgs(FailuresAccessor a) { accessor = a; }
		public FailureProcessingResult ProcessingResult { get; private set; } = FailureProcessingResult.Continue;
		public FailuresAccessor GetFailuresAccessor() => accessor;
		public void SetProcessingResult(FailureProcessingResult r) { ProcessingResult = r; }
	}
}
