/*
 * Describes connectors for Revit as plain data and loads the known connector types from the global
 * options file. ConnectorTypes builds one ConnectorTypeDesc for each key of the CPClassMapping
 * section the first time the class is used. A ConnectorDesc points at such a type, places one
 * instance with a Transform and an inverted flag, and collects ConnectorParameterValue entries in
 * its own list. The description classes keep string defaults until a setter changes them, and the
 * two builders keep a document and geometry settings with constructor defaults.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using COMTypes = System.Runtime.InteropServices.ComTypes;
using Registry = Microsoft.Win32.Registry;
using RegistryKey = Microsoft.Win32.RegistryKey;

namespace Rentadex.BelriTia.Revit {
	#region [class] ConnectorDesc
	///
	public class ConnectorDesc {
		private ConnectorTypeDesc	type;
		private string				instance;
		private Transform			position;
		private bool				inverted;
		private IList<ConnectorParameterValue> parameters;

		///
		public ConnectorDesc(
			ConnectorTypeDesc _type,
			string			  _instance,
			Transform		  _position,
			bool			  _inverted) {
				type		= _type;
				instance	= _instance;
				position	= _position;
				inverted	= _inverted;
				// Each descriptor starts with its own empty list. The Parameters getter hands out
				// this same list, so values added through it stay with this connector.
				parameters	= new List<ConnectorParameterValue>();
			}
		///
		public ConnectorTypeDesc Type {
			get { return type; }
		}
		///
        public string Instance {
            get { return instance; }
        }
        ///
        public Transform Position {
            get { return position; }
			set	{ position = value; }
        }
		///
		public bool Inverted {
			get { return inverted; }
			set { inverted = value; }
		}
		///
		public IList<ConnectorParameterValue> Parameters {
			get { return parameters; }
		}
    } // class ConnectorDesc
	#endregion ConnectorDesc

	#region [class] ConnectorTypeDesc
	///
	public class ConnectorTypeDesc {
		private string												name;
		private string												classification;
		private string												className;
		private string												systemType;
		private IList<ConnectorParameterDesc>	parameters;

		///
		public ConnectorTypeDesc(
			string _name) {
				name		= _name;
				// Classification defaults to "Revit", and Class and SystemType to empty strings.
				// CreateConnectorType overwrites them from the options value.
				classification = "Revit";
				className	= string.Empty;
				systemType	= string.Empty;
				parameters = new List<ConnectorParameterDesc>();
			}
		///
		public string Name {
			get { return name; }
        }
		///
		public string Classification {
			get { return classification; }
			set { classification = value; }
		}
		///
        public string Class {
            get { return className; }
            set { className = value; }
        }
		///
        public string SystemType {
            get { return systemType; }
            set { systemType = value; }
        }

        ///
        public IEnumerable<ConnectorParameterDesc> Parameters {
            // Exposed only as an enumeration, so callers can read parameter descriptions through
            // this property but cannot add to them.
            get { return parameters; }
        }
    } // class ConnectorTypeDesc
	#endregion ConnectorTypeDesc

	#region [class] ConnectorHostBuilder
	///
	public class ConnectorHostBuilder	{
		private Document document;
		private XYZ	center;
		private XYZ direction;
		private XYZ alignment;

		///
		public ConnectorHostBuilder(Document _document) {
			document	= _document;
			// Defaults are the origin as center, +Z as direction and +X as alignment. The setters
			// store any value as given.
			center		= XYZ.Zero;
			direction	= XYZ.BasisZ;
			alignment	= XYZ.BasisX;
		}
		///
		public XYZ Center {
			get { return center; }
			set { center = value; }
		}
		///
		public XYZ Direction {
			get { return direction; }
			set { direction = value; }
		}
		///
		public XYZ Alignment {
			get { return alignment; }
			set { alignment = value; }
		}
	}
	#endregion ConnectorHostBuilder

	#region [class] CuboidBuilder
	///
	public class CuboidBuilder	{
		private Document document;
		private Transform position;
		private XYZ		  extents;

		private bool	  isVoid;

		///
		public CuboidBuilder(Document _document) {
			document	= _document;
			position	= Transform.Identity;
			extents		= new XYZ(1.0, 1.0, 1.0);
			isVoid		= false;
		}
	}
	#endregion CuboidBuilder

	#region [class] ConnectorParameterDesc
	///
	public class ConnectorParameterDesc {
		private string name;
		private string systemType;
		private string variable;
		private string variableType;

		///
		public ConnectorParameterDesc(string _name) {
			name	= _name;
			// The system type and variable type both default to the System.String type name, and
			// the variable defaults to an empty string.
			systemType = "System.String";
			variable = string.Empty;
			variableType = "System.String";
        }
		///
		public string Name {
			get { return name; }
        }
		///
		public string SystemType {
			get { return systemType; }
			set { systemType = value; }
        }
		///
		public string Variable {
			get { return variable; }
			set { variable = value; }
        }
		///
		public string VariableType {
			get { return variableType; }
			set { variableType = value; }
        }
    } // class ConnectorParameterDesc
	#endregion ConnectorParameterDesc

	#region [class] ConnectorParameterValue
	///
	public class ConnectorParameterValue {
		private string name;
		private string type;
		private string value;
		private string units;

        ///
        public ConnectorParameterValue() {
			// All four fields start as empty strings rather than null, so a fresh value can be
			// read and compared without null checks.
			name	= string.Empty;
			type	= string.Empty;
			value	= string.Empty;
			units	= string.Empty;
		}
		///
		public string Name {
			get { return name; }
			set { name = value; }
        }
		///
		public string Type {
			get { return type; }
			set { type = value; }
        }
		///
		public string Value {
			get { return value; }
			// The field has the same name as the setter's implicit argument, so this.value is
			// needed to assign the field.
			set { this.value = value; }
        }
		///
		public string Units {
			get { return units; }
			set { units = value; }
        }
    } // class ConnectorParameterValue
	#endregion ConnectorParameterValue

	#region [class] ConnectorTypes
	///
	public static partial class ConnectorTypes {
		///
		private static IList<ConnectorTypeDesc>   connectorTypes;

		///
		static ConnectorTypes() {
			connectorTypes	= null;

			connectorTypes = new List<ConnectorTypeDesc>();
			// Keys come in file order and may repeat. When the file or section is missing, the
			// empty default splits to no keys and the list stays empty. Each key causes one more
			// read of the whole options file in CreateConnectorType.
			foreach (string connectorTypeName in ConfigurationUtils.GetGlobalOptionKeys("CPClassMapping", "")) {
				ConnectorTypeDesc newConnectorTypeDesc = CreateConnectorType(connectorTypeName);
				connectorTypes.Add(newConnectorTypeDesc);
			}
		}

		/// <summary>
		/// The CPClassMapping value reads "Class;SystemType[;Classification]"; missing parts keep
		/// the defaults of ConnectorTypeDesc.
		/// </summary>
		private static ConnectorTypeDesc CreateConnectorType(string name) {
			// Split always returns at least one element, so indexing parts[0] cannot fail, and a
			// missing key gives an empty Class. For "A;B;C", Class is A, SystemType is B and
			// Classification is C. A lone "A" keeps the empty SystemType and "Revit", and parts
			// past the third are ignored. A repeated key finds only its first entry, compared
			// case-insensitively.
			string[] parts = ConfigurationUtils.GetGlobalOption("CPClassMapping", name, string.Empty).Split(';');
			ConnectorTypeDesc result = new ConnectorTypeDesc(name);
			result.Class = parts[0];
			if (parts.Length > 1) {
				result.SystemType = parts[1];
			}
			if (parts.Length > 2) {
				result.Classification = parts[2];
			}
			return result;
		}
	} // class ConnectorTypes
	#endregion ConnectorTypes
} // namespace [Rentadex.BelriTia.Revit]
