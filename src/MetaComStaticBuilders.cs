/*
 * Declares command executors, each of which hands one upper-case key to the MetaComExecutor base
 * through its constructor. Two abstract bases, one for models and one for bodies, pass on a key
 * chosen by their subclasses; the body subclasses use BASE, CUT, SWEEP and FOEFEAT. The plane and
 * sketch builders override the unsafe Execute hook with empty bodies, so they do nothing with the
 * reader, node or data pointers they receive.
 */
using System;

namespace Rentadex.BelriTia.Revit
{
    public abstract class MetaComStaticModelBuilder : MetaComExecutor
    {
        public MetaComStaticModelBuilder(String classKey)
            : base(classKey)
        {
        }
    }

    public class MetaComStaticPartItemsBuilder : MetaComExecutor
    {
        public MetaComStaticPartItemsBuilder()
            : base("ITEMS")
        {
        }
    }

    public class MetaComStaticPlaneBuilder : MetaComExecutor
    {
        public MetaComStaticPlaneBuilder()
            : base("PLANE")
        {
        }

        public override unsafe void Execute(metaReaderC* reader, metaTreePtrT* node, void* data)
        {
        }
    }

    public class MetaComStaticSketchBuilder : MetaComExecutor
    {
        public MetaComStaticSketchBuilder()
            : base("SKETCH")
        {
        }

        public override unsafe void Execute(metaReaderC* reader, metaTreePtrT* node, void* data)
        {
        }
    }

    /// <summary>
    /// Each subclass fixes its key in a parameterless constructor, so each body kind maps to
    /// exactly one key.
    /// </summary>
    public abstract class MetaComStaticBodyBuilder : MetaComExecutor
    {
        public MetaComStaticBodyBuilder(String classKey)
            : base(classKey)
        {
        }
    }

    public class MetaComStaticBaseBuilder : MetaComStaticBodyBuilder
    {
        public MetaComStaticBaseBuilder() : 
            base("BASE") { }
    }

    public class MetaComStaticCutBuilder : MetaComStaticBodyBuilder
    {
        public MetaComStaticCutBuilder()
            : base("CUT") { }
    }

    public class MetaComStaticSweepBuilder : MetaComStaticBodyBuilder
    {
        public MetaComStaticSweepBuilder()
            : base("SWEEP") { }
    }

    public class MetaComStaticImportBuilder : MetaComStaticBodyBuilder
    {
        public MetaComStaticImportBuilder()
            : base("FOEFEAT") { }
    }
}
