namespace Rentadex.BelriTia.Revit
{
   using System;

   using Autodesk.Revit.DB;

   /// <summary>
   /// Static helpers that read a parameter with a fixed fallback when it holds no value, and write
   /// a parameter inside a transaction they open themselves.
   /// </summary>
   public static class RevitParameterUtils
   {
      /// <summary>
      /// Matching ignores case, so "pg_geometry" and "PG_GEOMETRY" give the same group; an unknown
      /// name makes Enum.Parse throw.
      /// </summary>
      private static BuiltInParameterGroup GetParameterGroup(string groupName)
      {
         return (BuiltInParameterGroup)Enum.Parse(typeof(BuiltInParameterGroup), groupName, true);
      }

      /// <summary>
      /// Matching ignores case as above; a name that is not in ParameterType throws instead of
      /// returning a default.
      /// </summary>
      private static ParameterType GetParameterType(string valueType)
      {
         return (ParameterType)Enum.Parse(typeof(ParameterType), valueType, true);
      }

      /// <summary>
      /// Opens and commits its own transaction, so callers must not already hold an open
      /// transaction on rDocument.
      /// </summary>
      public static void SetTypedParameterValue(Document rDocument, Parameter rParameter, string value)
      {
         Transaction rTransaction = TransactionUtils.CreateDefaultTransaction("SetTypedParameterValue", rDocument, TransactionUtils.CreateFailuresDefaultPreprocessor());

         try
         {
            rTransaction.Start();
            // SetValueString reads the text as a user would type it, units included, not as raw
            // internal units.
            rParameter.SetValueString(value);
            rTransaction.Commit();
         }
         catch (Exception ex)
         {
            // Rolling back undoes everything since Start before the exception goes on to the
            // caller.
            rTransaction.RollBack();
            throw ex;
         }
      }

      public static int GetIntParameterValue(Document rDocument, Parameter rParameter)
      {
         // An unset parameter returns 0, the same as a stored zero.
         if (rParameter.HasValue)
            return rParameter.AsInteger();

         return 0;
      }

      public static double GetDoubleParameterValue(Document rDocument, Parameter rParameter)
      {
         if (rParameter.HasValue)
            return rParameter.AsDouble();

         return 0.0;
      }

      public static string GetStringParameterValue(Document rDocument, Parameter rParameter)
      {
         if (rParameter.HasValue)
            return rParameter.AsString();

         return string.Empty;
      }

      /// <summary>
      /// Returns the display form with units, the counterpart of the text SetValueString accepts.
      /// </summary>
      public static string GetTypedParameterValue(Document rDocument, Parameter rParameter)
      {
         if (rParameter.HasValue)
            return rParameter.AsValueString();

         return string.Empty;
      }
   }
}
