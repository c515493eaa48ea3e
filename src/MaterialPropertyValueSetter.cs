/*
 * Sets a named property on the material's common object from text through SetNamedValue.
 */
using Autodesk.Revit.DB;
using System;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialPropertyValueSetter : MaterialValueSetter
  {
    private String propertyName;

    public MaterialPropertyValueSetter(String _propertyName)
    {
      propertyName = _propertyName;
    }

    public override void SetValue(MaterialContext context, string value)
    {
      SetNamedValue(context.Common, propertyName, value);
    }
  }
}
