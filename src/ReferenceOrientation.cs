/*
 * Tells whether a reference is aligned or unaligned.
 */
namespace Rentadex.BelriTia.Revit
{
  public enum ReferenceOrientation
  {
    Aligned, Unaligned
  }
}
