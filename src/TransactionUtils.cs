using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Transactions that hand their failures to the given preprocessor (none when null).
	/// </summary>
	public static class TransactionUtils
	{
		public static Transaction CreateDefaultTransaction(string name, Document document, IFailuresPreprocessor preprocessor)
		{
			Transaction transaction = new Transaction(document, name);
			FailureHandlingOptions options = transaction.GetFailureHandlingOptions();
			options.SetFailuresPreprocessor(preprocessor);
			transaction.SetFailureHandlingOptions(options);
			return transaction;
		}

		/// <summary>
		/// As the default transaction, but the failures are cleared when it rolls back.
		/// </summary>
		public static Transaction CreateClearOnRollbackTransaction(string name, Document document, IFailuresPreprocessor preprocessor)
		{
			Transaction transaction = CreateDefaultTransaction(name, document, preprocessor);
			FailureHandlingOptions options = transaction.GetFailureHandlingOptions();
			options.SetClearAfterRollback(true);
			transaction.SetFailureHandlingOptions(options);
			return transaction;
		}

		public static IFailuresPreprocessor CreateFailuresDefaultPreprocessor()
		{
			return new FailuresDefaultPreprocessor();
		}
	}
}
