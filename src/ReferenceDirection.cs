/*
 * Picks one of the three coordinate axes as a reference direction.
 */
namespace Rentadex.BelriTia.Revit
{
  public enum ReferenceDirection
  {
    XAxis, YAxis, ZAxis
  }
}
