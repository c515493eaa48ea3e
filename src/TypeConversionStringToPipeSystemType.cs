/*
 * Holds two conversions to PipeSystemType. The first parses text case-insensitively with spaces
 * removed. The second turns a PipeConnectorDesignation name into a fixed system type.
 */
using System;
using Autodesk.Revit.DB.Plumbing;

namespace Rentadex.BelriTia.Revit
{
    public class TypeConversionStringToPipeSystemType : TypeConversion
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
                return typeof(PipeSystemType);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            return Enum.Parse(TargetType, sourceValue.Replace(" ", ""), true).ToString();
        }
    }

    public class TypeConversionPipeConnectorDesignationToPipeSystemType : TypeConversion
    {
        public virtual Type SourceType
        {
            get
            {
                return typeof(PipeConnectorDesignation);
            }
        }
        public virtual Type TargetType
        {
            get
            {
                return typeof(PipeSystemType);
            }
        }
        public virtual string Convert(string sourceValue)
        {
            // The parse is case-sensitive and keeps spaces, so only exact PipeConnectorDesignation
            // names succeed; other text throws ArgumentException.
            PipeConnectorDesignation value = (PipeConnectorDesignation)Enum.Parse(SourceType, sourceValue);
            switch (value)
            {
                case PipeConnectorDesignation.DRAIN:
                    return PipeSystemType.Sanitary.ToString();
                case PipeConnectorDesignation.FIRE:
                    return PipeSystemType.FireProtectOther.ToString();
                case PipeConnectorDesignation.HOSEPIPE:
                    return PipeSystemType.DomesticColdWater.ToString();
                // Designations other than DRAIN, FIRE and HOSEPIPE all fall back to OtherPipe.
                default:
                    return PipeSystemType.OtherPipe.ToString();
            }
        }
    }
}
