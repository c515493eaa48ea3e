using System;
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit {
	/// <summary>
	/// Static utility functions for modification/translation of routines and data structures
	/// between Model Design Server C-API and Revit API.
	/// </summary>
	public static class RevitMarshalUtils {
		/// <summary>
		/// Convert from degree to radians.
		/// </summary>
		/// <param name="deg">angle in degrees</param>
		/// <returns>angle in radians</returns>
		public static double DegToRad(double deg) { return (deg * (Math.PI/180)); }
		/// <summary>
		/// Convert from radians to degrees.
		/// </summary>
		/// <param name="rad">angle in radians</param>
		/// <returns>angle in degrees</returns>
		public static double RadToDeg(double rad) { return (rad * (180/Math.PI)); }
	}
}
