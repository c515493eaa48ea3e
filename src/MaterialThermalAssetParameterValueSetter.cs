using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;


namespace Rentadex.BelriTia.Revit
{
  public class MaterialThermalAssetParameterValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name looked up on the thermal asset.
    /// </summary>
    private String name;
  }
}
