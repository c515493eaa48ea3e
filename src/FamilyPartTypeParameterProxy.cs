/*
 * Exposes a family's part type as a read-only, constant attribute with no child attributes. The
 * value comes from the family's built-in part type parameter, is cast to the PartType enum and is
 * returned as text. SetValue throws, so callers should check IsReadOnly before writing.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace Rentadex.BelriTia.Revit
{
    public class FamilyPartTypeParameterProxy : AttributeProxy
    {
        protected Family        family;

        public FamilyPartTypeParameterProxy(ScriptingRootProxy _scriptingRoot, Document _document, Family _family)
            : base(_scriptingRoot, _document)
        {
            family  = _family;
        }

        public override bool IsValid()
        {
            return true;
        }

        public override string GetName()
        {
            return "PartType";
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
            try
            {
                // The stored integer is cast to PartType, so a value that matches an enum member
                // prints as that member's name, while an integer with no matching member prints as
                // its digits.
                return ((PartType)family.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE).AsInteger()).ToString();
            }
            catch (Exception)
            {
                // Any failure, such as the family lacking this parameter, gives the text Undefined
                // instead of an exception.
                return "Undefined";
            }
        }

        public override int SetValue(object value)
        {
            throw new Exception("Cannot change ReadOnly parameter");
        }

        public override bool IsReadOnly()
        {
            return true;
        }
    }
}
