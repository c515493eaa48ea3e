/*
 * Writes a text value into a named parameter of the material, parsing it according to the
 * parameter's storage type.
 */
using Autodesk.Revit.DB;
using System;
using System.Globalization;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialParameterValueSetter : MaterialValueSetter
  {
    private String parameterName;

    public MaterialParameterValueSetter(String _parameterName)
    {
      parameterName = _parameterName;
    }

    /// <summary>
    /// Text goes in as it is, numbers in internal units (the converter's output).
    /// </summary>
    public override void SetValue(MaterialContext context, string value)
    {
      Parameter parameter = context.Common.LookupParameter(parameterName);
      switch (parameter.StorageType)
      {
        case StorageType.String: parameter.Set(value); break;
        // Integer and double texts are parsed culture-invariant, so "1.5" reads the same under any
        // locale.
        case StorageType.Integer: parameter.Set(Int32.Parse(value, CultureInfo.InvariantCulture)); break;
        case StorageType.Double: parameter.Set(Double.Parse(value, CultureInfo.InvariantCulture)); break;
        // Remaining storage types, such as ElementId or None, are handed to Revit as a display
        // string for it to interpret.
        default: parameter.SetValueString(value); break;
      }
    }
  }
}
