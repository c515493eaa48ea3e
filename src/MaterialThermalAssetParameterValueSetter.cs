using Autodesk.Revit.DB;
using System;


namespace Rentadex.BelriTia.Revit
{
  public class MaterialThermalAssetParameterValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name looked up on the thermal asset.
    /// </summary>
    private String name;

    public MaterialThermalAssetParameterValueSetter(String _name)
    {
      name = _name;
    }

    /// <summary>
    /// Changes a copy of the thermal asset and stores it back on its property set.
    /// </summary>
    public override void SetValue(MaterialContext context, string value)
    {
      ThermalAsset asset = context.ThermalAsset.GetThermalAsset();
      SetNamedValue(asset, name, value);
      context.ThermalAsset.SetThermalAsset(asset);
    }
  }
}
