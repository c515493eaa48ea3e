using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialPropertyValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name of the material property set.
    /// </summary>
    private String propertyName;
  }
}
