/*
 * Holds two conversions to FlowDirectionType. The first parses text case-insensitively with spaces
 * removed. The second translates a PipeConnectorFunction name into a flow direction.
 */
using System;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToFlowDirectionType : TypeConversion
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
                return typeof(FlowDirectionType);
            }
        }
        public virtual string Convert(string sourceValue)
        {
			string result;
            try
            {
                result = Enum.Parse(TargetType, sourceValue.Replace(" ", ""), true).ToString();
            }
            catch (Exception)
            {
                // Any failure, including null input failing at Replace or an unknown name, yields
                // an empty string instead of an exception, unlike the sibling conversions.
                result = string.Empty;
            }
			return result;
        }
    }

    public class TypeConversionPipeConnectorFunctionToFlowDirectionType : TypeConversion
    {
        public virtual Type SourceType
        {
            get
            {
                return typeof(PipeConnectorFunction);
            }
        }
        public virtual Type TargetType
        {
            get
            {
                return typeof(FlowDirectionType);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            // This parse is case-sensitive and keeps spaces, so the input must be an exact
            // PipeConnectorFunction name; anything else throws ArgumentException.
            PipeConnectorFunction value = (PipeConnectorFunction)Enum.Parse(SourceType, sourceValue);
            switch (value)
            {
                case PipeConnectorFunction.SUPPLY:
                    return FlowDirectionType.In.ToString();
                case PipeConnectorFunction.RETURN:
                    return FlowDirectionType.Out.ToString();
                case PipeConnectorFunction.GENERIC:
                    return FlowDirectionType.Bidirectional.ToString();
                // SUPPLY maps to In and RETURN to Out. GENERIC and every other member map to
                // Bidirectional.
                default:
                    return FlowDirectionType.Bidirectional.ToString();
            }
        }
    }
}
