/*
 * Lists HVAC connector roles that map onto Revit duct system types.
 */
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
namespace Rentadex.BelriTia.Revit;

public enum HvacConnectorDesignation
{
	Global,
	System,
	Supply,
	Return,
	Exhaust
}
