/*
 * Maps text to a DuctShape member name, ignoring case and spaces. Enum.Parse also takes numeric
 * text and throws on names that match nothing.
 */
using System;
using Autodesk.Revit.DB.Mechanical;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToDuctShape : TypeConversion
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
                return typeof(DuctShape);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return Enum.Parse(TargetType, sourceValue.Replace(" ", ""), true).ToString();
        }
    }
}
