using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Runtime.Versioning;

namespace Rentadex.BelriTia.Revit
{
	/// <summary>
	/// Holds target paths plus stacks of frames and draw planes; the current item is always the
	/// last entry.
	/// </summary>
	public class DrawingContext
	{
		public DrawingContext()
		{
			this.templateFolder = string.Empty;
			this.targetTemplate = string.Empty;
			this.targetFolder = string.Empty;
			this.targetFile = string.Empty;
			this.targetSymbol = string.Empty;
			this.targetDocument = null;
			this.targetView = null;
			this.frames = new List<Transform>();
			// Identity is seeded so CurrentFrame has a value before any frame is pushed.
			this.frames.Add(Transform.Identity);
			this.drawPlanes = new List<SketchPlane>();
			this.items = new List<Element>();
			this.errors = new List<string>();
		}

		public string TemplateFolder
		{
			get
			{
				return this.templateFolder;
			}
			set
			{
				this.templateFolder = value;
			}
		}

		public string TargetTemplate
		{
			get
			{
				return this.targetTemplate;
			}
			set
			{
				this.targetTemplate = value;
			}
		}

		public string TargetTemplatePath
		{
			get
			{
				return FileSystemPath.Create(this.templateFolder).Append(this.targetTemplate);
			}
		}

		public string TargetFolder
		{
			get
			{
				return this.targetFolder;
			}
			set
			{
				this.targetFolder = value;
			}
		}

		public string TargetFile
		{
			get
			{
				return this.targetFile;
			}
			set
			{
				this.targetFile = value;
			}
		}

		public string TargetFilePath
		{
			get
			{
				return FileSystemPath.Create(this.targetFolder).Append(this.targetFile);
			}
		}

		public string TargetSymbol
		{
			get
			{
				return this.targetSymbol;
			}
			set
			{
				this.targetSymbol = value;
			}
		}

		public Document TargetDocument
		{
			get
			{
				return this.targetDocument;
			}
		}

		public View TargetView
		{
			get
			{
				return this.targetView;
			}
		}

		public Transform CurrentFrame
		{
			get
			{
				return this.frames[this.frames.Count - 1];
			}
		}

		/// <summary>
		/// Throws while no draw plane has been added, since this stack starts empty.
		/// </summary>
		public SketchPlane DrawPlane
		{
			get
			{
				return this.drawPlanes[this.drawPlanes.Count - 1];
			}
		}

		/// <summary>
		/// Items and Errors are read-only views over the live lists, so later additions show
		/// through them.
		/// </summary>
		public IReadOnlyCollection<Element> Items
		{
			get
			{
				return this.items.AsReadOnly();
			}
		}

		public IReadOnlyCollection<string> Errors
		{
			get
			{
				return this.errors.AsReadOnly();
			}
		}

		private string templateFolder;

		private string targetTemplate;

		private string targetFolder;

		private string targetFile;

		private string targetSymbol;

		private Document targetDocument;

		private View targetView;

		private List<Transform> frames;

		private List<SketchPlane> drawPlanes;

		private List<Element> items;

		private List<string> errors;
	}
}
