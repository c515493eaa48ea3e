/*
 * Normalizes integer text using the invariant culture. Surrounding whitespace and a sign are
 * accepted, so " -42 " gives "-42". A decimal point, as in "4.0", or a value beyond Int32 range
 * throws.
 */
using System;
using System.Globalization;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToInt32 : TypeConversion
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
                return typeof(Int32);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return Int32.Parse(sourceValue, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
