// Stand-in for Revit's API: the enumerations, with the members the add-in names plus the few its inputs need.
namespace Autodesk.Revit.DB
{
	/// <summary>
	/// Revit's BuiltInCategory has many more members. Here an unlisted name fails Enum.TryParse, so
	/// Categories.get_Item(string) returns null for it.
	/// </summary>
	public enum BuiltInCategory { INVALID = -1, OST_GenericModel = -2000151, OST_MechanicalEquipment = -2001140, OST_PlumbingFixtures = -2001160, OST_Furniture = -2000080, OST_Doors = -2000023, OST_Windows = -2000014, OST_Walls = -2000011, OST_ReferencePlanes = -2000200, OST_Materials = -2000700, OST_Views = -2000279 }
	public enum BuiltInParameter { INVALID = -1, FAMILY_CONTENT_PART_TYPE = -1010106, ELEM_FAMILY_PARAM = -1002002, ALL_MODEL_TYPE_NAME = -1002001, ALL_MODEL_DESCRIPTION = -1010103, MATERIAL_ID_PARAM = -1140362 }
	public enum BuiltInParameterGroup { INVALID = -1, PG_DATA = -5000000, PG_GENERAL = -5000010, PG_IDENTITY_DATA = -5000100, PG_GEOMETRY = -5000105, PG_CONSTRAINTS = -5000120, PG_MATERIALS = -5000130, PG_TEXT = -5000131, PG_MECHANICAL = -5000140, PG_PLUMBING = -5000150, PG_ELECTRICAL = -5000160 }
	public enum FamilyElementVisibilityType { Model, ViewSpecific }
	public enum FlowDirectionType { Bidirectional, In, Out }
	public enum ViewType { Undefined, FloorPlan, ThreeD, Elevation, Section, DrawingSheet }
}

namespace Autodesk.Revit.DB.Mechanical
{
	public enum DuctSystemType { UndefinedSystem = 0, SupplyAir = 1, ReturnAir = 2, ExhaustAir = 3, OtherAir = 4, Global = 29 }
	public enum DuctShape { Round, Rectangular, Oval }
	public enum DuctFlowConfigurationType { Calculated, Preset, System }
	public enum DuctLossMethodType { NotDefined, Coefficient, SpecificLoss }
}

namespace Autodesk.Revit.DB.Plumbing
{
	public enum PipeSystemType { UndefinedSystemType = 0, SupplyHydronic = 7, ReturnHydronic = 8, Sanitary = 16, DomesticColdWater = 18, OtherPipe = 20, FireProtectOther = 24, Global = 27 }
	public enum PipeFlowConfigurationType { Calculated, Preset, System }
	public enum PipeLossMethodType { NotDefined, Coefficient, Table, SpecificLoss }
}

namespace Autodesk.Revit.DB.Electrical
{
	public enum ElectricalSystemType { UndefinedSystemType, Data, PowerCircuit, PowerBalanced, PowerUnBalanced, Telephone, Security, FireAlarm, NurseCall, Controls, Communication }
	public enum PowerFactorStateType { LagPF, LeadPF }
}
