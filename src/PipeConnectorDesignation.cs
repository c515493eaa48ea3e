/*
 * Names the designations a pipe connector may carry, such as supply or drain.
 */
namespace Rentadex.BelriTia.Revit
{
  public enum PipeConnectorDesignation
  {
    System, Supply, Return, DRAIN, FIRE, HOSEPIPE
  }
}
