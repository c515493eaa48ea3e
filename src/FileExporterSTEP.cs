namespace Rentadex.BelriTia.Revit
{
   /// <summary>
   /// Declares no members of its own; all behaviour comes from FileExporter.
   /// </summary>
   public class FileExporterSTEP : FileExporter
   {
   }
}
