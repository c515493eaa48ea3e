using System;

namespace Rentadex.BelriTia.Revit {

	/// <summary>
	/// Description of an ClassInfo attribute
	/// </summary>
	public class ClassifiedAttributeDesc {
		/// <summary>
		/// Instance ctor, initialize from name
		/// </summary>
		public ClassifiedAttributeDesc(string _name) {
			// Value, Units and Origin start as empty strings, not null. Name cannot change after
			// construction.
			name = _name;
			value = String.Empty;
			units = String.Empty;
			origin = String.Empty;
		}
		/// <summary>
		/// Resource name
		/// </summary>
		public string Name { get { return name; } }
		public string Value { get { return value; } set { this.value = value; } }
		public string Units { get { return units; } set { units = value; } }
		public string Origin { get { return origin; } set { origin = value; } }
		/// <summary>
		/// Helper
		/// </summary>
		string name;
		string value;
		string units;
		string origin;
	}
} // namespace
