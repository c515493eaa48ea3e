/*
 * Normalizes numeric text to invariant-culture double text. NumberStyles.Float allows a sign, a
 * decimal point and an exponent, so "1.5e3" becomes "1500"; a comma such as "1,5" throws.
 */
using System;
using System.Globalization;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToDouble : TypeConversion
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
                return typeof(Double);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return Double.Parse(sourceValue, NumberStyles.Float, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
