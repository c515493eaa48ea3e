/*
 * Proxy classes that let the scripting layer reach Revit windows, documents, model definitions,
 * representations, family instances and selections. Abstract bases declare the queries a script
 * can make, such as names, attributes, representations, features and export. Concrete project and
 * family subclasses hold the Revit object they stand for and pass the rest to their base. Every
 * proxy is built with a ScriptingRootProxy, and the data proxies also carry the Revit Document
 * they belong to. FamilyProxy.GetAttributes is the only method body here with logic: it wraps each
 * family parameter in a FamilyParameterProxy and sends the call through Helper when
 * Helper.InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Microsoft.CSharp;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Rentadex.Lordalia.Interfaces;
using Rentadex.Lordalia.CADScripting;
using Rentadex.BelriTia.Plc;

namespace Rentadex.BelriTia.Revit
{
    #region LORDALIA-Komponentenproxies

    /// <summary>
    /// A window proxy tied to one Revit UI document and one of its views. Subclasses decide which
    /// document proxy and active representation the window stands for.
    /// </summary>
    public abstract class DocumentWindowProxy : WindowProxy
    {
        /// <summary>
        /// The UI document this window shows. Read it through the Document property.
        /// </summary>
        protected Autodesk.Revit.UI.UIDocument uiDocument;
        /// <summary>
        /// The UI view and the DB view are stored as passed. Nothing in this class checks that they
        /// belong to uiDocument.
        /// </summary>
        protected Autodesk.Revit.UI.UIView uiView;
        protected Autodesk.Revit.DB.View view;

        #region Property Accessors
        /// <summary>
        /// Returns the UIDocument, not the DB Document. For the database document use
        /// DocumentProxy.RevitDocument.
        /// </summary>
        public Autodesk.Revit.UI.UIDocument Document
        {
            get
            {
                return uiDocument;
            }
        }
        #endregion

        #region Konstruktoren

        /// <summary>
        /// Only stores the three Revit references. The scripting root goes to WindowProxy.
        /// </summary>
        public DocumentWindowProxy(ScriptingRootProxy _scriptingRoot, UIDocument _uiDocument, UIView _uiView, View _view) : 
            base(_scriptingRoot)
        {
            this.uiDocument = _uiDocument;
            this.uiView = _uiView;
            this.view = _view;
        }
        #endregion

        #region Methoden

        /// <summary>
        /// The window reports its document and active representation as proxies, not as raw Revit
        /// objects.
        /// </summary>
        public abstract DocumentProxy GetDocument();
        public abstract ModelRepresentationProxy GetActiveRepresentation();

        #endregion
    }

    /// <summary>
    /// Window proxy for a project document. It adds no state and passes every argument to
    /// DocumentWindowProxy unchanged.
    /// </summary>
    public class ProjectDocumentWindow : DocumentWindowProxy
    {
        #region Konstruktor

        public ProjectDocumentWindow(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.UI.UIDocument _uiDocument, Autodesk.Revit.UI.UIView _uiView, View _view) :
            base(_scriptingRoot, _uiDocument, _uiView, _view)
        {
        }
        #endregion

        #region Methoden

        #endregion
    }

    /// <summary>
    /// Window proxy for a family document. Like ProjectDocumentWindow, it passes every argument
    /// through unchanged.
    /// </summary>
    public class FamilyDocumentWindow : DocumentWindowProxy
    {
        #region Konstruktor

        public FamilyDocumentWindow(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.UI.UIDocument _uiDocument, Autodesk.Revit.UI.UIView _uiView, View _view) :
            base(_scriptingRoot, _uiDocument, _uiView, _view)
        {
        }
        #endregion

        #region Methoden

        #endregion
    }

    /// <summary>
    /// Wraps one Revit DB Document. Subclasses list its model definitions and auxiliary files and
    /// look them up by name.
    /// </summary>
    public abstract class DocumentProxy : ContextObject
    {
        protected ScriptingRootProxy scriptingRoot;
        /// <summary>
        /// The wrapped database document, exposed read-only through RevitDocument.
        /// </summary>
        protected Autodesk.Revit.DB.Document document;

        #region Property Accessors

        public Autodesk.Revit.DB.Document RevitDocument
        {
            get
            {
                return document;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Abstract queries. The root definition, the named lookup and the full enumeration are
        /// separate calls, so an implementation can serve a single name without enumerating
        /// everything.
        /// </summary>
        public abstract IEnumerable<string> GetAuxiliaryFileNames();
        public abstract ModelDefinitionProxy GetRootModelDefinition();
        public abstract ModelDefinitionProxy GetModelDefinitionByName(string name);
        public abstract IEnumerable<ModelDefinitionProxy> GetModelDefinitions();
        #endregion
    }

    /// <summary>
    /// Document proxy for a project. It forwards the root and the document to DocumentProxy.
    /// </summary>
    public class ProjectDocumentProxy : DocumentProxy
    {
        #region Konstruktor
        public ProjectDocumentProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Document proxy for a family document. It forwards the root and the document to
    /// DocumentProxy.
    /// </summary>
    public class FamilyDocumentProxy : DocumentProxy
    {
        #region Konstruktor
        public FamilyDocumentProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// A model definition inside a Revit document, either a project or a family. It exposes
    /// attributes and one or more named representations.
    /// </summary>
    public abstract class ModelDefinitionProxy : ContextObject
    {
        protected ScriptingRootProxy scriptingRoot;
        protected Autodesk.Revit.DB.Document document;

        #region Property Accessors

        public Autodesk.Revit.DB.Document RevitDocument
        {
            get
            {
                return document;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The bool is marshalled as a one-byte value (UnmanagedType.U1) for callers on the
        /// unmanaged side. The same attribute recurs on every bool result in these proxies.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IsValid();
        public abstract string GetName();
        public abstract IList<AttributeProxy> GetAttributes();
        /// <summary>
        /// Adds an attribute with a class code, a type code, an initial value and optional sub-key
        /// values, and returns its proxy.
        /// </summary>
        public abstract AttributeProxy AddAttribute(string name, int attributeClass, int attributeType, object value, IDictionary<string, object> subKeyVals);
        public abstract DocumentProxy GetDocument();

        /// <summary>
        /// A definition has one default representation, which can be fetched by name or as a proxy,
        /// plus any others found by name or by enumeration.
        /// </summary>
        public abstract string GetDefaultRepresentationName();
        public abstract ModelRepresentationProxy GetDefaultRepresentation();
        public abstract ModelRepresentationProxy GetRepresentationByName(string name);
        public abstract IEnumerable<ModelRepresentationProxy> GetRepresentations();
        #endregion
    }

    /// <summary>
    /// The project itself seen as a model definition. It holds only the root and the document.
    /// </summary>
    public class ProjectDefinitionProxy : ModelDefinitionProxy
    {
        #region Konstruktor
        public ProjectDefinitionProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Model definition for a Revit Family. It adds the Family reference and implements
    /// GetAttributes from the family's parameters.
    /// </summary>
    public abstract class FamilyProxy : ModelDefinitionProxy
    {
        /// <summary>
        /// The wrapped family. GetAttributes enumerates its Parameters collection.
        /// </summary>
        protected Autodesk.Revit.DB.Family family;

        #region Property Accessors

        public Autodesk.Revit.DB.Family RevitFamily
        {
            get
            {
                return family;
            }
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Stores the family after the base has stored the root and the document.
        /// </summary>
        public FamilyProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Family _family) :
            base(_scriptingRoot, _document)
        {
            this.family = _family;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Whether the family is embedded. EmbeddedFamilyProxy answers true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IsEmbedded();

        /// <summary>
        /// Builds a fresh list on every call, holding one FamilyParameterProxy per entry of
        /// family.Parameters in enumeration order. A family with three parameters yields three
        /// proxies, and two calls return distinct proxy objects.
        /// </summary>
        public override IList<AttributeProxy> GetAttributes()
        {
            try
            {
                // When Helper.InvokeRequired is true, the call is handed to Helper.Invoke by the
                // method name "GetAttributes". That string must keep matching this method's name.
                if (Helper.InvokeRequired)
                    return Helper.Invoke<IList<AttributeProxy>>(this, "GetAttributes");

                List<AttributeProxy> attributes = new List<AttributeProxy>();
                foreach (Parameter _parameter in family.Parameters)
                    attributes.Add(new FamilyParameterProxy(scriptingRoot, document, family, _parameter));
                return attributes;
            }
            catch (Exception e)
            {
                // Errors take two routes. When Helper.InvokeRequired is true the exception is
                // rethrown. Otherwise it is stored in Helper.Error and the method falls through to
                // return null.
                if (Helper.InvokeRequired)
                    throw e;
                else
                    Helper.Error = e;
            }
            // Reached only after a stored error, so a null result means Helper.Error holds the
            // cause.
            return null;
        }
        #endregion
    }

    /// <summary>
    /// Family proxy that adds nothing beyond FamilyProxy. It passes the root, the document and the
    /// family straight through.
    /// </summary>
    public class OwnerFamilyProxy : FamilyProxy
    {
        #region Konstruktor
        public OwnerFamilyProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Family _family) :
            base(_scriptingRoot, _document, _family)
        {
        }
        #endregion
    }

    /// <summary>
    /// Family proxy whose only difference is that IsEmbedded returns true.
    /// </summary>
    public class EmbeddedFamilyProxy : FamilyProxy
    {
        #region Konstruktor
        public EmbeddedFamilyProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Family _family) :
            base(_scriptingRoot, _document, _family)
        {
        }
        #endregion

        #region Methods

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsEmbedded()
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// One representation of a model definition, such as the project view or a family type. It
    /// lists features and components as FamilyInstanceProxy objects and can export to a file.
    /// </summary>
    public abstract class ModelRepresentationProxy : ContextObject
    {
        protected ScriptingRootProxy scriptingRoot;
        protected Autodesk.Revit.DB.Document document;

        #region Property Accessors

        public Autodesk.Revit.DB.Document RevitDocument
        {
            get
            {
                return document;
            }
        }
        #endregion

        #region Methods

        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool IsValid();
        public abstract string GetName();
        /// <summary>
        /// Here attributes come back as IEnumerable, whereas ModelDefinitionProxy.GetAttributes
        /// returns an IList.
        /// </summary>
        public abstract IEnumerable<AttributeProxy> GetAttributes();
        public abstract ModelDefinitionProxy GetOwner();
        public abstract int GetRepresentationType();
        public abstract string GetFamilyTableMemberName();
        public abstract FamilyInstanceProxy GetFeatureByName(string name);
        public abstract IEnumerable<FamilyInstanceProxy> GetFeatures();
        public abstract IEnumerable<FamilyInstanceProxy> GetComponents();

        /// <summary>
        /// Check CanExportToFormat with the same format string before calling ExportToFile.
        /// ExportToFile reports its outcome as an int and takes extra options as string pairs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool CanExportToFormat(string format);
        public abstract int ExportToFile(string fileName, string format, Dictionary<string, string> @params);
        #endregion
    }

    /// <summary>
    /// Representation of a whole project. It holds only the root and the document.
    /// </summary>
    public class ProjectRepresentationProxy : ModelRepresentationProxy
    {
        #region Konstruktoren
        public ProjectRepresentationProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Representation for one FamilyType of a family document. It exposes the type through
    /// RevitFamilyType.
    /// </summary>
    public class FamilyTypeProxy : ModelRepresentationProxy
    {
        /// <summary>
        /// Assigned once in the constructor. No member here replaces it.
        /// </summary>
        private Autodesk.Revit.DB.FamilyType familyType;

        #region Property Accessors

        public Autodesk.Revit.DB.FamilyType RevitFamilyType
        {
            get
            {
                return familyType;
            }
        }
        #endregion

        #region Konstruktoren

        public FamilyTypeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyType _familyType)
            : base(_scriptingRoot, _document)
        {
            this.familyType = _familyType;
        }
        #endregion
    }

    /// <summary>
    /// Wraps one placed FamilyInstance together with its document. Both are read-only from outside.
    /// </summary>
    public class FamilyInstanceProxy : ContextObject
    {
        #region Attribute
        private ScriptingRootProxy scriptingRoot;

        /// <summary>
        /// Revit-Dokument
        /// </summary>
        private Autodesk.Revit.DB.Document document;

        /// <summary>
        /// Revit-Familien-Instanz
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance familyInstance;
        #endregion

        #region Property Accessors

        public Autodesk.Revit.DB.Document RevitDocument
        {
            get
            {
                return document;
            }
        }

        public Autodesk.Revit.DB.FamilyInstance RevitFamilyInstance
        {
            get
            {
                return familyInstance;
            }
        }
        #endregion
    }

    /// <summary>
    /// Pairs a representation context with one selected context object.
    /// </summary>
    public class SelectionProxy : ContextObject
    {
        #region Attribute
        /// <summary>
        /// Representation-Kontext
        /// </summary>
        private ModelRepresentationProxy context;

        /// <summary>
        /// Selektiertes Objekt
        /// </summary>
        private ContextObject @object;
        #endregion

        #region Konstruktor

        /// <summary>
        /// The base receives _scriptingRoot.Helper rather than the root itself, so _scriptingRoot
        /// must not be null.
        /// </summary>
        public SelectionProxy(ScriptingRootProxy _scriptingRoot) : base(_scriptingRoot.Helper)
        {
        }
        #endregion

        #region Methods

        #endregion
    }
    #endregion
}
