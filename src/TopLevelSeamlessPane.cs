/*
 * Managed owner of an unmanaged TopLevelSeamlessPaneAdapter and so needs unsafe code. The
 * constructor creates the adapter from a process adapter pointer. Open and Close call Show with
 * the stored title and Hide. Dispose and the finalizer both end in ReleaseHandle, which clears the
 * pointer before destroying and deleting the adapter, so the adapter is released once however many
 * times disposal runs.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.CSharp;
using Autodesk.Revit.UI;


namespace Rentadex.BelriTia.Revit
{
    public class TopLevelSeamlessPane : SeamlessPane, IDisposable
    {
        private Guid paneGuid;

        private string title;

        /// <summary>
        /// Native adapter owned by this object, freed only through ReleaseHandle.
        /// </summary>
        private unsafe TopLevelSeamlessPaneAdapter* handle;

        public unsafe TopLevelSeamlessPane(UIControlledApplication _app, Guid _paneGuid, string _title, ZalroRioCadProxies.SeamlessProcessAdapter* _process) : base(_app)
        {
            this.paneGuid = _paneGuid;
            this.title = _title;
            // The process pointer is only passed to the adapter factory and is not stored here.
            this.handle = TopLevelSeamlessPaneAdapter.New(_process);
        }

        public override unsafe void Open()
        {
            // Shows the pane under the title given at construction.
            this.handle->Show(this.title);
        }

        public override unsafe void Close()
        {
            this.handle->Hide();
        }

        private void DisposeResources()
        {
            ReleaseHandle();
        }

        /// <summary>
        /// Nulls the field before calling Destroy and then Delete, so a second Dispose or a later
        /// finalizer run finds null and does nothing.
        /// </summary>
        private unsafe void ReleaseHandle()
        {
            TopLevelSeamlessPaneAdapter* lHandle;

            if ((lHandle = this.handle) != null)
            {
                this.handle = null;
                if (lHandle != null)
                {
                    lHandle->Destroy();
                    TopLevelSeamlessPaneAdapter.Delete(lHandle);
                }
            }
        }

        /// <summary>
        /// Both branches release the native handle. The managed path only routes through
        /// DisposeResources first.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool managedDisposing)
        {
            if (managedDisposing)
                DisposeResources();
            else
                ReleaseHandle();
        }

        /// <summary>
        /// Explicit disposal frees the adapter and suppresses the finalizer, so Dispose(false) will
        /// not run later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net that releases the adapter if Dispose was never called.
        /// </summary>
        ~TopLevelSeamlessPane() { Dispose(false); }
    }
}
