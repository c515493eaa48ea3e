// Stand-in for Revit's API: conversion of a value in a display unit to Revit's internal units, through the
// plain unit table in Units.cs.
using System;

namespace Autodesk.Revit.DB
{
	public enum DisplayUnitType { DUT_UNDEFINED, DUT_MILLIMETERS, DUT_CENTIMETERS, DUT_METERS, DUT_DECIMAL_FEET, DUT_SQUARE_METERS, DUT_CUBIC_METERS, DUT_DECIMAL_DEGREES, DUT_KILOGRAMS_MASS }

	public static class UnitUtils
	{
		private static readonly Tuple<ParameterType, string>[] units =
		{
			null, Tuple.Create(ParameterType.Length, "mm"), Tuple.Create(ParameterType.Length, "cm"), Tuple.Create(ParameterType.Length, "m"), Tuple.Create(ParameterType.Length, "ft"),
			Tuple.Create(ParameterType.Area, "m²"), Tuple.Create(ParameterType.Volume, "m³"), Tuple.Create(ParameterType.Angle, "°"), Tuple.Create(ParameterType.Mass, "kg"),
		};

		public static double ConvertToInternalUnits(double value, DisplayUnitType unit)
		{
			Tuple<ParameterType, string> u = units[(int)unit];
			if (u == null) throw new Autodesk.Revit.Exceptions.ArgumentException("The unit " + unit + " cannot be converted.");
			return value * UnitTable.Factor(u.Item1, u.Item2);
		}
	}
}
