/*
 * Exporter contract: Supports tests a format name, and Export writes a document to a path with
 * string options.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace Rentadex.BelriTia.Revit
{
  public interface FileExporter
  {
    bool Supports(string format);

    void Export(Document document, string filePath, IDictionary<string, string> options);
  }
}
