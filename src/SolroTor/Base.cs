/*
 * Gives subclasses a dispose pattern in which Dispose and the finalizer both reach one private
 * Dispose(bool), so the cleanup hooks run at most once per object.
 */
using System;

namespace SolroTor
{
    /// <summary>
    /// Subclasses put managed cleanup in DisposeGC, which runs only through Dispose(). Unmanaged
    /// cleanup goes in DisposeNGC, which also runs from the finalizer.
    /// </summary>
    public abstract class Base : IDisposable
    {
        //================================================================
        //构析
        //================================================================
        ~Base()
        {
            // Passing false skips DisposeGC, as other managed objects this one refers to may
            // already be finalized.
            Dispose(false);
        }

        //================================================================
        //释放
        //================================================================
        public virtual void Dispose()
        {
            Dispose(true);
            // After cleanup the finalizer is no longer needed, so the object leaves the
            // finalization queue.
            GC.SuppressFinalize(this);
        }

        //================================================================
        //释放托管资源
        //================================================================
        protected virtual void DisposeGC()
        {
        }

        //================================================================
        //释放非托管资源
        //================================================================
        protected virtual void DisposeNGC()
        {
        }


        protected Base()
        {
        }

        private void Dispose(Boolean disposing)
        {
            if (__Disposed)
            {
                return;
            }
            if (disposing)
            {
                DisposeGC();
            }
            DisposeNGC();
            // The flag is set only after both hooks return, so if one throws, a later call runs
            // the cleanup again.
            __Disposed = true;
        }

        private Boolean __Disposed = false;
    }
}
