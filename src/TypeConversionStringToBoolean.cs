/*
 * Normalizes text to the string "True" or "False".
 */
using System;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToBoolean : TypeConversion
    {
        public virtual Type SourceType
        {
            get
            {
                return typeof(String);
            }
        }
        public virtual Type TargetType
        {
            get
            {
                return typeof(Boolean);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            // Spaces are stripped and case is lowered, so "Checked (1)" matches the first case.
            // Any other text goes to Boolean.Parse, which throws for "yes", for example.
            string sourceValueConverted = sourceValue.Replace(" ", "").ToLowerInvariant();

            if (sourceValueConverted == "checked(1)")
            {
                return "True";
            }
            else if (sourceValueConverted == "unchecked(0)")
            {
                return "False";
            }

            return Boolean.Parse(sourceValueConverted).ToString();
        }
    }
}
