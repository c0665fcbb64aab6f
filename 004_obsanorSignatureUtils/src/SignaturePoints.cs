/*
 * Wraps a native pointer to a CSigPntarray, which holds a count, a size and a data buffer of
 * signature points, and exposes its count, removal, clearing and raw data access. While
 * m_parrSigPnt is null, Count reports 0, Clear does nothing and RemoveAt throws. Clear releases
 * only the data buffer, but CleanupSigPntarray also deletes the array struct and nulls the
 * pointer; Dispose and the finalizer both end there.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace obsanor.SignatureUtils
{
	public unsafe partial class SignaturePoints
	: IDisposable
	{
      internal const int ERR_INDEX_OUT_OF_RANGE = 0x20000003;

      public SignaturePoints()
      {
      }

      #region Public methods

      // Entfernt einen Signaturpunkt aus der Liste
      public void RemoveAt(int index)
      {
         // Accepts only 0 to nCount - 1; with nCount 3, index 3 or -1 skips the native call and
         // reaches the throw below.
         if (m_parrSigPnt != null && index < m_parrSigPnt->nCount && index >= 0)
         {
            // A nonzero native result means the point was removed; a zero result also falls
            // through to the out-of-range exception.
            if (m_parrSigPnt->RemoveAt(index) != 0)
               return;
         }
         throw ExceptionHelper.CreateException(
            ERR_INDEX_OUT_OF_RANGE, "index", null);
      }

      public void Clear()
      {
         if (m_parrSigPnt != null)
         {
            if (m_parrSigPnt->pData != null)
            {
               // Nulling pData after freeing it, and zeroing count and size, keeps the struct
               // usable, so later calls see an empty list rather than freed memory.
               FreeMem(m_parrSigPnt->pData);
               m_parrSigPnt->pData = null;
            }
            m_parrSigPnt->nCount = 0;
            m_parrSigPnt->nSize = 0;
         }
      }

      #endregion

      public int Count
      {
         get
         {
            if (m_parrSigPnt != null)
               return m_parrSigPnt->nCount;
            else
               return 0;
         }
      }
      #region Internal members

      internal CSignatureUtils.tagSigPnt* GetSignaturePoints()
      {
         // Returns null for a list with no points even if a buffer is still allocated, so callers
         // can test one value for "no data".
         if (m_parrSigPnt != null && m_parrSigPnt->nCount != 0)
            return m_parrSigPnt->pData;
         return null;
      }

      #endregion

      #region Private members

      private void _cleanup()
      {
         CleanupSigPntarray();
      }

      private void CleanupSigPntarray()
      {
         if (m_parrSigPnt != null)
         {
            if (m_parrSigPnt->pData != null)
            {
               FreeMem(m_parrSigPnt->pData);
               m_parrSigPnt->pData = null;
            }
            m_parrSigPnt->nCount = 0;
            m_parrSigPnt->nSize = 0;
            // The data buffer is freed first, then the struct itself is deleted.
            DeleteSigPntarray(m_parrSigPnt);
         }
         // Nulling the pointer makes a second cleanup call a no-op.
         m_parrSigPnt = null;
      }

      #endregion
      #region Member variables

      private CSigPntarray* m_parrSigPnt;

      #endregion
      #region Dispose pattern
      ~SignaturePoints()
      {
      Dispose(false);
      }
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            CleanupSigPntarray();
         }
         else
         {
            CleanupSigPntarray();
         }
      }
      public void Dispose()
      {
         Dispose(true);
         // Stops the finalizer from running cleanup again on an object already disposed.
         GC.SuppressFinalize(this);
      }
      #endregion
	}
}
