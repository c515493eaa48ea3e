/*
 * Static helpers let native structures hold managed objects and native pointers in one 64-bit word
 * at the start of each block. Managed proxies are held through GCHandles. A Set helper allocates a
 * Normal handle and writes its value into the slot. Get and Read helpers turn the slot back into a
 * GCHandle and cast its Target. A Free helper frees the handle and zeros the slot, so each slot
 * needs a Set before any Get and one Free at the end. Native pointers are read by reinterpreting
 * the word, moved by Transfer helpers that zero the source, emptied by Clear helpers that release
 * nothing, and filled or released by passing the slot to native routines. Page-table helpers
 * compute entry addresses from a base held in the same first word.
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    internal static void ResetPropertyInstance(mRCClassInstanceStringPropertyC* a)
    {
        // The property instance is released as its metaObjectC base. The cast assumes it begins
        // with that layout.
        ReleaseObject((metaObjectC*)a);
    }

    /// <summary>
    /// Block32A goes through the same ReleaseObject path as ResetPropertyInstance. Its address is
    /// reinterpreted as metaObjectC with no offset added, so that base has to sit at the start of
    /// the block.
    /// </summary>
    internal static void ResetMetaObject(Block32A* a)
    {
        ReleaseObject((metaObjectC*)a);
    }

    internal static m3dConnPointC* AssignConnectionPoint(m3dConnPointC* a, m3dConnPointC* source)
    {
        // The copy is done through the m3dGeomOpBaseC base. The destination is returned so calls
        // can be chained.
        zhz((m3dGeomOpBaseC*)a, (m3dGeomOpBaseC*)source);
        return a;
    }

    /// <summary>
    /// The record is passed to qub as a bbq at the same address, so bbp and bbq must share the
    /// layout at offset zero.
    /// </summary>
    internal static void ReleaseRecord(bbp* a)
    {
        qub((bbq*)a);
    }

    /// <summary>
    /// The assignment runs through phz, with both pointers reinterpreted as ajq. The destination
    /// pointer is returned unchanged so calls can be chained.
    /// </summary>
    internal static px* AssignPxValue(px* a, px* source)
    {
        phz((ajq*)a, (ajq*)source);
        return a;
    }

    internal static bbq.pageIC** GetPageSlot(TokenBlock* a, ulong pos)
    {
        // Each page pointer takes 8 bytes in the table whose base address is the first 64-bit word
        // of the block. For example, with base 0x1000 and pos 3 the result is 0x1018. pos is not
        // checked against the table size, and pos * 8 wraps silently on overflow.
        return (bbq.pageIC**)(pos * 8UL + *(ulong*)a);
    }

    internal static void* GetPageAddress(TokenBlock* a, ulong pos)
    {
        // The address math matches GetPageSlot, but the result is untyped. For example, base
        // 0x2000 and pos 0 give 0x2000.
        return (byte*)(pos * 8UL + *(ulong*)a);
    }

    internal static global::Rentadex.BelriTia.Revit.NativeBlockTwo* SetParametricBuilderHandle(global::Rentadex.BelriTia.Revit.NativeBlockTwo* a, global::Rentadex.BelriTia.Revit.ParametricBuilderData _data)
    {
        // GCHandle.Alloc with no type argument makes a Normal handle. It keeps _data reachable but
        // does not pin it, so only the handle value goes into the slot, never the object's
        // address. The slot owns this handle until a matching Free; overwriting it first leaks the
        // handle and keeps the object alive.
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_data);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The steps match SetParametricBuilderHandle, here for a DrawingContext in a NativeBlockOne.
    /// GCHandle.Alloc accepts a null _data and gives an allocated handle whose Target is null, so
    /// later reads return null instead of throwing.
    /// </summary>
    internal static global::Rentadex.BelriTia.Revit.NativeBlockOne* SetDrawingContextHandle(global::Rentadex.BelriTia.Revit.NativeBlockOne* a, global::Rentadex.BelriTia.Revit.DrawingContext _data)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(_data);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The steps of SetParametricBuilderHandle are repeated for a BuilderHandle slot: t gets a
    /// Normal handle, and its value fills the first eight bytes.
    /// </summary>
    internal static BuilderHandle* StoreParametricBuilder(BuilderHandle* a, global::Rentadex.BelriTia.Revit.ParametricBuilderData t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// Run this after AllocDrawingContextHandle has filled the slot. Retargeting changes which
    /// DrawingContext the handle keeps alive without allocating a new one, so the previous object
    /// can be collected if nothing else references it.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static DrawingContextPointer* SetDrawingContextTarget(DrawingContextPointer* a, global::Rentadex.BelriTia.Revit.DrawingContext t)
    {
        // The slot must hold a live handle from one of the Alloc helpers. A zero slot casts to an
        // unallocated GCHandle, and setting Target on it throws InvalidOperationException.
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        // The existing handle is retargeted in place, so the slot value stays the same and native
        // code holding it sees the new object.
        gch.Target = t;
        return a;
    }

    /// <summary>
    /// This pairs with AllocDrawingContextHandle. Afterwards the slot is zero and the handle no
    /// longer keeps the DrawingContext alive.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeDrawingContextHandle(DrawingContextPointer* a)
    {
        // Free runs on whatever value is in the slot. Calling this twice reaches a zero slot the
        // second time, and freeing that unallocated handle throws InvalidOperationException.
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        // Free has to come before the slot is zeroed: once the slot is cleared, the handle value
        // is lost and can no longer be released.
        gch.Free();
        *(ulong*)a = 0UL;
    }

    /// <summary>
    /// Unlike SetDrawingContextTarget, which reuses the handle already in the slot, this allocates
    /// a fresh handle. For example, allocating with context A and then retargeting to B leaves one
    /// handle whose Target is B, and FreeDrawingContextHandle then releases that single handle.
    /// </summary>
    internal static DrawingContextPointer* AllocDrawingContextHandle(DrawingContextPointer* a, global::Rentadex.BelriTia.Revit.DrawingContext t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The parametric document is handed to qtp, with both pointers viewed as m3dDocumentC at the
    /// same addresses. The destination is returned for chaining.
    /// </summary>
    internal static m3dParamDocumentC* AssignParamDocument(m3dParamDocumentC* a, m3dParamDocumentC* source)
    {
        qtp((m3dDocumentC*)a, (m3dDocumentC*)source);
        return a;
    }

    /// <summary>
    /// The first word is reinterpreted as a ScriptingRoot address, and ownership does not change. A
    /// zero slot gives a null pointer.
    /// </summary>
    internal static global::Rentadex.BelriTia.Revit.ScriptingRoot* GetScriptingRoot(bgu* a)
    {
        return (global::Rentadex.BelriTia.Revit.ScriptingRoot*)*(ulong*)a;
    }

    /// <summary>
    /// Release is left to qwx, which receives the slot itself, not the pointer stored in it.
    /// </summary>
    internal static void ReleaseScriptingRoot(bgu* a)
    {
        qwx(a);
    }

    /// <summary>
    /// A zero slot, for example after TransferCadCommand has moved the value out or ClearCadCommand
    /// has run, gives a null cadCommandC pointer.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadCommandC* GetCadCommand(bhf* a)
    {
        return (global::ZalroRioCadProxies.cadCommandC*)*(ulong*)a;
    }

    internal static void ReleaseCadCommand(bhf* a)
    {
        qwz(a);
    }

    /// <summary>
    /// Ownership moves: a takes othr's word and othr becomes zero, so only a is released later. The
    /// old word in a is overwritten without qwz, so a has to be empty or already released. Passing
    /// the same slot as both arguments leaves it zero, because the second store clears what the
    /// first one copied.
    /// </summary>
    internal static bhf* TransferCadCommand(bhf* a, bhf* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    internal static global::ZalroRioCadProxies.cadScriptingRootC* GetCadScriptingRoot(bgt* a)
    {
        return (global::ZalroRioCadProxies.cadScriptingRootC*)*(ulong*)a;
    }

    internal static void ReleaseCadScriptingRoot(bgt* a)
    {
        qxi(a);
    }

    /// <summary>
    /// The manager pointer is read straight from the first word. Release goes through qxj on the
    /// slot instead.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadCommandManagerC* GetCadCommandManager(bhc* a)
    {
        return (global::ZalroRioCadProxies.cadCommandManagerC*)*(ulong*)a;
    }

    internal static void ReleaseCadCommandManager(bhc* a)
    {
        qxj(a);
    }

    /// <summary>
    /// The move follows the same rule as TransferCadCommand. For example, if a holds 0 and othr
    /// holds 0x5000, afterwards a holds 0x5000 and othr holds 0.
    /// </summary>
    internal static bhc* TransferCadCommandManager(bhc* a, bhc* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// The plugin object gets a Normal handle, which keeps it alive until that handle is freed.
    /// </summary>
    internal static rf* SetRevitPlugin(rf* a, global::Rentadex.BelriTia.Revit.RevitPluginNet t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The dictionary object is assigned through CopyDispatch on its mzIDispatchC base, the same
    /// path as AssignVbsProxyModule.
    /// </summary>
    internal static global::VeldaLor.DictionaryObj* AssignDictionaryObj(global::VeldaLor.DictionaryObj* a, global::VeldaLor.DictionaryObj* source)
    {
        CopyDispatch((mzIDispatchC*)a, (mzIDispatchC*)source);
        return a;
    }

    internal static global::VeldaLor.vbsProxyModule* AssignVbsProxyModule(global::VeldaLor.vbsProxyModule* a, global::VeldaLor.vbsProxyModule* source)
    {
        CopyDispatch((mzIDispatchC*)a, (mzIDispatchC*)source);
        return a;
    }

    /// <summary>
    /// This and the next three Release helpers each pass the slot itself to their own routine (qxo,
    /// qxp, qxq, qxr). The slot's word is not cleared here.
    /// </summary>
    internal static void ReleaseCadModelRepresentation(bgz* a)
    {
        qxo(a);
    }

    internal static void ReleaseCadModelDefinition(bgy* a)
    {
        qxp(a);
    }

    internal static void ReleaseCadDocument(bgx* a)
    {
        qxq(a);
    }

    internal static void ReleaseCadProxyHandle(bgw* a)
    {
        qxr(a);
    }

    /// <summary>
    /// This uses the same page-table math as GetPageSlot, here for a BufferBlock. For example, base
    /// 0x4000 and pos 2 give 0x4000 + 16 = 0x4010.
    /// </summary>
    internal static bhh.pageIC** GetPageTableEntry(BufferBlock* a, ulong pos)
    {
        return (bhh.pageIC**)(pos * 8UL + *(ulong*)a);
    }

    /// <summary>
    /// This is the untyped form of GetPageTableEntry. For example, base 0x4000 and pos 0 give
    /// 0x4000 itself.
    /// </summary>
    internal static void* GetPageTableAddress(BufferBlock* a, ulong pos)
    {
        return (byte*)(pos * 8UL + *(ulong*)a);
    }

    /// <summary>
    /// The destination is zeroed first, and then qyj receives it together with othr's first word
    /// read as a signed long. othr is not modified, unlike in the Transfer helpers. For example, if
    /// othr holds 0x7000, qyj gets a zeroed a and 0x7000.
    /// </summary>
    internal static bgt* AssignCadScriptingRoot(bgt* a, bgu* othr)
    {
        *(ulong*)a = 0UL;
        qyj(a, *(long*)othr);
        return a;
    }

    /// <summary>
    /// The assignment runs through qxz, with both slots viewed as bhh at the same addresses. The
    /// destination is returned for chaining.
    /// </summary>
    internal static bha* AssignBhaValue(bha* a, bha* source)
    {
        qxz((bhh*)a, (bhh*)source);
        return a;
    }

    /// <summary>
    /// This reads the same word as GetScriptingRoot and returns it the same way.
    /// </summary>
    internal static global::Rentadex.BelriTia.Revit.ScriptingRoot* ReadScriptingRootHandle(bgu* a)
    {
        return (global::Rentadex.BelriTia.Revit.ScriptingRoot*)*(ulong*)a;
    }

    /// <summary>
    /// Zeroing drops the pointer without calling qxq, so the previous owner must already have
    /// released or moved it. Afterwards GetCadDocument returns null.
    /// </summary>
    internal static bgx* ClearCadDocument(bgx* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static bgx* AssignCadDocument(bgx* a, bgx* othr)
    {
        // Unlike AssignCadScriptingRoot, this does not zero a first, so qyj's sibling qyk receives
        // a slot that already holds a value and has to deal with it.
        qyk(a, *(long*)othr);
        return a;
    }

    internal static global::Rentadex.BelriTia.Revit.ProgressAdapter* InitializeProgressAdapter(global::Rentadex.BelriTia.Revit.ProgressAdapter* a)
    {
        // The adapter is initialized in place through its cadProgressC base, and the same pointer
        // is returned.
        thw((global::ZalroRioCadXchg.cadProgressC*)a);
        return a;
    }

    /// <summary>
    /// The release runs through the mzIDispatchC base via ReleaseDispatch, the same routine
    /// ReleaseProgressAdapter reaches.
    /// </summary>
    internal static void ReleaseCadProgress(global::ZalroRioCadXchg.cadProgressC* a)
    {
        ReleaseDispatch((mzIDispatchC*)a);
    }

    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.ApplicationWindowProxy GetApplicationWindow(blf* a)
    {
        // Reading does not release the handle. The slot still owns it, and FreeApplicationWindow
        // must still run once.
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        // If the handle's target is a different type, the cast throws InvalidCastException. If the
        // target was set to null, the result is null.
        return (global::Rentadex.BelriTia.Revit.ApplicationWindowProxy)(gch.Target);
    }

    /// <summary>
    /// The slot is read as a signed long, while the Set helpers write it as ulong. Both are the
    /// same 64 bits, so the handle value round-trips unchanged.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeApplicationWindow(blf* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    /// <summary>
    /// Only the handle value is stored, not an address. The proxy can move during garbage
    /// collection and GetApplicationWindow still reaches it through the handle.
    /// </summary>
    internal static blf* SetApplicationWindow(blf* a, global::Rentadex.BelriTia.Revit.ApplicationWindowProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    internal static int GetDefaultStatus(global::ZalroRioCadProxies.CadHandleBlock* a)
    {
        // This is a fixed status code. The block passed in is never read.
        return 2;
    }

    /// <summary>
    /// The word moves as in TransferCadCommand, here for a bgt slot. Afterwards HasCadScriptingRoot
    /// on othr returns false.
    /// </summary>
    internal static bgt* MoveCadScriptingRoot(bgt* a, bgt* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// After clearing, HasCadScriptingRoot returns false. qxi is not called, so nothing is
    /// released.
    /// </summary>
    internal static bgt* ClearCadScriptingRoot(bgt* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    /// <summary>
    /// A zero slot, either before SetAttributeProxy or after FreeAttributeProxy, becomes an
    /// unallocated GCHandle, and reading its Target throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.AttributeProxy GetAttributeProxy(bms* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.AttributeProxy)(gch.Target);
    }

    /// <summary>
    /// Once the handle is freed, any copy of the old handle value held elsewhere is stale and must
    /// not be turned back into a GCHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeAttributeProxy(bms* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static bms* SetAttributeProxy(bms* a, global::Rentadex.BelriTia.Revit.AttributeProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The raw pointer is returned without any check. HasCadAttribute tells whether it is zero
    /// before it is used.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadAttributeC* GetCadAttribute(bmu* a)
    {
        return (global::ZalroRioCadProxies.cadAttributeC*)*(ulong*)a;
    }

    internal static void ReleaseCadAttribute(bmu* a)
    {
        rci(a);
    }

    internal static void ReleaseCadObject(bmw* a)
    {
        rcj(a);
    }

    /// <summary>
    /// An attribute slot is filled from a cadObject slot (bmw) through rdc, after the destination
    /// is zeroed. The object slot is only read. CopyCadAttributeValue differs: it takes another
    /// attribute slot and does not zero a.
    /// </summary>
    internal static bmu* AssignCadAttribute(bmu* a, bmw* othr)
    {
        *(ulong*)a = 0UL;
        rdc(a, *(long*)othr);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasCadAttribute(bmu* a)
    {
        // A zero slot means empty. The U1 return marshals the bool as a single byte for native
        // callers.
        return *(ulong*)a is not 0UL;
    }

    /// <summary>
    /// After the move, HasCadAttribute on othr is false, and HasCadAttribute on a reflects what
    /// othr held before.
    /// </summary>
    internal static bmu* TransferCadAttribute(bmu* a, bmu* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// The attribute is dropped without rci, and HasCadAttribute then returns false.
    /// </summary>
    internal static bmu* ClearCadAttribute(bmu* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static global::ZalroRioCadProxies.cadObjectC* GetCadObject(bmw* a)
    {
        return (global::ZalroRioCadProxies.cadObjectC*)*(ulong*)a;
    }

    internal static prxMetaBaseI* GetMetaBase(bor* a)
    {
        // The pointer comes from szz on the wrapper rather than a raw read of the slot. Whether a
        // reference is added is decided there.
        return (prxMetaBaseI*)szz((mzComPtrC*)a);
    }

    /// <summary>
    /// szb receives the mzComPtrC wrapper, not the raw pointer, in the same way the szz and syo
    /// calls on the bor slot do.
    /// </summary>
    internal static void ReleaseMetaBase(bor* a)
    {
        szb((mzComPtrC*)a);
    }

    internal static bor* AddRefMetaBase(bor* a)
    {
        // The same slot pointer is returned to allow chained calls.
        syo((mzComPtrC*)a);
        return a;
    }

    /// <summary>
    /// The adapter pointer is read directly, while ReleaseComponentFeatureDefinition hands the slot
    /// to rdv. Reading does not change ownership.
    /// </summary>
    internal static global::Rentadex.BelriTia.Revit.ComponentFeatureDefinitionAdapter* GetComponentFeatureDefinition(bos* a)
    {
        return (global::Rentadex.BelriTia.Revit.ComponentFeatureDefinitionAdapter*)*(ulong*)a;
    }

    internal static void ReleaseComponentFeatureDefinition(bos* a)
    {
        rdv(a);
    }

    internal static global::Rentadex.BelriTia.Revit.SelectionAdapter* GetSelectionAdapter(bow* a)
    {
        return (global::Rentadex.BelriTia.Revit.SelectionAdapter*)*(ulong*)a;
    }

    internal static void ReleaseSelectionAdapter(bow* a)
    {
        rdw(a);
    }

    internal static global::Rentadex.BelriTia.Revit.CommandManager* GetCommandManager(box* a)
    {
        return (global::Rentadex.BelriTia.Revit.CommandManager*)*(ulong*)a;
    }

    internal static void ReleaseCommandManager(box* a)
    {
        rdx(a);
    }

    /// <summary>
    /// GetCommandAdapter, ReadCommandAdapter and ReadCommandAdapterValue all return the same first
    /// word as a CommandAdapter pointer.
    /// </summary>
    internal static global::Rentadex.BelriTia.Revit.CommandAdapter* GetCommandAdapter(NativeHandleGuard* a)
    {
        return (global::Rentadex.BelriTia.Revit.CommandAdapter*)*(ulong*)a;
    }

    internal static void ReleaseCommandAdapter(NativeHandleGuard* a)
    {
        rdy(a);
    }

    /// <summary>
    /// GetCadSelection and ReadCadSelection perform the same read of the first word.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadSelectionC* GetCadSelection(NativeBlockGuard* a)
    {
        return (global::ZalroRioCadProxies.cadSelectionC*)*(ulong*)a;
    }

    internal static void ReleaseCadSelection(NativeBlockGuard* a)
    {
        rea(a);
    }

    /// <summary>
    /// The assignment goes through qlq, with both pointers viewed as AzaList at unchanged
    /// addresses.
    /// </summary>
    internal static PwHandle* AssignPwValue(PwHandle* a, PwHandle* source)
    {
        qlq((AzaList*)a, (AzaList*)source);
        return a;
    }

    /// <summary>
    /// This makes the same szz call on the wrapper as GetMetaBase.
    /// </summary>
    internal static prxMetaBaseI* GetMetaBaseReference(bor* a)
    {
        return (prxMetaBaseI*)szz((mzComPtrC*)a);
    }

    /// <summary>
    /// Unlike AddRefMetaBase, syo is called here with a source wrapper too. The destination is
    /// returned for chaining.
    /// </summary>
    internal static di* AssignDiPointer(di* a, di* sec)
    {
        syo((mzComPtrC*)a, (mzComPtrC*)sec);
        return a;
    }

    /// <summary>
    /// A selection adapter slot is zeroed and then filled by req from a NativeBlockGuard's first
    /// word. The guard keeps its value.
    /// </summary>
    internal static bow* AssignSelectionAdapter(bow* a, NativeBlockGuard* othr)
    {
        *(ulong*)a = 0UL;
        req(a, *(long*)othr);
        return a;
    }

    /// <summary>
    /// The slot is zeroed and then filled by rer from a cadObject slot's first word. The source
    /// slot is left as it was.
    /// </summary>
    internal static bos* AssignComponentFeatureDefinition(bos* a, bmw* othr)
    {
        *(ulong*)a = 0UL;
        rer(a, *(long*)othr);
        return a;
    }

    internal static global::ZalroRioCadProxies.cadSelectionC* ReadCadSelection(NativeBlockGuard* a)
    {
        return (global::ZalroRioCadProxies.cadSelectionC*)*(ulong*)a;
    }

    /// <summary>
    /// The returned Command stays owned by the slot's handle. FreeCommand still has to run once.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.Command GetCommand(bpv* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.Command)(gch.Target);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeCommand(bpv* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static bpv* SetCommand(bpv* a, global::Rentadex.BelriTia.Revit.Command t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    internal static global::Rentadex.BelriTia.Revit.CommandAdapter* ReadCommandAdapter(NativeHandleGuard* a)
    {
        return (global::Rentadex.BelriTia.Revit.CommandAdapter*)*(ulong*)a;
    }

    /// <summary>
    /// This takes a raw CommandAdapter pointer instead of another slot. The slot is zeroed and rgd
    /// fills it, and p itself is not modified.
    /// </summary>
    internal static NativeHandleGuard* AssignCommandAdapter(NativeHandleGuard* a, global::Rentadex.BelriTia.Revit.CommandAdapter* p)
    {
        *(ulong*)a = 0UL;
        rgd(a, p);
        return a;
    }

    internal static global::ZalroRioCadProxies.cadObjectFactoryC* GetCadObjectFactory(bie* a)
    {
        return (global::ZalroRioCadProxies.cadObjectFactoryC*)*(ulong*)a;
    }

    internal static void ReleaseCadObjectFactory(bie* a)
    {
        rgi(a);
    }

    /// <summary>
    /// In the same pattern as AssignCommandAdapter, the slot is cleared and rgh receives the raw
    /// factory pointer.
    /// </summary>
    internal static bie* AssignCadObjectFactory(bie* a, global::ZalroRioCadProxies.cadObjectFactoryC* p)
    {
        *(ulong*)a = 0UL;
        rgh(a, p);
        return a;
    }

    /// <summary>
    /// This and AssignCadCommandToAdapter convert in opposite directions between bhf and
    /// NativeHandleGuard slots. Each clears its destination and leaves the source word in place.
    /// </summary>
    internal static bhf* AssignCadCommand(bhf* a, NativeHandleGuard* othr)
    {
        *(ulong*)a = 0UL;
        rgu(a, *(long*)othr);
        return a;
    }

    internal static global::Rentadex.BelriTia.Revit.CommandAdapter* ReadCommandAdapterValue(NativeHandleGuard* a)
    {
        return (global::Rentadex.BelriTia.Revit.CommandAdapter*)*(ulong*)a;
    }

    /// <summary>
    /// After clearing, HasCadCommand returns false, and qwz has not run.
    /// </summary>
    internal static bhf* ClearCadCommand(bhf* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static void RegisterExitHandler()
    {
        // The static function rhd is registered to run at process exit through _atexit_m. A second
        // call registers it again.
        _atexit_m((delegate*<void>)(&rhd));
    }

    /// <summary>
    /// The queued item is released as a bqh at the same address, through rho.
    /// </summary>
    internal static void ReleaseQueuedItem(bqg* a)
    {
        rho((bqh*)a);
    }

    internal static global::Rentadex.BelriTia.Revit.CommandManager* ReadCommandManager(box* a)
    {
        return (global::Rentadex.BelriTia.Revit.CommandManager*)*(ulong*)a;
    }

    /// <summary>
    /// The slot is zeroed without calling rdx, so ReadCommandManager then returns null.
    /// </summary>
    internal static box* ClearCommandManager(box* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    /// <summary>
    /// GetComNativePointer and ReadComNativePointer make the same szz call on the wrapper.
    /// </summary>
    internal static mzIComNativePointer* GetComNativePointer(bqi* a)
    {
        return (mzIComNativePointer*)szz((mzComPtrC*)a);
    }

    internal static void ReleaseComPointer(bqi* a)
    {
        szb((mzComPtrC*)a);
    }

    /// <summary>
    /// The math matches GetPageSlot, here for a HeaderBlock. For example, base 0x3000 and pos 5
    /// give 0x3000 + 40 = 0x3028.
    /// </summary>
    internal static bqh.pageIC** GetPageEntry(HeaderBlock* a, ulong pos)
    {
        return (bqh.pageIC**)(pos * 8UL + *(ulong*)a);
    }

    internal static NativeHandleGuard* CopyCommandAdapter(NativeHandleGuard* a, NativeHandleGuard* othr)
    {
        // a is not zeroed here, so this expects an already-initialized destination slot.
        rjk(a, *(long*)othr);
        return a;
    }

    internal static mzIComNativePointer* ReadComNativePointer(bqi* a)
    {
        return (mzIComNativePointer*)szz((mzComPtrC*)a);
    }

    /// <summary>
    /// This is the untyped form of GetPageEntry, with identical address math.
    /// </summary>
    internal static void* GetPageEntryAddress(HeaderBlock* a, ulong pos)
    {
        return (byte*)(pos * 8UL + *(ulong*)a);
    }

    internal static NativeHandleGuard* ClearCommandAdapter(NativeHandleGuard* a)
    {
        *(ulong*)a = 0UL;
        // Clearing without releasing leaves any previous owner responsible for cleanup.
        return a;
    }

    /// <summary>
    /// The slot is zeroed first, and rjo then fills it from the first word of a bhf slot.
    /// </summary>
    internal static NativeHandleGuard* AssignCadCommandToAdapter(NativeHandleGuard* a, bhf* othr)
    {
        *(ulong*)a = 0UL;
        rjo(a, *(long*)othr);
        return a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasCadCommand(bhf* a)
    {
        // A nonzero slot means a command is present. A zero slot means empty, including after a
        // transfer or clear.
        return *(ulong*)a is not 0UL;
    }

    internal static global::ZalroRioCadProxies.cadCommandC* ReadCadCommand(bhf* a)
    {
        return (global::ZalroRioCadProxies.cadCommandC*)*(ulong*)a;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasCadScriptingRoot(bgt* a)
    {
        // A nonzero first word means a scripting root is held.
        return *(ulong*)a is not 0UL;
    }

    /// <summary>
    /// GetFamilyInstance and ReadFamilyInstance are identical reads of the handle's Target.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.FamilyInstanceProxy GetFamilyInstance(bsp* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.FamilyInstanceProxy)(gch.Target);
    }

    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.FamilyInstanceProxy ReadFamilyInstance(bsp* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.FamilyInstanceProxy)(gch.Target);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeFamilyInstance(bsp* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static bsp* SetFamilyInstance(bsp* a, global::Rentadex.BelriTia.Revit.FamilyInstanceProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// The slot is zeroed, and the raw pointer is passed to rmn. GetCadModelRepresentation later
    /// reads whatever word rmn leaves in the slot.
    /// </summary>
    internal static bgz* AssignCadModelRepresentation(bgz* a, global::ZalroRioCadProxies.cadModelRepresentationC* p)
    {
        *(ulong*)a = 0UL;
        rmn(a, p);
        return a;
    }

    /// <summary>
    /// After the move, only a carries the representation, and ReleaseCadModelRepresentation should
    /// be called on a, not on othr.
    /// </summary>
    internal static bgz* TransferCadModelRepresentation(bgz* a, bgz* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// This mirrors AssignCadModelRepresentation: the slot is cleared and rmo receives the raw
    /// definition pointer.
    /// </summary>
    internal static bgy* AssignCadModelDefinition(bgy* a, global::ZalroRioCadProxies.cadModelDefinitionC* p)
    {
        *(ulong*)a = 0UL;
        rmo(a, p);
        return a;
    }

    internal static bgy* TransferCadModelDefinition(bgy* a, bgy* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// The constant factory pointer is read directly. ReleaseCadConstantFactory passes the slot to
    /// rmp.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadConstantFactoryC* GetCadConstantFactory(bid* a)
    {
        return (global::ZalroRioCadProxies.cadConstantFactoryC*)*(ulong*)a;
    }

    internal static void ReleaseCadConstantFactory(bid* a)
    {
        rmp(a);
    }

    /// <summary>
    /// Both feature-set helpers work on the NativePairPeer view at the same address: rme releases
    /// it and rmf assigns it.
    /// </summary>
    internal static void ReleaseFeatureSet(NativePairGuard* a)
    {
        rme((NativePairPeer*)a);
    }

    internal static NativePairGuard* AssignFeatureSet(NativePairGuard* a, NativePairGuard* source)
    {
        rmf((NativePairPeer*)a, (NativePairPeer*)source);
        return a;
    }

    /// <summary>
    /// This and the next two helpers pass the slot unchanged to rne, rnf and rng. They do not zero
    /// it.
    /// </summary>
    internal static void ReleaseOverlay(bov* a)
    {
        rne(a);
    }

    internal static void ReleaseStyle(NativeFrameGuard* a)
    {
        rnf(a);
    }

    internal static void ReleaseSelectionSet(bsw* a)
    {
        rng(a);
    }

    /// <summary>
    /// The representation is dropped without rmn's counterpart qxo running, so it must already have
    /// been released or moved.
    /// </summary>
    internal static bgz* ClearCadModelRepresentation(bgz* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    /// <summary>
    /// The math matches GetPageSlot, here for a RecordBlock. For example, pos 1 reads the entry
    /// eight bytes past the base.
    /// </summary>
    internal static NativePairPeer.pageIC** GetPageSlotEntry(RecordBlock* a, ulong pos)
    {
        return (NativePairPeer.pageIC**)(pos * 8UL + *(ulong*)a);
    }

    /// <summary>
    /// The same eight-byte stride applies to a ListBlock. For example, base 0x6000 and pos 4 give
    /// 0x6020.
    /// </summary>
    internal static bta.pageIC** GetPageTableSlot(ListBlock* a, ulong pos)
    {
        return (bta.pageIC**)(pos * 8UL + *(ulong*)a);
    }

    internal static bmu* CopyCadAttributeValue(bmu* a, bmu* othr)
    {
        // a keeps its current value going into roh. It is not reset first as SetCadAttribute does.
        roh(a, *(long*)othr);
        return a;
    }

    internal static void* GetPageAddressSlot(RecordBlock* a, ulong pos)
    {
        return (byte*)(pos * 8UL + *(ulong*)a);
    }

    internal static void* GetPageTableAddressSlot(ListBlock* a, ulong pos)
    {
        return (byte*)(pos * 8UL + *(ulong*)a);
    }

    /// <summary>
    /// The page set is assigned through roj on the bta view. ReleasePageSet releases through the
    /// same view.
    /// </summary>
    internal static bss* AssignPageSet(bss* a, bss* source)
    {
        roj((bta*)a, (bta*)source);
        return a;
    }

    /// <summary>
    /// The word moves into a and othr is zeroed, so ReleaseOverlay is then needed only on a.
    /// </summary>
    internal static bov* TransferOverlay(bov* a, bov* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    internal static bov* ClearOverlay(bov* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static bsw* ClearSelectionSet(bsw* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static bgy* ClearCadModelDefinition(bgy* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    internal static bsw* AssignSelectionSet(bsw* a, bsw* othr)
    {
        // The destination is passed as-is, without clearing. Only the first word of othr is handed
        // over.
        rov(a, *(long*)othr);
        return a;
    }

    /// <summary>
    /// GetDocument and ReadDocument are identical. Both throw InvalidOperationException on a zero
    /// slot, because the handle is unallocated.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.DocumentProxy GetDocument(buu* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.DocumentProxy)(gch.Target);
    }

    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.DocumentProxy ReadDocument(buu* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.DocumentProxy)(gch.Target);
    }

    /// <summary>
    /// FreeDocument pairs with SetDocument: one Free for each Set, with Free before the slot is
    /// zeroed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeDocument(buu* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static buu* SetDocument(buu* a, global::Rentadex.BelriTia.Revit.DocumentProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    /// <summary>
    /// A handle that does not hold a DocumentWindowProxy makes the cast throw InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.DocumentWindowProxy GetDocumentWindow(bxr* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.DocumentWindowProxy)(gch.Target);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeDocumentWindow(bxr* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static bxr* SetDocumentWindow(bxr* a, global::Rentadex.BelriTia.Revit.DocumentWindowProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    internal static int GetReadyStatus(global::ZalroRioCadProxies.CadCommandQueue* a)
    {
        // This is a fixed status code. The queue argument is never read.
        return 1;
    }

    /// <summary>
    /// The slot is zeroed, and the raw cadDocumentC pointer is passed to rth. Compare
    /// AssignCadDocument, which takes another slot and skips the zeroing.
    /// </summary>
    internal static bgx* AssignCadDocumentPointer(bgx* a, global::ZalroRioCadProxies.cadDocumentC* p)
    {
        *(ulong*)a = 0UL;
        rth(a, p);
        return a;
    }

    /// <summary>
    /// After the move, GetCadDocument on othr returns null.
    /// </summary>
    internal static bgx* TransferCadDocument(bgx* a, bgx* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// GetModelDefinition and ReadModelDefinition are the same read of the handle's Target.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.ModelDefinitionProxy GetModelDefinition(cgs* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.ModelDefinitionProxy)(gch.Target);
    }

    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.ModelDefinitionProxy ReadModelDefinition(cgs* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.ModelDefinitionProxy)(gch.Target);
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void FreeModelDefinition(cgs* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static cgs* SetModelDefinition(cgs* a, global::Rentadex.BelriTia.Revit.ModelDefinitionProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    internal static global::ZalroRioCadProxies.cadModelRepresentationC* GetCadModelRepresentation(bgz* a)
    {
        return (global::ZalroRioCadProxies.cadModelRepresentationC*)*(ulong*)a;
    }

    /// <summary>
    /// Despite its name, this allocates no GCHandle. It zeroes the slot and lets rwo store the
    /// attribute pointer, so it pairs with ReleaseCadAttribute, not with a Free helper.
    /// </summary>
    internal static bmu* SetCadAttribute(bmu* a, global::ZalroRioCadProxies.cadAttributeC* p)
    {
        *(ulong*)a = 0UL;
        rwo(a, p);
        return a;
    }

    internal static global::ZalroRioCadProxies.cadModelDefinitionC* GetCadModelDefinition(bgy* a)
    {
        return (global::ZalroRioCadProxies.cadModelDefinitionC*)*(ulong*)a;
    }

    internal static global::ZalroRioCadProxies.cadDocumentC* GetCadDocument(bgx* a)
    {
        return (global::ZalroRioCadProxies.cadDocumentC*)*(ulong*)a;
    }

    internal static global::VeldaLor.vbsProxyModule* AssignVbsProxyModuleFromUnknown(global::VeldaLor.vbsProxyModule* a, dg* iunk)
    {
        // The source is passed as an mzComPtrC rather than an mzIDispatchC, which selects the CopyDispatch
        // overload taking the generic COM wrapper.
        CopyDispatch((mzIDispatchC*)a, (mzComPtrC*)iunk);
        return a;
    }

    internal static global::VeldaLor.DictionaryObj* AssignDictionaryObjFromUnknown(global::VeldaLor.DictionaryObj* a, dg* iunk)
    {
        CopyDispatch((mzIDispatchC*)a, (mzComPtrC*)iunk);
        return a;
    }

    /// <summary>
    /// GetModelRepresentation and ReadModelRepresentation return the same Target, and neither frees
    /// the handle.
    /// </summary>
    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.ModelRepresentationProxy GetModelRepresentation(chq* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.ModelRepresentationProxy)(gch.Target);
    }

    [SecuritySafeCritical]
    internal static global::Rentadex.BelriTia.Revit.ModelRepresentationProxy ReadModelRepresentation(chq* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        return (global::Rentadex.BelriTia.Revit.ModelRepresentationProxy)(gch.Target);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void FreeModelRepresentation(chq* a)
    {
        global::System.IntPtr handle = new global::System.IntPtr(*(long*)a);
        global::System.Runtime.InteropServices.GCHandle gch = (global::System.Runtime.InteropServices.GCHandle)handle;
        gch.Free();
        *(ulong*)a = 0UL;
    }

    internal static chq* SetModelRepresentation(chq* a, global::Rentadex.BelriTia.Revit.ModelRepresentationProxy t)
    {
        global::System.IntPtr object_to_delete = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(ulong*)a = (ulong)object_to_delete.ToPointer();
        return a;
    }

    internal static void ReleaseSelectionState(bsv* a)
    {
        sar(a);
    }

    /// <summary>
    /// The selection state moves: a receives othr's word and othr becomes zero.
    /// </summary>
    internal static bsv* TransferSelectionState(bsv* a, bsv* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    internal static NativeFrameGuard* TransferStyle(NativeFrameGuard* a, NativeFrameGuard* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// A bsw slot, the same slot type used by AssignSelectionSet and ReleaseSelectionSet, is
    /// cleared and filled by sas from a raw feature definition pointer.
    /// </summary>
    internal static bsw* AssignCadFeatureDefinition(bsw* a, global::ZalroRioCadProxies.cadFeatureDefinitionC* p)
    {
        *(ulong*)a = 0UL;
        sas(a, p);
        return a;
    }

    internal static bsw* TransferSelectionSet(bsw* a, bsw* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// This releases through the bta view, the same view AssignPageSet uses.
    /// </summary>
    internal static void ReleasePageSet(bss* a)
    {
        rmh((bta*)a);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasCadSelection(NativeBlockGuard* a)
    {
        // A selection is present only when the slot is nonzero.
        return *(ulong*)a is not 0UL;
    }

    /// <summary>
    /// This and the following Release helpers pass their slot to sav, saw, sax and say. The word is
    /// not zeroed here.
    /// </summary>
    internal static void ReleaseSnapshot(bsr* a)
    {
        sav(a);
    }

    internal static global::ZalroRioCadProxies.cadComponentFeatureDefinitionC* GetCadComponentFeatureDefinition(btb* a)
    {
        return (global::ZalroRioCadProxies.cadComponentFeatureDefinitionC*)*(ulong*)a;
    }

    internal static void ReleaseCadComponentFeature(btb* a)
    {
        saw(a);
    }

    internal static void ReleaseFeatureHandle(bsu* a)
    {
        sax(a);
    }

    internal static void ReleaseSelectionManager(bhe* a)
    {
        say(a);
    }

    /// <summary>
    /// After the move, HasCadSelection on othr returns false, and HasCadSelection on a reflects
    /// othr's earlier value.
    /// </summary>
    internal static NativeBlockGuard* TransferCadSelection(NativeBlockGuard* a, NativeBlockGuard* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    internal static global::ZalroRioCadProxies.cadSelectionManagerC* GetCadSelectionManager(bhe* a)
    {
        return (global::ZalroRioCadProxies.cadSelectionManagerC*)*(ulong*)a;
    }

    internal static btb* AssignComponentFeatureFromObject(btb* a, bmw* othr)
    {
        *(ulong*)a = 0UL;
        // The destination is zeroed before sch fills it from othr's first word, and othr itself is
        // left unchanged.
        sch(a, *(long*)othr);
        return a;
    }

    internal static bmw* AssignObjectFromComponentFeature(bmw* a, btb* othr)
    {
        *(ulong*)a = 0UL;
        // This is the reverse of AssignComponentFeatureFromObject, following the same rule of
        // clearing first and leaving the source as it was.
        sci(a, *(long*)othr);
        return a;
    }

    internal static bsr* TransferSnapshot(bsr* a, bsr* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    internal static bsr* ClearSnapshot(bsr* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }

    /// <summary>
    /// This reads the same word as GetCadComponentFeatureDefinition.
    /// </summary>
    internal static global::ZalroRioCadProxies.cadComponentFeatureDefinitionC* ReadCadComponentFeature(btb* a)
    {
        return (global::ZalroRioCadProxies.cadComponentFeatureDefinitionC*)*(ulong*)a;
    }

    internal static bsu* TransferFeatureHandle(bsu* a, bsu* othr)
    {
        *(ulong*)a = *(ulong*)othr;
        *(ulong*)othr = 0UL;
        return a;
    }

    /// <summary>
    /// The feature handle is dropped without sax, so it must already be released or transferred.
    /// </summary>
    internal static bsu* ClearFeatureHandle(bsu* a)
    {
        *(ulong*)a = 0UL;
        return a;
    }
}
