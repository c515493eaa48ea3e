/*
 * Converts the text of an HVAC connector designation into the name of the matching Revit duct
 * system type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
namespace Rentadex.BelriTia.Revit;

public class TypeConversionHvacConnectorDesignationToDuctSystemType : TypeConversion
{
	public virtual Type SourceType => typeof(HvacConnectorDesignation);

	public virtual Type TargetType => typeof(Autodesk.Revit.DB.Mechanical.DuctSystemType);

	public virtual string Convert(string sourceValue)
	{
		// Enum.Parse is case-sensitive and throws on text that is neither a member name nor a
		// number. A numeric string outside the enum still parses and falls to OtherAir, so "7"
		// gives "OtherAir". System and Global both give Global.
		return (((HvacConnectorDesignation)Enum.Parse(SourceType, sourceValue)) switch
		{
			HvacConnectorDesignation.Global => Autodesk.Revit.DB.Mechanical.DuctSystemType.Global, 
			HvacConnectorDesignation.System => Autodesk.Revit.DB.Mechanical.DuctSystemType.Global, 
			HvacConnectorDesignation.Supply => Autodesk.Revit.DB.Mechanical.DuctSystemType.SupplyAir, 
			HvacConnectorDesignation.Return => Autodesk.Revit.DB.Mechanical.DuctSystemType.ReturnAir, 
			HvacConnectorDesignation.Exhaust => Autodesk.Revit.DB.Mechanical.DuctSystemType.ExhaustAir,
			_ => Autodesk.Revit.DB.Mechanical.DuctSystemType.OtherAir, 
		}).ToString();
	}
}
