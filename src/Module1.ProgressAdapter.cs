internal unsafe partial class Module1
{
    internal static void ReleaseProgressAdapter(global::Rentadex.BelriTia.Revit.ProgressAdapter* a)
    {
        // The cast passes the adapter to ReleaseDispatch as an mzIDispatchC pointer.
        ReleaseDispatch((mzIDispatchC*)a);
    }
}
