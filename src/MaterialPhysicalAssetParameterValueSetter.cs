using Autodesk.Revit.DB;
using System;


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
      SetNamedValue(asset, name, value);
      context.StructuralAsset.SetStructuralAsset(asset);
    }
  }
}
