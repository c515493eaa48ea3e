/*
 * Turns a material value written as text in a named display unit into Revit internal units, also
 * as text.
 */
using Autodesk.Revit.DB;
using System;
using System.Globalization;

namespace Rentadex.BelriTia.Revit
{
  public class MaterialInternalUnitsValueConverter : MaterialValueConverter
  {
    private String sourceUnit;

    public MaterialInternalUnitsValueConverter(String _sourceUnit)
    {
      sourceUnit = _sourceUnit;
    }

    /// <summary>
    /// sourceUnit names a DisplayUnitType (e.g. DUT_MILLIMETERS); the number is read and written
    /// culture-invariant.
    /// </summary>
    public override string Convert(Document document, string orgValue)
    {
      // The unit name is parsed on every call, and Enum.Parse throws if it matches no
      // DisplayUnitType member.
      DisplayUnitType unit = (DisplayUnitType)Enum.Parse(typeof(DisplayUnitType), sourceUnit);
      double value = UnitUtils.ConvertToInternalUnits(Double.Parse(orgValue, CultureInfo.InvariantCulture), unit);
      // The round-trip format lets a later invariant Double.Parse recover the same double, e.g.
      // 25.4 millimetres becomes about 0.0833 internal feet.
      return value.ToString("R", CultureInfo.InvariantCulture);
    }
  }
}
