/*
 * Converts text values from a source type to a target type, returning text.
 */
using System;

namespace Rentadex.BelriTia.Revit
{
  public interface TypeConversion
  {
    Type SourceType { get; }

    Type TargetType { get; }

    String Convert(String sourceValue);
  }
}
