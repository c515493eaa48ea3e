using Autodesk.Revit.DB;
using System;
using System.Globalization;
using System.Reflection;


namespace Rentadex.BelriTia.Revit
{
  public class MaterialPhysicalAssetParameterValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name looked up on the physical asset.
    /// </summary>
    private String name;

    public MaterialPhysicalAssetParameterValueSetter(String _name)
    {
      name = _name;
    }

    /// <summary>
    /// Changes a copy of the structural asset and stores it back on its property set.
    /// </summary>
    public override void SetValue(MaterialContext context, string value)
    {
      StructuralAsset asset = context.StructuralAsset.GetStructuralAsset();
      PropertyInfo property = typeof(StructuralAsset).GetProperty(name);
      property.SetValue(asset, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
      context.StructuralAsset.SetStructuralAsset(asset);
    }
  }
}
