/*
 * Maps text to an ElectricalSystemType member name. Unlike the other enum conversions, it strips
 * hyphens as well as spaces before a case-insensitive parse, and it throws when nothing matches.
 */
using System;
using Autodesk.Revit.DB.Electrical;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToElectricalSystemType : TypeConversion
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
                return typeof(ElectricalSystemType);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return Enum.Parse(TargetType, sourceValue.Replace(" ", "").Replace("-", ""), true).ToString();
        }
    }
}
