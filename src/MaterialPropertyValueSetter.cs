using Autodesk.Revit.DB;
using System;
using System.Globalization;
using System.Reflection;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialPropertyValueSetter : MaterialValueSetter
  {
    /// <summary>
    /// Name of the material property set.
    /// </summary>
    private String propertyName;

    public MaterialPropertyValueSetter(String _propertyName)
    {
      propertyName = _propertyName;
    }

    public override void SetValue(MaterialContext context, string value)
    {
      PropertyInfo property = typeof(Material).GetProperty(propertyName);
      property.SetValue(context.Common, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
    }
  }
}
