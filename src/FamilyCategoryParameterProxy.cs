/*
 * Exposes a family's category name as a read-only, constant attribute with no child attributes.
 * GetValue reads the name from the family on each call, and SetValue throws, so callers should
 * check IsReadOnly before writing.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class FamilyCategoryParameterProxy : AttributeProxy
    {
        protected Family        family;

        public FamilyCategoryParameterProxy(ScriptingRootProxy _scriptingRoot, Document _document, Family _family)
            : base(_scriptingRoot, _document)
        {
            family = _family;
        }

        /// <summary>
        /// Reports valid in every case because the proxy depends only on the family it was built
        /// with.
        /// </summary>
        public override bool IsValid()
        {
            return true;
        }

        public override string GetName()
        {
            return "Category";
        }

        public override IList<AttributeProxy> GetAttributes()
        {
            return new List<AttributeProxy>();
        }

        public override int GetAttributeType()
        {
            return (int)AttributeProxy.AttributeTypes.Other;
        }

        public override int GetAttributeClass()
        {
            return (int)AttributeProxy.AttributeClasses.Constant;
        }

        public override object GetValue()
        {
            // Read on every call rather than stored, so the value follows the family's current
            // category.
            return family.FamilyCategory.Name;
        }

        public override int SetValue(object value)
        {
            // Throws rather than returning a status code, in line with IsReadOnly returning true.
            throw new Exception("Cannot change ReadOnly parameter");
        }

        public override bool IsReadOnly()
        {
            return true;
        }
    }
}
