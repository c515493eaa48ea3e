/*
 * Lists the functions a pipe connector may serve, from primary through generic.
 */
namespace Rentadex.BelriTia.Revit
{
  public enum PipeConnectorFunction
  {
    Primary, Secondary, Unused, Tertiary, SUPPLY, RETURN, GENERIC
  }
}
