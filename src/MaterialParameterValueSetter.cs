using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using System;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialParameterValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name of the parameter this setter targets.
    /// </summary>
    private String parameterName;
  }
}
