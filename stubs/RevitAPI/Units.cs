// Stand-in for Revit's API: parameter types and a plain unit table. Revit keeps lengths in feet and angles in
// radians internally; text values carry their unit symbol, or are taken in the document's display units
// (millimetres, degrees) without one.
using System;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
	/// <summary>
	/// Holds only a subset of the members of Revit's ParameterType, so the numeric values after
	/// YesNo differ from Revit's. In Revit, Force, LinearForce and many other kinds follow YesNo
	/// before MultilineText and the rest.
	/// </summary>
	public enum ParameterType { Invalid, Text, Integer, Number, Length, Area, Volume, Angle, URL, Material, YesNo, MultilineText, Currency, FamilyType, Mass, HVACAirflow, PipingFlow, ElectricalPower, ElectricalVoltage, ElectricalCurrent, Image }
	public enum UnitSystem { Metric, Imperial }

	internal static class UnitTable
	{
		// unit symbol -> factor to the internal unit of its kind
		private static readonly Tuple<ParameterType, string, double>[] units =
		{
			Tuple.Create(ParameterType.Length, "mm", 1 / 304.8), Tuple.Create(ParameterType.Length, "cm", 1 / 30.48), Tuple.Create(ParameterType.Length, "m", 1 / 0.3048), Tuple.Create(ParameterType.Length, "ft", 1.0), Tuple.Create(ParameterType.Length, "in", 1 / 12.0),
			Tuple.Create(ParameterType.Area, "m²", 1 / 0.09290304), Tuple.Create(ParameterType.Area, "mm²", 1 / 92903.04),
			Tuple.Create(ParameterType.Volume, "m³", 1 / 0.028316846592), Tuple.Create(ParameterType.Volume, "l", 1 / 28.316846592),
			Tuple.Create(ParameterType.Angle, "°", Math.PI / 180), Tuple.Create(ParameterType.Angle, "rad", 1.0),
			Tuple.Create(ParameterType.Mass, "kg", 1.0), Tuple.Create(ParameterType.Mass, "t", 1000.0),
		};

		internal static StorageType StorageOf(ParameterType t)
		{
			switch (t)
			{
				case ParameterType.Text: case ParameterType.URL: case ParameterType.MultilineText: return StorageType.String;
				case ParameterType.Integer: case ParameterType.YesNo: return StorageType.Integer;
				case ParameterType.Material: case ParameterType.FamilyType: case ParameterType.Image: return StorageType.ElementId;
				default: return StorageType.Double;
			}
		}

		internal static object DefaultOf(StorageType s) => s == StorageType.String ? string.Empty : s == StorageType.Integer ? 0 : s == StorageType.Double ? (object)0.0 : ElementId.InvalidElementId;

		/// <summary>The shared parameter file's type names (LENGTH, YESNO, ...) as ParameterType names.</summary>
		internal static string TypeName(string fileTypeName) => fileTypeName.Replace("_", string.Empty);

		internal static double Factor(ParameterType type, string unit)
		{
			Tuple<ParameterType, string, double> u = units.FirstOrDefault(x => x.Item1 == type && x.Item2 == unit);
			if (u == null) throw new Autodesk.Revit.Exceptions.ArgumentException("The unit '" + unit + "' does not fit a " + type + " value.");
			return u.Item3;
		}

		private static string DisplayUnit(ParameterType type) => type == ParameterType.Length ? "mm" : type == ParameterType.Area ? "m²" : type == ParameterType.Volume ? "m³" : type == ParameterType.Angle ? "°" : type == ParameterType.Mass ? "kg" : null;

		/// <summary>Parses text as a user would type it into a parameter of the given type.</summary>
		internal static object Parse(ParameterType type, string text)
		{
			text = (text ?? string.Empty).Trim();
			switch (StorageOf(type))
			{
				case StorageType.String: return text;
				case StorageType.Integer:
					if (type == ParameterType.YesNo)
					{
						string t = text.ToLowerInvariant();
						if (t == "ja" || t == "yes" || t == "1" || t == "true") return 1;
						if (t == "nein" || t == "no" || t == "0" || t == "false") return 0;
					}
					if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) return i;
					throw new Autodesk.Revit.Exceptions.ArgumentException("'" + text + "' is no " + type + " value.");
				case StorageType.Double:
					string number = new string(text.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-' || c == '+' || c == 'e' || c == 'E').ToArray());
					string unit = text.Substring(number.Length).Trim();
					if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) throw new Autodesk.Revit.Exceptions.ArgumentException("'" + text + "' is no " + type + " value.");
					if (unit.Length == 0) unit = DisplayUnit(type);
					return unit == null ? d : d * Factor(type, unit);
				default:
					throw new Autodesk.Revit.Exceptions.InvalidOperationException("An element id cannot be set from text.");
			}
		}

		internal static string Format(ParameterType type, object value)
		{
			if (value is double d)
			{
				string unit = DisplayUnit(type);
				return unit == null ? d.ToString(CultureInfo.InvariantCulture) : Math.Round(d / Factor(type, unit), 6).ToString(CultureInfo.InvariantCulture) + " " + unit;
			}
			return value?.ToString();
		}
	}
}
