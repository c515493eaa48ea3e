/*
 * Identity conversion from string to string. Convert returns its input unchanged, null included.
 */
using System;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToString : TypeConversion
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
                return typeof(String);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return sourceValue;
        }
    }
}
