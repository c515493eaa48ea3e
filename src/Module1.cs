/*
 * Bridges native memory layouts and managed objects through static pointer helpers. Most methods
 * reinterpret a specific pointer type as a shared base layout and forward to one release routine:
 * ReleaseObject, ReleaseListContainer, ReleaseKeyContainer or a document release. A second group
 * keeps a managed object alive for native code by storing a GCHandle's integer value in the first
 * 64-bit word of a block. Handles go through allocate, resolve, retarget, copy and free, and must
 * be allocated before they are resolved or retargeted and freed once. The remaining helpers expose
 * blocks as double arrays, compute table slot addresses and copy fixed counts of doubles into
 * value containers.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Rentadex.BelriTia.Revit;

internal partial class Module1
{
    /// <summary>
    /// Constructs a command description in place by copying _Val into the storage at _Ptr. A null
    /// _Ptr is accepted: flag is set, nothing is written and nothing is released.
    /// </summary>
    internal static unsafe void InitCommandDesc(std.amo* _Al, GuiCommandDesc* _Ptr, GuiCommandDesc* _Val)
    {
      GuiCommandDesc* ptr3 = _Ptr;
      bool flag = false;
      try
      {
        if (_Ptr == null)
        {
          flag = true;
        }
        else
        {
          Module1.CopyCommandDesc(_Ptr, _Val);
          flag = true;
        }
      }
      finally
      {
        // flag stays false only when CopyCommandDesc throws. In that case the destination is
        // handed to delete, with the same pointer as both arguments, before the exception
        // continues upward. On success or null, nothing is released.
        if (!flag)
        {
          Module1.delete((void*)ptr3, (void*)_Ptr);
        }
      }
    }

    /// <summary>
    /// Performs the same steps as InitCommandDesc, including the null check and the release when a
    /// copy throws; keep the two bodies matching if either changes.
    /// </summary>
    internal static unsafe void InitCommandDescAlt(std.amo* _Al, GuiCommandDesc* _Ptr, GuiCommandDesc* _Val)
    {
      GuiCommandDesc* ptr3 = _Ptr;
      bool flag = false;
      try
      {
        if (_Ptr == null)
        {
          flag = true;
        }
        else
        {
          Module1.CopyCommandDesc(_Ptr, _Val);
          flag = true;
        }
      }
      finally
      {
        if (!flag)
        {
          Module1.delete((void*)ptr3, (void*)_Ptr);
        }
      }
    }

    /// <summary>
    /// Runs ReleaseProgressAdapter first, then frees the adapter's own 8-byte block only when bit 0
    /// of flags is set. With flags 1 or 3 the adapter is released and freed; with flags 0 or 2 it
    /// is only released. The same pointer is returned in every case, so it must not be dereferenced
    /// after a freeing call.
    /// </summary>
    internal static unsafe void* DisposeProgressAdapter(ProgressAdapter* adapter, uint flags)
    {
      Module1.ReleaseProgressAdapter(adapter);
      if ((flags & 1) != 0)
      {
        Module1.delete((void*)adapter, 8);
      }
      return (void*)adapter;
    }

    /// <summary>
    /// Writes the raw pointer into the first 64-bit word of _THIS and returns _THIS so calls can be
    /// chained. TreePointerIsSet reads back the same word.
    /// </summary>
    internal static unsafe metaTreePtrT* SetTreePointer(metaTreePtrT* _THIS, int* _Ptr)
    {
      *(long*)_THIS = (long)_Ptr;
      return _THIS;
    }

    /// <summary>
    /// The U1 marshalling sends the bool across as a single byte. The result is true for any
    /// nonzero stored word, so a slot holding 0 reads as unset.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreePointerIsSet(metaTreePtrT* _THIS)
    {
      return *(long*)_THIS != 0;
    }

    /// <summary>
    /// Returns the address of the slot itself, retyped as metaTreeApiC*, not the pointer stored in
    /// the slot. Nothing is read or checked.
    /// </summary>
    internal static unsafe metaTreeApiC* TreePointerAsApi(metaTreePtrT* _THIS)
    {
      return (metaTreeApiC*)_THIS;
    }

    /// <summary>
    /// Each of the dispose and release wrappers that follow casts its argument to a shared base
    /// layout and forwards it. The cast only changes the pointer's type, not its address, so the
    /// base data must start at offset zero of each derived layout.
    /// </summary>
    internal static unsafe void DisposeObjectListBox(metaObjListObjectContainerC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeListContainerHandle(Block144CD* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    /// <summary>
    /// Writes v through SetDoubleValue on a Block144CD view of the same address and returns _THIS
    /// for chaining.
    /// </summary>
    internal static unsafe metaObjPoint2dC* SetPoint2dValue(metaObjPoint2dC* _THIS, double v)
    {
      Module1.SetDoubleValue((Block144CD*)_THIS, v);
      return _THIS;
    }

    internal static unsafe void DisposePoint2dObject(metaObjPoint2dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposePoint2dValue(mObjPoint2dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    /// <summary>
    /// The point list containers release through the key-container routine, not the list-container
    /// routine used by the single point types above.
    /// </summary>
    internal static unsafe void DisposePoint2dListContainer(metaObjListPoint2dContainerC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposePoint2dKeys(Block144BH* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    /// <summary>
    /// Shape, circle, ellipse and curve bases below all funnel into ReleaseObject with no
    /// type-specific steps.
    /// </summary>
    internal static unsafe void ReleaseShapeBase2d(mBaseShape2dC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeShapeList2d(mBaseShapes2dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeShapeListHandle(Block144BY* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseCircleBase2d(mBaseCircle2dC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseEllipseCore2d(mBaseEllipseCore2dC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseEllipseBase2d(mBaseEllipse2dC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseEllipseArcBase2d(mBaseEllipseArc2dC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseIntCurveBase(mBaseIntCrvC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Passes _THIS, interEps and resultList to IntersectCurves2d and returns its integer result
    /// unchanged.
    /// </summary>
    internal static unsafe int IntersectCurves2dWithEps(mBaseIntCrv2dC* _THIS, double maxParam, double interEps, metaObjListContainerC* resultList)
    {
      return Module1.IntersectCurves2d(_THIS, interEps, resultList);
    }

    internal static unsafe void ReleaseDrawingShapeBase(m2dShapeBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// A figure is released through ReleaseDocument2d, the same path DisposeDrawing takes.
    /// </summary>
    internal static unsafe void DisposeDrawingFigure(m2dFigureC* _THIS)
    {
      Module1.ReleaseDocument2d((m2dDocumentC*)_THIS);
    }

    internal static unsafe void DisposeDrawingItems(m2dDrawingItemsC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeDrawingItemsHandle(Block144H* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeDrawing(m2dDrawingC* _THIS)
    {
      Module1.ReleaseDocument2d((m2dDocumentC*)_THIS);
    }

    internal static unsafe void DisposeGraphicsList(GraphicsList* _THIS)
    {
      Module1.ReleaseGraphicsHandle((GraphicsHandle*)_THIS);
    }

    /// <summary>
    /// Delegates to ResolveDrawingContext, which treats the block's first word as a GCHandle value.
    /// </summary>
    internal static unsafe DrawingContext GetDrawingContext(NativeBlockOne* _THIS)
    {
      return Module1.ResolveDrawingContext((DrawingContextPointer*)_THIS);
    }

    /// <summary>
    /// Returns the block's address typed as double*, so element i sits 8*i bytes from the start.
    /// The length of the buffer is not known or checked here.
    /// </summary>
    internal static unsafe double* GetDoubleBufferA(DoubleBlockSmall* _THIS)
    {
      return (double*)_THIS;
    }

    /// <summary>
    /// Rebuilds a GCHandle from the first 64-bit word and returns its target cast to
    /// DrawingContext. A null target returns null, and a target of another type makes the cast
    /// throw InvalidCastException. The handle is not freed, so repeated calls return the same
    /// object.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe DrawingContext ResolveDrawingContext(DrawingContextPointer* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      return (DrawingContext)gHandle.Target;
    }

    /// <summary>
    /// Computes the address of entry _Pos in a pointer table whose base address is stored in the
    /// first word of _THIS: base plus _Pos*8, at eight bytes per entry. For a stored base of 4096
    /// and _Pos 3, the result is 4120. Nothing is bounds-checked, so _Pos must be below the table's
    /// length.
    /// </summary>
    internal static unsafe GraphicsHandle.pageIC** GetPageEntryPointer(ReservedBlock* _THIS, ulong _Pos)
    {
      return (GraphicsHandle.pageIC**)((long)(_Pos * 8) + *(long*)_THIS);
    }

    /// <summary>
    /// Uses the same base-plus-_Pos*8 arithmetic as GetPageEntryPointer but returns an untyped
    /// pointer.
    /// </summary>
    internal static unsafe void* GetRawPageEntry(ReservedBlock* _THIS, ulong _Pos)
    {
      return (void*)((long)(_Pos * 8) + *(long*)_THIS);
    }

    /// <summary>
    /// Returns the MetaComExecutor targeted by the GCHandle stored in the cell's first word. The
    /// cell must hold a live handle, such as one written by AllocMetaComHandle or CopyMetaComHandle
    /// and not yet freed.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MetaComExecutor ResolveMetaComExecutor(NativeCell* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      return (MetaComExecutor)gHandle.Target;
    }

    /// <summary>
    /// Has the same body as ResolveMetaComExecutor.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MetaComExecutor ResolveMetaComExecutorAlt(NativeCell* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      return (MetaComExecutor)gHandle.Target;
    }

    /// <summary>
    /// Replaces the target of the handle already in the cell, so the stored word is unchanged and
    /// every native holder of that word sees t0. Nothing is allocated here, so the cell must
    /// already hold a live handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe NativeCell* SetMetaComExecutor(NativeCell* _THIS, MetaComExecutor t0)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Target = t0;
      return _THIS;
    }

    /// <summary>
    /// Frees the handle, which drops its hold on the target, then zeroes the word so the cell reads
    /// as empty. Call it once per allocated handle; a second call would convert a zero word.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeMetaComHandle(NativeCell* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Free();
      *(long*)_THIS = 0;
    }

    /// <summary>
    /// Copy assignment for cells. It allocates a new GCHandle to the same target as right's handle
    /// and writes it into _THIS. The two cells then own separate handles, and each needs its own
    /// FreeMetaComHandle. Any handle _THIS already held is overwritten, not freed, so the caller
    /// must free it first.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeCell* CopyMetaComHandle(NativeCell* _THIS, NativeCell* right)
    {
      IntPtr p = new IntPtr(*(long*)right);
      GCHandle source = (GCHandle)p;
      IntPtr num = (IntPtr)GCHandle.Alloc(source.Target);
      *(long*)_THIS = (long)num.ToPointer();
      return _THIS;
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps t0 from being collected until the handle is freed,
    /// and stores its integer value in the cell's first word. Pair each call with
    /// FreeMetaComHandle.
    /// </summary>
    internal static unsafe NativeCell* AllocMetaComHandle(NativeCell* _THIS, MetaComExecutor t0)
    {
      IntPtr ptr = (IntPtr)GCHandle.Alloc(t0);
      *(long*)_THIS = (long)ptr.ToPointer();
      return _THIS;
    }

    /// <summary>
    /// The parametric 3D wrappers below release documents through ReleaseDocument3d and entities
    /// through ReleaseObject.
    /// </summary>
    internal static unsafe void DisposeParamDocument(m3dParamDocumentC* _THIS)
    {
      Module1.ReleaseDocument3d((m3dDocumentC*)_THIS);
    }

    internal static unsafe void ReleaseParamEntity(m3dParamEntityC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseParamModel(m3dParamModelC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Views both blocks as BuilderHandle and runs CopyBuilderHandle, so _THIS gets its own fresh
    /// handle to the same ParametricBuilderData.
    /// </summary>
    [SpecialName]
    internal static unsafe NativeBlockTwo* CopyBuilderHandleRef(NativeBlockTwo* _THIS, NativeBlockTwo* right)
    {
      Module1.CopyBuilderHandle((BuilderHandle*)_THIS, (BuilderHandle*)right);
      return _THIS;
    }

    /// <summary>
    /// Applies the same free-then-zero steps as FreeMetaComHandle to a builder handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeBuilderHandle(BuilderHandle* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Free();
      *(long*)_THIS = 0;
    }

    /// <summary>
    /// Allocates a second handle to right's target, with the same ownership rules as
    /// CopyMetaComHandle: each copy is freed separately, and a prior handle in _THIS is
    /// overwritten.
    /// </summary>
    [SpecialName]
    internal static unsafe BuilderHandle* CopyBuilderHandle(BuilderHandle* _THIS, BuilderHandle* right)
    {
      IntPtr p = new IntPtr(*(long*)right);
      GCHandle source = (GCHandle)p;
      IntPtr num = (IntPtr)GCHandle.Alloc(source.Target);
      *(long*)_THIS = (long)num.ToPointer();
      return _THIS;
    }

    /// <summary>
    /// Retargets the existing builder handle to t0 without allocating, so the slot must already
    /// hold a live handle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe BuilderHandle* SetBuilderData(BuilderHandle* _THIS, ParametricBuilderData t0)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Target = t0;
      return _THIS;
    }

    internal static unsafe void ReleaseDocumentPrefs3d(m3dDocPrefsC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseParamDocumentPrefs(m3dParamDocumentPreferencesC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// A part is released in two steps, through ReleaseParamModel and from there ReleaseObject.
    /// </summary>
    internal static unsafe void ReleaseParamPart(m3dParamPartC* _THIS)
    {
      Module1.ReleaseParamModel((m3dParamModelC*)_THIS);
    }

    internal static unsafe void ReleaseParamModelInstance(m3dParamModelInstanceC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// A part instance likewise goes through ReleaseParamModelInstance before reaching
    /// ReleaseObject.
    /// </summary>
    internal static unsafe void ReleaseParamPartInstance(m3dParamPartInstanceC* _THIS)
    {
      Module1.ReleaseParamModelInstance((m3dParamModelInstanceC*)_THIS);
    }

    internal static unsafe void ReleaseParamFeature(m3dParamFeatureC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Both builder-data getters reinterpret NativeBlockTwo as BuilderHandle and resolve the stored
    /// handle.
    /// </summary>
    internal static unsafe ParametricBuilderData GetBuilderData(NativeBlockTwo* _THIS)
    {
      return Module1.ResolveBuilderData((BuilderHandle*)_THIS);
    }

    internal static unsafe ParametricBuilderData GetBuilderDataAlt(NativeBlockTwo* _THIS)
    {
      return Module1.ResolveBuilderData((BuilderHandle*)_THIS);
    }

    /// <summary>
    /// Rebuilds the GCHandle from the first word and casts its target to ParametricBuilderData. A
    /// null target yields null; any other type throws InvalidCastException.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe ParametricBuilderData ResolveBuilderData(BuilderHandle* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      return (ParametricBuilderData)gHandle.Target;
    }

    internal static unsafe void ReleaseParamFeatureInstance(m3dParamFeatureInstanceC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseParamLocation(m3dParamLocationC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseParamFeatureVector(m3dParamFeatureVectorC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe double* GetDoubleBufferB(DoubleBlockLarge* _THIS)
    {
      return (double*)_THIS;
    }

    /// <summary>
    /// Runs the same nonzero test on the first word as TreePointerIsSet.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreePointerIsSetAlt(metaTreePtrT* _THIS)
    {
      return *(long*)_THIS != 0;
    }

    /// <summary>
    /// Copies 16 doubles from vec into the container through CopyDoubleValues, so vec must hold at
    /// least 16 values.
    /// </summary>
    internal static unsafe void CopyMatrixValues(metaObjMatrix4x4C* _THIS, WideDoubleBlock* vec)
    {
      Module1.CopyDoubleValues((Block144CD*)_THIS, (double*)vec, 16);
    }

    internal static unsafe void DisposeMatrix4x4Object(metaObjMatrix4x4C* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeMatrix4x4Value(mObjMatrix4x4C* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseGeomRepresentation(mGeomRepresentationC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseGeomRepAltFormat(mGeomRepAltFormatC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeGeomRepresentations(mGeomRepresentationsC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeGeomRepList(Block144CA* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureGeneric(m3dFeatGenC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeEntityList(Block144BW* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    /// <summary>
    /// Part items are released through the feature collection routine, not the list or key
    /// container routines.
    /// </summary>
    internal static unsafe void DisposePartItems(m3dPartItemsC* _THIS)
    {
      Module1.ReleaseFeatureCollection((m3dFeatureBaseCollectionC*)_THIS);
    }

    internal static unsafe void ReleaseDocumentContainer(m3dDocumentContainerC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposePart3d(m3dPartC* _THIS)
    {
      Module1.ReleaseDocument3d((m3dDocumentC*)_THIS);
    }

    internal static unsafe void ReleaseMember3d(m3dMemberC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeKeyList(Block144T* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeAssembly3d(Assembly3d* _THIS)
    {
      Module1.ReleaseDocument3d((m3dDocumentC*)_THIS);
    }

    /// <summary>
    /// Reinterprets the block as StaticDocumentRef and resolves the StaticDocumentContext held by
    /// its handle.
    /// </summary>
    internal static unsafe StaticDocumentContext GetStaticDocumentContext(NativeBlockThree* _THIS)
    {
      return Module1.ResolveStaticDocumentContext((StaticDocumentRef*)_THIS);
    }

    /// <summary>
    /// Allocates a new handle to _data and stores it in the first word, as AllocStaticDocumentRef
    /// does but on a NativeBlockThree. Any handle already there is overwritten, not freed.
    /// </summary>
    internal static unsafe NativeBlockThree* SetStaticDocumentHandle(NativeBlockThree* _THIS, StaticDocumentContext _data)
    {
      IntPtr ptr = (IntPtr)GCHandle.Alloc(_data);
      *(long*)_THIS = (long)ptr.ToPointer();
      return _THIS;
    }

    internal static unsafe double* GetDoubleBufferGn(DoubleBufferGn* _THIS)
    {
      return (double*)_THIS;
    }

    internal static unsafe double* GetDoubleBufferGo(DoubleBufferGo* _THIS)
    {
      return (double*)_THIS;
    }

    /// <summary>
    /// Casts the handle target to StaticDocumentContext. A zeroed slot from FreeStaticDocumentRef
    /// must not be resolved.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe StaticDocumentContext ResolveStaticDocumentContext(StaticDocumentRef* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      return (StaticDocumentContext)gHandle.Target;
    }

    /// <summary>
    /// Retargets the existing handle in place; the stored word and every native copy of it stay
    /// valid.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe StaticDocumentRef* SetStaticDocumentRef(StaticDocumentRef* _THIS, StaticDocumentContext t0)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Target = t0;
      return _THIS;
    }

    /// <summary>
    /// Frees the handle and zeroes the word, which marks the slot empty.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeStaticDocumentRef(StaticDocumentRef* _THIS)
    {
      IntPtr p = new IntPtr(*(long*)_THIS);
      GCHandle gHandle = (GCHandle)p;
      gHandle.Free();
      *(long*)_THIS = 0;
    }

    /// <summary>
    /// Allocates a normal handle that keeps t0 alive until FreeStaticDocumentRef runs on this slot.
    /// </summary>
    internal static unsafe StaticDocumentRef* AllocStaticDocumentRef(StaticDocumentRef* _THIS, StaticDocumentContext t0)
    {
      IntPtr ptr = (IntPtr)GCHandle.Alloc(t0);
      *(long*)_THIS = (long)ptr.ToPointer();
      return _THIS;
    }

    internal static unsafe double* GetDoubleBufferIu(DoubleBufferIu* _THIS)
    {
      return (double*)_THIS;
    }

    internal static unsafe double* GetDoubleBufferIo(DoubleBufferIo* _THIS)
    {
      return (double*)_THIS;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe IdentityHandle* AsIdentityHandle(IdentityHandle* _THIS)
    {
      return _THIS;
    }

    internal static unsafe void ReleaseDoubleNode(metaObjDoubleNodeC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureBody(m3dFeatBodyC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// The base, rotate, extrude and cut feature releases all chain into ReleaseFeatureBody and
    /// from there into ReleaseObject.
    /// </summary>
    internal static unsafe void ReleaseFeatureBase(m3dFeatBaseC* _THIS)
    {
      Module1.ReleaseFeatureBody((m3dFeatBodyC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureRotate(m3dFeatRotateC* _THIS)
    {
      Module1.ReleaseFeatureBody((m3dFeatBodyC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureExtrude(m3dFeatExtrudeC* _THIS)
    {
      Module1.ReleaseFeatureBody((m3dFeatBodyC*)_THIS);
    }

    internal static unsafe void ReleaseSketchBase(m3dSketchBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleasePartExprRef(m3dPartExprRefC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeExprList(Block144AS* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void ReleasePartExpr(m3dPartExprC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeStringListContainer(metaObjListStrContainerC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseExtAttrBase(mExtAttrBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseExtAttrVar(mExtAttrVarC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeExtAttrList(mExtAttrListC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeExtAttrContainer(Block144BZ* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseShapeBase3d(m3dShapeBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// A center line is released as a line through ReleaseLine3d.
    /// </summary>
    internal static unsafe void ReleaseCenterLine3d(m3dCenterLineC* _THIS)
    {
      Module1.ReleaseLine3d((m3dLineC*)_THIS);
    }

    internal static unsafe void DisposePartExprDependVars(m3dPartEpxrRefDependVarsC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureCut(m3dFeatCutC* _THIS)
    {
      Module1.ReleaseFeatureBody((m3dFeatBodyC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureForeignInfo(m3dFeatForeignInfoC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureForeign(m3dFeatForeignC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseBinaryData(metaObjBinDataC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Copies three doubles from vec into the container, so vec must hold at least three values.
    /// </summary>
    internal static unsafe void CopyPoint3dValues(metaObjPoint3dC* _THIS, DoubleBlockLarge* vec)
    {
      Module1.CopyDoubleValues((Block144CD*)_THIS, (double*)vec, 3);
    }

    /// <summary>
    /// Writes v through SetDoubleValue and returns _THIS for chaining, as SetPoint2dValue does.
    /// </summary>
    internal static unsafe metaObjPoint3dC* SetPoint3dValue(metaObjPoint3dC* _THIS, double v)
    {
      Module1.SetDoubleValue((Block144CD*)_THIS, v);
      return _THIS;
    }

    internal static unsafe void DisposePoint3dObject(metaObjPoint3dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposePoint3dValue(mObjPoint3dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void DisposeVector3dValue(mObjVec3dC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseGeomRepAltContent(mGeomRepAltFormatContentC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseAnnotation(m3dAnnotationC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseAnnotationFace(m3dAnnotationFaceC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseRCBase(mRCBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseRCPropertyBase(mRCClassPropertyBaseC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseRCInstanceProperty(mRCClassInstancePropertyC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeRCPropertyList(Block144CC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseRCDoubleProperty(mRCClassInstanceDoublePropertyC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Instance properties release through ReleaseRCPropertyList rather than a generic container
    /// routine.
    /// </summary>
    internal static unsafe void DisposeRCInstanceProperties(mRCClassInstancePropertiesC* _THIS)
    {
      Module1.ReleaseRCPropertyList((mRCClassInstancePropertyListBaseC*)_THIS);
    }

    internal static unsafe void ReleaseRCInstance(mRCClassInstanceC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Retypes the address as mzComStringC* without reading it.
    /// </summary>
    internal static unsafe mzComStringC* AsComString(ZalroRioCadXchg.dumpPs3* _THIS)
    {
      return (mzComStringC*)_THIS;
    }

    internal static unsafe void DisposeEeList(Block144BT* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    /// <summary>
    /// A set face is released through ReleaseAnnotationSet.
    /// </summary>
    internal static unsafe void ReleaseAnnotationSetFace(m3dAnnotationSetFaceC* _THIS)
    {
      Module1.ReleaseAnnotationSet((m3dAnnotationSetC*)_THIS);
    }

    internal static unsafe void DisposeEfList(Block144BU* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    /// <summary>
    /// Reinterprets the handle as AzaList and releases it through ReleaseAzaList.
    /// </summary>
    internal static unsafe void DisposePwHandle(PwHandle* _THIS)
    {
      Module1.ReleaseAzaList((AzaList*)_THIS);
    }

    /// <summary>
    /// Computes the stored base plus _Pos*8, as GetPageEntryPointer does; _Pos 0 yields the base
    /// itself.
    /// </summary>
    internal static unsafe AzaList.pageIC** GetAzaPageEntryPointer(SlotGroup* _THIS, ulong _Pos)
    {
      return (AzaList.pageIC**)((long)(_Pos * 8) + *(long*)_THIS);
    }

    internal static unsafe void* GetRawAzaEntry(SlotGroup* _THIS, ulong _Pos)
    {
      return (void*)((long)(_Pos * 8) + *(long*)_THIS);
    }

    /// <summary>
    /// A loop is released as a shape collection through ReleaseShapes3d.
    /// </summary>
    internal static unsafe void ReleaseLoop3d(m3dLoopC* _THIS)
    {
      Module1.ReleaseShapes3d((m3dShapesC*)_THIS);
    }

    internal static unsafe void DisposeElKeys(Block144S* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeSweepSketchList(m3dFeatSweepSketchListC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseFeatureSweep(m3dFeatSweepC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe metaTreeApiC* TreePointerAsApiAlt(metaTreePtrT* _THIS)
    {
      return (metaTreeApiC*)_THIS;
    }

    internal static unsafe void ReleaseExtAttrValue(mExtAttrValC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseClassifyVarInfo(mDocClassifyVarInfoC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// The classify lists and their key blocks below all release through ReleaseKeyContainer, while
    /// their info items use ReleaseObject.
    /// </summary>
    internal static unsafe void DisposeClassifyVarList(mDocClassifyVarListC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeClassifyVarKeys(Block144AY* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void ReleaseClassifyIdInfo(mDocClassifyIdInfoC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeClassifyIdList(mDocClassifyIdListC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeClassifyIdKeys(Block144AW* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void ReleaseClassifyInfo(mDocClassifyInfoC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeClassifyList(mDocClassifyListC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeClassifyKeys(Block144AX* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void ReleaseDocumentAttr(mDocumentAttrC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseCreationOptionKey(mDocumentCreationOptionAttrMapKeyC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    /// <summary>
    /// Both the creation option map and its key blocks use the key-container release.
    /// </summary>
    internal static unsafe void DisposeCreationOptionMap(mDocumentCreationOptionAttrMapC* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeCreationOptionMapKeys(Block144B* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void DisposeCreationOptionKeys(Block144BO* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    internal static unsafe void ReleaseAnnotationPoint(m3dAnnotationPointC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void ReleaseConnPoint(m3dConnPointC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }

    internal static unsafe void DisposeEpKeys(Block144P* _THIS)
    {
      Module1.ReleaseKeyContainer((metaObjKeyContainerC*)_THIS);
    }

    /// <summary>
    /// A colour is released through the list-container routine, not ReleaseObject as the material
    /// below is.
    /// </summary>
    internal static unsafe void ReleaseColorRGB(m3dColorRGBC* _THIS)
    {
      Module1.ReleaseListContainer((metaObjListContainerC*)_THIS);
    }

    internal static unsafe void ReleaseMaterial3d(m3dMaterialC* _THIS)
    {
      Module1.ReleaseObject((metaObjectC*)_THIS);
    }
}
