using System;

namespace obsanor.SignatureUtils
{
   // The unmanaged structures behind SignatureUtilsLib and SignaturePoints. Their memory comes
   // from Marshal.AllocHGlobal and goes back with Marshal.FreeHGlobal.

   // An opened signature; the strings are null-terminated UTF-16 that the structure owns.
   internal unsafe struct CSignatureUtils
   {
      internal struct tagSigPnt
      {
         public int x;
         public int y;
         public int pressure;
         public int time;
      }

      public double dSampleRate;
      public double dMaxPressure;
      public double dSensorWidth;
      public double dSensorHeight;
      public double dSensorXResolution;
      public double dSensorYResolution;
      public double dDisplayWidth;
      public double dDisplayHeight;
      public double dDisplayResolution;
      public int nModelType;
      public short nSoftwareMajor;
      public short nSoftwareMinor;
      public short nSoftwareRevision;
      public short nSoftwareBuild;
      public long nTimestampTicks;
      public char* pszPadId;
      public char* pszSoftwareName;
      public char* pszTimestamp;
   }

   internal unsafe struct CSigPntarray
   {
      public CSignatureUtils.tagSigPnt* pData;
      public int nCount;
      public int nSize;

      // Returns non-zero when the point was removed; the points behind it move up by one.
      public int RemoveAt(int nIndex)
      {
         if (nIndex < 0 || nIndex >= nCount)
            return 0;
         for (int i = nIndex + 1; i < nCount; i++)
            pData[i - 1] = pData[i];
         nCount--;
         return 1;
      }
   }

   internal unsafe struct CBytearray
   {
      public byte* pch;
      public int nSize;
   }

   internal static class ExceptionHelper
   {
      // The exception that goes with a native error code, naming the parameter.
      internal static Exception CreateException(int nCode, string strParam, string strMessage)
      {
         switch (nCode)
         {
            case SignatureUtilsLib.E_POINTER:
               return new ArgumentNullException(strParam, strMessage);
            case SignatureUtilsLib.E_OUTOFMEMORY:
               return new OutOfMemoryException(strMessage);
            case SignaturePoints.ERR_INDEX_OUT_OF_RANGE:
               return new ArgumentOutOfRangeException(strParam, strMessage);
            default:
               return new ArgumentException(strMessage, strParam);
         }
      }
   }

   // The pad models, as the sign data numbers them.
   public enum ModelType
   {
      Sigma = 1,
      Omega,
      Gamma,
      Delta,
      Alpha
   }

   [Flags]
   public enum IsoDataFlag
   {
      None = 0,
      ExtendedData = 1
   }
}
