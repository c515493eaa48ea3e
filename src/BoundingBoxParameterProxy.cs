/*
 * Abstract base for attribute proxies that carry a name, which the constructor stores for
 * subclasses to use.
 */
using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public abstract class BoundingBoxParameterProxy : AttributeProxy
    {
        protected string name;

        public BoundingBoxParameterProxy(ScriptingRootProxy _scriptingRoot, Document _document, string _name)
            : base(_scriptingRoot, _document)
        {
            name = _name;
        }
    }
}
