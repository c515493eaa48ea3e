namespace Rentadex.BelriTia.Revit
{
   using System;
   using System.Collections.Generic;
   using System.Linq;

   using Autodesk.Revit.DB;

   /// <summary>
   /// Static helpers that read a parameter with a fixed fallback when it holds no value, and write
   /// a parameter inside a transaction they open themselves.
   /// </summary>
   public static class RevitParameterUtils
   {
      /// <summary>
      /// The names of the family parameters the user created; built-in ones are left out.
      /// </summary>
      public static IEnumerable<string> ListFamilyParameterNames(Document rDocument)
      {
         return rDocument.FamilyManager.GetParameters().Where(p => !(p.Definition is InternalDefinition d) || d.BuiltInParameter == BuiltInParameter.INVALID).Select(p => p.Definition.Name).ToList();
      }

      public static FamilyParameter GetFamilyParameter(Document rDocument, string name)
      {
         return rDocument.FamilyManager.get_Parameter(name);
      }

      /// <summary>
      /// Needs an open transaction. The description is not kept: the family manager has no place for it.
      /// </summary>
      public static FamilyParameter AddFamilyParameter(Document rDocument, string name, string parameterType, string group, string description, bool isInstance)
      {
         return rDocument.FamilyManager.AddParameter(name, GetParameterGroup(group), GetParameterType(parameterType), isInstance);
      }

      /// <summary>
      /// Writes the value with its units into the current type (the caller makes familyType current);
      /// opens and commits its own transaction.
      /// </summary>
      public static void SetFamilyParameterValueAsStringTransacted(Document rDocument, FamilyType familyType, string name, string value, string units)
      {
         Transaction rTransaction = TransactionUtils.CreateDefaultTransaction("SetFamilyParameterValue", rDocument, TransactionUtils.CreateFailuresDefaultPreprocessor());

         try
         {
            rTransaction.Start();
            rDocument.FamilyManager.SetValueString(GetFamilyParameter(rDocument, name), GetValueString(value, units));
            rTransaction.Commit();
         }
         catch (Exception ex)
         {
            rTransaction.RollBack();
            throw ex;
         }
      }

      /// <summary>
      /// The family parameter of that name if it is shared, else null.
      /// </summary>
      public static FamilyParameter GetSharedParameter(Document rDocument, string name)
      {
         FamilyParameter rParameter = GetFamilyParameter(rDocument, name);
         return rParameter != null && rParameter.IsShared ? rParameter : null;
      }

      /// <summary>
      /// The definition of that name in Revit's shared parameter file, or null when there is no file
      /// or no such definition.
      /// </summary>
      public static ExternalDefinition DefineSharedParameter(string name)
      {
         DefinitionFile rFile = ApplicationContext.Context.OpenSharedParameterFile();
         if (rFile == null)
            return null;

         foreach (DefinitionGroup rGroup in rFile.Groups)
         {
            if (rGroup.Definitions.get_Item(name) is ExternalDefinition rDefinition)
               return rDefinition;
         }
         return null;
      }

      /// <summary>
      /// Needs an open transaction. The parameter origin becomes the shared parameter name and keeps
      /// its group, kind and values.
      /// </summary>
      public static FamilyParameter ReplaceFamilyParameterWithSharedParameter(Document rDocument, string origin, string name)
      {
         FamilyParameter rParameter = GetFamilyParameter(rDocument, origin);
         return rDocument.FamilyManager.ReplaceParameter(rParameter, DefineSharedParameter(name), rParameter.Definition.ParameterGroup, rParameter.IsInstance);
      }

      /// <summary>
      /// Needs an open transaction; the parameter goes to the data group.
      /// </summary>
      public static FamilyParameter AddSharedParameter(Document rDocument, string name, bool isInstance)
      {
         return rDocument.FamilyManager.AddParameter(DefineSharedParameter(name), BuiltInParameterGroup.PG_DATA, isInstance);
      }

      /// <summary>
      /// Needs an open transaction; writes the value with its units into the current type.
      /// </summary>
      public static void SetSharedParameterValueAsString(Document rDocument, FamilyType familyType, string name, string value, string units)
      {
         rDocument.FamilyManager.SetValueString(GetSharedParameter(rDocument, name), GetValueString(value, units));
      }

      /// <summary>
      /// The text as SetValueString reads it: the value followed by its units, if any.
      /// </summary>
      private static string GetValueString(string value, string units)
      {
         return string.IsNullOrEmpty(units) ? value : value + " " + units;
      }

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
