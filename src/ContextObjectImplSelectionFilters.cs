/*
 * Two Revit selection filters that also act as scripting query callbacks. Execute passes the
 * filter itself to PickElementIds, and Revit then asks AllowElement and AllowReference about each
 * candidate during picking. Both filters accept only elements whose runtime type is exactly
 * FamilyInstance and reject every reference. The two classes have identical bodies and differ only
 * by type.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Microsoft.CSharp;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;


namespace Rentadex.BelriTia.Revit
{
    #region Selektionsfilter

    /// <summary>
    /// Query callback that lets the user pick component family instances.
    /// </summary>
    public class SelectionComponentQueryCallbackProxy : SelectionQueryCallbackProxy, ISelectionFilter
    {
        #region Konstruktor
        public SelectionComponentQueryCallbackProxy(ScriptingRootProxy _scriptingRoot)
            : base(_scriptingRoot)
        {
        }
        #endregion

        #region ISelectionFilter-Methoden
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AllowElement(Element element)
        {
            // Compares exact types rather than using 'is'. A FamilyInstance passes, a Wall fails,
            // and an element of a class derived from FamilyInstance also fails.
            return element.GetType() == typeof(FamilyInstance);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AllowReference(Reference reference, XYZ position)
        {
            // Rejects every reference, so faces, edges and points can never be picked, only whole
            // elements.
            return false;
        }
        #endregion

        #region Query-Methoden
        /// <summary>
        /// Ignores both pointers. The returned string comes from PickElementIds run with this
        /// filter.
        /// </summary>
        public override string Execute(IntPtr queryPtr, IntPtr userDataPtr)
        {
            return PickElementIds(this);
        }
        #endregion
    }

    /// <summary>
    /// Query callback for picking model elements. Its filtering matches
    /// SelectionComponentQueryCallbackProxy.
    /// </summary>
    public class SelectionModelQueryCallbackProxy : SelectionQueryCallbackProxy, ISelectionFilter
    {
        #region Konstruktor
        public SelectionModelQueryCallbackProxy(ScriptingRootProxy _scriptingRoot)
            : base(_scriptingRoot)
        {
        }
        #endregion

        #region ISelectionFilter-Methoden
        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AllowElement(Element element)
        {
            // Exact type match. Derived classes of FamilyInstance are rejected.
            return element.GetType() == typeof(FamilyInstance);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual bool AllowReference(Reference reference, XYZ position)
        {
            return false;
        }
        #endregion

        #region Query-Methoden
        /// <summary>
        /// Both pointers are unused. Picking runs through PickElementIds with this filter.
        /// </summary>
        public override string Execute(IntPtr queryPtr, IntPtr userDataPtr)
        {
            return PickElementIds(this);
        }
        #endregion
    }
    #endregion
}
