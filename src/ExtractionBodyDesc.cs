using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Describes a body by class name and placement, with a mutable parameter bag that callers fill
	/// in.
	/// </summary>
	public class ExtractionBodyDesc
	{
		public ExtractionBodyDesc(string _className, Transform _position)
		{
			this.className = _className;
			this.position = _position;
			this.parameters = new Dictionary<string, object>();
		}

		public string ClassName
		{
			get
			{
				return this.className;
			}
		}

		public Transform Position
		{
			get
			{
				return this.position;
			}
		}

		public IDictionary<string, object> Parameters
		{
			get
			{
				return this.parameters;
			}
		}

		private string className;

		private Transform position;

		private IDictionary<string, object> parameters;
	}
}
