/*
 * Attribute proxies, each wrapping one source of a value: a document property, a parameter of a
 * family, instance or symbol, a family-type parameter, or one facet of a parameter such as its
 * description, units, type, group, built-in name, GUID or instance flag. Every class forwards the
 * scripting root and the Revit document to AttributeProxy and stores only the Revit objects it
 * needs. Facet proxies come in two parallel sets: SubParameterProxy over a Parameter, and
 * FamilyTypeSubParameterProxy over a FamilyParameter. FamilyProxy.GetAttributes creates
 * FamilyParameterProxy instances. The file also holds FamilySymbolProxy, a representation, and
 * SelectionManagerProxy, reached through a static accessor.
 */
using System.Drawing.Imaging;
using Microsoft.CSharp;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Rentadex.Lordalia.Interfaces;
using Rentadex.Lordalia.CADScripting;
using Rentadex.BelriTia.Plc;

namespace Rentadex.BelriTia.Revit
{
    #region Attributproxies

    /// <summary>
    /// Base for attributes read from the document itself rather than from a parameter. It adds no
    /// state, so the subclass type alone selects the property.
    /// </summary>
    public abstract class DocumentPropertyAttributeProxy : AttributeProxy
    {
        #region Konstruktoren

        public DocumentPropertyAttributeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Length-unit attribute of the document. It carries nothing but its type.
    /// </summary>
    public class DocumentLengthUnitAttributeProxy : DocumentPropertyAttributeProxy
    {
        #region Konstruktor
        public DocumentLengthUnitAttributeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Mass-unit attribute of the document. It carries nothing but its type.
    /// </summary>
    public class DocumentMassUnitAttributeProxy : DocumentPropertyAttributeProxy
    {
        #region Konstruktor
        public DocumentMassUnitAttributeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Version attribute of the document. It carries nothing but its type.
    /// </summary>
    public class DocumentVersionAttributeProxy : DocumentPropertyAttributeProxy
    {
        #region Konstruktor
        public DocumentVersionAttributeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document) :
            base(_scriptingRoot, _document)
        {
        }
        #endregion
    }

    /// <summary>
    /// Representation backed by a FamilySymbol. It stands beside FamilyTypeProxy, which wraps a
    /// FamilyType instead.
    /// </summary>
    public class FamilySymbolProxy : ModelRepresentationProxy
    {
        /// <summary>
        /// Set only in the constructor.
        /// </summary>
        private Autodesk.Revit.DB.FamilySymbol familySymbol;

        #region Konstruktoren

        public FamilySymbolProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilySymbol _familySymbol)
            : base(_scriptingRoot, _document)
        {
            this.familySymbol = _familySymbol;
        }
        #endregion
    }

    /// <summary>
    /// Nur für "echte" Familien
    /// </summary>
    public class FamilyParameterProxy : AttributeProxy
    {
        /// <summary>
        /// The family whose Parameters collection supplied the parameter when
        /// FamilyProxy.GetAttributes built this proxy.
        /// </summary>
        protected Autodesk.Revit.DB.Family family;
        /// <summary>
        /// The Revit parameter this attribute reads and writes through.
        /// </summary>
        protected Autodesk.Revit.DB.Parameter parameter;
        #region Konstruktor

        /// <summary>
        /// Stores both references as given. FamilyProxy.GetAttributes creates one of these for each
        /// family parameter.
        /// </summary>
        public FamilyParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Family _family, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document)
        {
            this.family = _family;
            this.parameter = _parameter;
        }
        #endregion
    }

    /// <summary>
    /// Attribute for a parameter of one placed family instance, kept together with that instance.
    /// </summary>
    public class FamilyInstanceParameterProxy : AttributeProxy
    {
        private Autodesk.Revit.DB.FamilyInstance familyInstance;
        private Autodesk.Revit.DB.Parameter parameter;
        #region Konstruktor

        /// <summary>
        /// Stores the instance and the parameter unchanged.
        /// </summary>
        public FamilyInstanceParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyInstance _familyInstance, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document)
        {
            this.familyInstance = _familyInstance;
            this.parameter = _parameter;
        }
        #endregion
    }

    /// <summary>
    /// Nur für "echte" Familien
    /// </summary>
    public abstract class SubParameterProxy : AttributeProxy
    {
        /// <summary>
        /// The parameter whose single facet a subclass exposes. A parameter can need one proxy per
        /// facet.
        /// </summary>
        protected Autodesk.Revit.DB.Parameter parameter;

        #region Konstruktor
        public SubParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document)
        {
            this.parameter = _parameter;
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's description.
    /// </summary>
    public class SubParameterDescriptionProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterDescriptionProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's units.
    /// </summary>
    public class SubParameterUnitsProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterUnitsProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's type.
    /// </summary>
    public class SubParameterTypeProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterTypeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's group.
    /// </summary>
    public class SubParameterGroupProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterGroupProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's built-in name.
    /// </summary>
    public class SubParameterBuiltInNameProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterBuiltInNameProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the parameter's GUID.
    /// </summary>
    public class SubParameterGuidProxy : SubParameterProxy
    {
        #region Konstruktor
        public SubParameterGuidProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document, _parameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Attribute for a parameter read from a FamilySymbol, stored with that symbol.
    /// </summary>
    public class FamilySymbolParameterProxy : AttributeProxy
    {
        private Autodesk.Revit.DB.FamilySymbol familySymbol;
        private Autodesk.Revit.DB.Parameter parameter;

        #region Konstruktor
        public FamilySymbolParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilySymbol _familySymbol, Autodesk.Revit.DB.Parameter _parameter) :
            base(_scriptingRoot, _document)
        {
            this.familySymbol = _familySymbol;
            this.parameter = _parameter;
        }
        #endregion
    }

    /// <summary>
    /// Nur für Typen von "echten" Familien
    /// </summary>
    public class FamilyTypeParameterProxy : AttributeProxy
    {
        /// <summary>
        /// A FamilyParameter's value differs from one family type to the next in Revit, so the
        /// proxy keeps the type alongside the parameter.
        /// </summary>
        private Autodesk.Revit.DB.FamilyType familyType;
        private Autodesk.Revit.DB.FamilyParameter familyParameter;

        #region Konstruktor
        /// <summary>
        /// Stores the type and the family parameter as passed.
        /// </summary>
        public FamilyTypeParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyType _familyType, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document)
        {
            this.familyType = _familyType;
            this.familyParameter = _familyParameter;
        }
        #endregion
    }

    /// <summary>
    /// Nur für "echte" Familientypen
    /// </summary>
    public abstract class FamilyTypeSubParameterProxy : AttributeProxy
    {
        /// <summary>
        /// Unlike FamilyTypeParameterProxy, no FamilyType is held here, so the facets exposed by
        /// subclasses cannot depend on a particular type.
        /// </summary>
        protected Autodesk.Revit.DB.FamilyParameter familyParameter;

        #region Konstruktor
        public FamilyTypeSubParameterProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document)
        {
            this.familyParameter = _familyParameter;
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's description.
    /// </summary>
    public class FamilyTypeSubParameterDescriptionProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterDescriptionProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's units.
    /// </summary>
    public class FamilyTypeSubParameterUnitsProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterUnitsProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's type.
    /// </summary>
    public class FamilyTypeSubParameterTypeProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterTypeProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's group.
    /// </summary>
    public class FamilyTypeSubParameterGroupProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterGroupProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's built-in name.
    /// </summary>
    public class FamilyTypeSubParameterBuiltInNameProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterBuiltInNameProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Facet proxy for the family parameter's GUID.
    /// </summary>
    public class FamilyTypeSubParameterGuidProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterGuidProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Instance-or-type facet. It is the one facet with no counterpart among the SubParameterProxy
    /// subclasses.
    /// </summary>
    public class FamilyTypeSubParameterIsInstanceProxy : FamilyTypeSubParameterProxy
    {
        #region Konstruktor
        public FamilyTypeSubParameterIsInstanceProxy(ScriptingRootProxy _scriptingRoot, Autodesk.Revit.DB.Document _document, Autodesk.Revit.DB.FamilyParameter _familyParameter) :
            base(_scriptingRoot, _document, _familyParameter)
        {
        }
        #endregion
    }

    /// <summary>
    /// Selection manager proxy reached through the static Instance accessor.
    /// </summary>
    public class SelectionManagerProxy : ContextObject
    {
        private ScriptingRootProxy scriptingRoot;
        /// <summary>
        /// Shared by the whole process and starts as null.
        /// </summary>
        private static SelectionManagerProxy instance = null;

        #region Methods

        /// <summary>
        /// Returns the stored static field without creating an object, so callers must be ready for
        /// null.
        /// </summary>
        public static SelectionManagerProxy Instance()
        {
            return SelectionManagerProxy.instance;
        }
        #endregion
    }
    #endregion
}
