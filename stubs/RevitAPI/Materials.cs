// Stand-in for Revit's API: material assets. A property set element holds a thermal or structural asset whose
// properties are plain named values.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
	public enum ThermalMaterialType { Undefined, Gas, Liquid, Solid }
	public enum StructuralAssetClass { Undefined, Basic, Generic, Metal, Concrete, Wood, Liquid, Gas, Plastic }

	public class ThermalAsset
	{
		public ThermalAsset(string name, ThermalMaterialType type) { Name = name; ThermalMaterialType = type; }
		public string Name { get; set; }
		public ThermalMaterialType ThermalMaterialType { get; }
		public double ThermalConductivity { get; set; }
		public double SpecificHeat { get; set; }
		public double Density { get; set; }
		public double Emissivity { get; set; }
		public double Permeability { get; set; }
		public double Porosity { get; set; }
		public double Reflectivity { get; set; }
		public double ElectricalResistivity { get; set; }
		public bool Transmits { get; set; }
		public ThermalAsset Copy() => (ThermalAsset)MemberwiseClone();
	}

	public class StructuralAsset
	{
		public StructuralAsset(string name, StructuralAssetClass assetClass) { Name = name; StructuralAssetClass = assetClass; }
		public string Name { get; set; }
		public StructuralAssetClass StructuralAssetClass { get; }
		public double Density { get; set; }
		public double ThermalExpansionCoefficient { get; set; }
		public double ConcreteCompression { get; set; }
		public StructuralAsset Copy() => (StructuralAsset)MemberwiseClone();
	}

	public class PropertySetElement : Element
	{
		private ThermalAsset thermal;
		private StructuralAsset structural;
		public static PropertySetElement Create(Document document, ThermalAsset asset) => document.AddElement(new PropertySetElement { thermal = asset, Name = asset.Name });
		public static PropertySetElement Create(Document document, StructuralAsset asset) => document.AddElement(new PropertySetElement { structural = asset, Name = asset.Name });
		public ThermalAsset GetThermalAsset() => thermal?.Copy();
		public StructuralAsset GetStructuralAsset() => structural?.Copy();
		public void SetThermalAsset(ThermalAsset asset) { Document.RequireTransaction(); ThermalAsset old = thermal; Document.RecordUndo(() => thermal = old); thermal = asset; }
		public void SetStructuralAsset(StructuralAsset asset) { Document.RequireTransaction(); StructuralAsset old = structural; Document.RecordUndo(() => structural = old); structural = asset; }
	}
}

namespace Autodesk.Revit.DB.Visual
{
	public class Asset
	{
		public string Name { get; set; }
	}
}
