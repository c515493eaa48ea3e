using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;


namespace Rentadex.BelriTia.Revit
{
  public class MaterialPhysicalAssetParameterValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name looked up on the physical asset.
    /// </summary>
    private String name;
  }
}
