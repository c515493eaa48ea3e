using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialInternalUnitsValueConverter : MaterialValueConverter
  {
    /// <summary>
    /// Unit name of the incoming value.
    /// </summary>
    private String sourceUnit;
  }
}
