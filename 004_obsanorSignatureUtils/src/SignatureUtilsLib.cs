/*
 * Wraps a native CSignatureUtils pointer and exposes its device and software values as read-only
 * properties, each passing that pointer to a native getter. It also holds a SignaturePoints
 * collection created on first read, a static key object shared by all instances, and helpers that
 * copy between managed byte arrays and native CBytearray buffers, including decoding a buffer into
 * a Bitmap. The CreateIsoData overloads supply default arguments to a three-argument overload.
 * Dispose and the finalizer both call SigCloseFile and delete on the native object, then null the
 * pointer so cleanup runs once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace obsanor.SignatureUtils
{
   // Main signatureutils obbetia class
   // If some functions return images then the return value
   // has to be released by the caller!!!
   public unsafe partial class SignatureUtilsLib
      : IDisposable
   {
      /// <summary>
      /// Standard COM HRESULT codes passed to ExceptionHelper.CreateException to pick the exception
      /// raised.
      /// </summary>
      internal const int E_POINTER = unchecked((int)0x80004003);
      private const int E_INVALIDARG = unchecked((int)0x80070057);
      internal const int E_OUTOFMEMORY = unchecked((int)0x8007000E);

      public static void SetKey(object key)
      {
         // The key is static, so it is shared by every instance and the last call replaces any
         // earlier key.
         s_sl = key;
      }
      private static object s_sl;
      #region Private members

      private void _cleanup()
      {
         CleanupSign();
      }

      private void CleanupSign()
      {
         if (m_pSignatureUtilsLib != null)
         {
            SigCloseFile(m_pSignatureUtilsLib);
            delete(m_pSignatureUtilsLib);
         }
         m_pSignatureUtilsLib = null;
      }
      #endregion
      #region Member variables

      private CSignatureUtils* m_pSignatureUtilsLib;
      private SignaturePoints m_gcSignaturePoints;

      #endregion
      #region Public members
      public double SampleRate
      {
         get { return GetSampleRate(m_pSignatureUtilsLib); }
      }
      public double MaxPressure
      {
         get { return GetMaxPressure(m_pSignatureUtilsLib); }
      }
      public double SensorWidth
      {
         get { return GetSensorWidth(m_pSignatureUtilsLib); }
      }

      public double SensorHeight
      {
         get { return GetSensorHeight(m_pSignatureUtilsLib); }
      }
      public double SensorXResolution
      {
         get { return GetSensorXResolution(m_pSignatureUtilsLib); }
      }
      public double SensorYResolution
      {
         get { return GetSensorYResolution(m_pSignatureUtilsLib); }
      }
      public double DisplayWidth
      {
         get { return GetDisplayWidth(m_pSignatureUtilsLib); }
      }
      public double DisplayHeight
      {
         get { return GetDisplayHeight(m_pSignatureUtilsLib); }
      }
      public double DisplayResolution
      {
         get { return GetDisplayResolution(m_pSignatureUtilsLib); }
      }
      public ModelType ModelType
      {
         // The native integer is cast without validation, so a number with no ModelType member
         // becomes an unnamed enum value.
         get { return (ModelType)GetModelType(m_pSignatureUtilsLib); }
      }
      public string PadId
      {
         // Builds a managed string by reading the returned native character pointer up to its
         // terminating null.
         get { return new String(GetPadId(m_pSignatureUtilsLib)); }
      }
      public string SoftwareName
      {
         get { return new String(GetSoftwareName(m_pSignatureUtilsLib)); }
      }
      public short SoftwareMajor
      {
         get { return GetSoftwareMajor(m_pSignatureUtilsLib); }
      }
      public short SoftwareMinor
      {
         get { return GetSoftwareMinor(m_pSignatureUtilsLib); }
      }
      public short SoftwareRevision
      {
         get { return GetSoftwareRevision(m_pSignatureUtilsLib); }
      }
      public short SoftwareBuild
      {
         get { return GetSoftwareBuild(m_pSignatureUtilsLib); }
      }
      public string Timestamp
      {
         get { return new String(GetTimestamp(m_pSignatureUtilsLib)); }
      }
      public SignaturePoints SignaturePoints
      {
         get
         {
            // The first read creates an empty collection, so this getter never returns null.
            if (this.m_gcSignaturePoints == null)
            {
               this.m_gcSignaturePoints = new SignaturePoints();
            }
            return this.m_gcSignaturePoints;
         }
         set
         {
            // Null is rejected with E_POINTER, keeping the never-null rule of the getter.
            if (value == null)
            {
               throw ExceptionHelper.CreateException(
                  E_POINTER, "sigPoints", null);
            }
            this.m_gcSignaturePoints = value;
         }
      }

      public byte[] CreateIsoData(byte[] customData, int dataBlocksCount)
      {
         // Custom data implies the ExtendedData option.
         return CreateIsoData(IsoDataFlag.ExtendedData, customData, dataBlocksCount);
      }
      public byte[] CreateIsoData(IsoDataFlag options)
      {
         // No custom data and zero data blocks are passed when only options are given.
         return CreateIsoData(options, null, 0);
      }
      #endregion
      #region Helper methods

      private Bitmap CreateBitmapFromBuffer(CBytearray* pbtarrBuffer)
      {
         // An empty native buffer makes CreateArrayFromBuffer return null, and MemoryStream then
         // throws ArgumentNullException before any Bitmap is built.
         MemoryStream ms = new MemoryStream(
            CreateArrayFromBuffer(pbtarrBuffer));
         return new Bitmap(ms);
      }

      private byte[] CreateArrayFromBuffer(CBytearray* pbtarrBuffer)
      {
         byte[] bValue;
         // A null buffer pointer raises E_POINTER.
         if (pbtarrBuffer == null)
         {
            throw ExceptionHelper.CreateException(
               E_POINTER, "pbtarrBuffer", null);
         }
         // No data with nSize 0 counts as empty and yields null; no data with, say, nSize 4 is
         // inconsistent and raises E_INVALIDARG.
         if (pbtarrBuffer->pch == null)
         {
            if (pbtarrBuffer->nSize == 0)
               return null;
            throw ExceptionHelper.CreateException(
               E_INVALIDARG, "pbtarrBuffer", null);
         }
         // The managed array gets exactly nSize bytes, so a buffer with nSize 4 becomes a 4-byte
         // array.
         bValue = new byte[pbtarrBuffer->nSize];
         Marshal.Copy((IntPtr)pbtarrBuffer->pch, bValue, 0,
            pbtarrBuffer->nSize);
         return bValue;
      }

      private void CreateBufferFromArray(byte[] btIn, CBytearray* pbtarrOut)
      {
         if (btIn == null)
         {
            throw ExceptionHelper.CreateException(
               E_POINTER, "btIn", null);
         }
         if (pbtarrOut == null)
         {
            throw ExceptionHelper.CreateException(
               E_POINTER, "pbtarrOut", null);
         }
         // The native buffer is resized to the input length first; a false result is reported as
         // out of memory.
         if (!BtarrSetLength(pbtarrOut, (uint)btIn.Length))
         {
            throw ExceptionHelper.CreateException(
               E_OUTOFMEMORY, null, null);
         }
         // The copy length comes from the native nSize after resizing, so it relies on
         // BtarrSetLength having set nSize to btIn.Length.
         Marshal.Copy(btIn, 0, (IntPtr)pbtarrOut->pch, pbtarrOut->nSize);
      }
      #endregion
      ~SignatureUtilsLib()
      {
         Dispose(false);
      }
      [HandleProcessCorruptedStateExceptions]
      protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         // Both branches close the native file, delete the object and null the pointer.
         if (disposing)
         {
            if (m_pSignatureUtilsLib != null)
            {
               SigCloseFile(m_pSignatureUtilsLib);
               delete(m_pSignatureUtilsLib);
            }
            m_pSignatureUtilsLib = null;
         }
         else
         {
            CleanupSign();
         }
      }
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }
   }
}
