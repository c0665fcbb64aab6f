/*
 * Keeps one unmanaged CSignatureUtils block per instance. OpenSignData turns a pad's text sign
 * data into that block plus a point array. CreateIsoData then writes the stored points, with the
 * block's timestamp and model, as a big-endian byte record. Byte buffers are CBytearray structs
 * backed by AllocHGlobal and released with BtarrSetLength(…, 0), so each method frees its buffers
 * in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;

namespace obsanor.SignatureUtils
{
   public unsafe partial class SignatureUtilsLib
   {
      public SignatureUtilsLib()
      {
         // The block starts zeroed, and FreeHGlobal ignores zero pointers, so the close inside the
         // first OpenSignData does nothing.
         m_pSignatureUtilsLib = (CSignatureUtils*)Marshal.AllocHGlobal(sizeof(CSignatureUtils));
         *m_pSignatureUtilsLib = new CSignatureUtils();
      }

      // Opens a pad's sign data, as PadBase.SignData carries it, and puts its points into
      // SignaturePoints. What was open before is closed first.
      public void OpenSignData(byte[] signData)
      {
         CBytearray btarrData = new CBytearray();
         try
         {
            CreateBufferFromArray(signData, &btarrData);
            // Closing before parsing means a failed parse leaves the block empty rather than
            // holding the previous signature.
            SigCloseFile(m_pSignatureUtilsLib);
            CSigPntarray* parrSigPnt;
            if (!SigOpenFile(m_pSignatureUtilsLib, &btarrData, out parrSigPnt))
            {
               // Every parse failure surfaces as one exception for signData, and the parser's own
               // cause is dropped.
               throw ExceptionHelper.CreateException(
                  E_INVALIDARG, "signData", null);
            }
            SignaturePoints.SetSigPntarray(parrSigPnt);
         }
         finally
         {
            BtarrSetLength(&btarrData, 0);
         }
      }

      // Writes the current SignaturePoints and the opened signature as an ISO/IEC 19794-7 record.
      public byte[] CreateIsoData(IsoDataFlag options, byte[] customData, int dataBlocksCount)
      {
         CBytearray btarrCustom = new CBytearray();
         CBytearray btarrIso = new CBytearray();
         try
         {
            // With null customData the buffer stays empty (null pointer, size 0), so with
            // ExtendedData the record gets a zero custom length and no custom bytes.
            if (customData != null)
               CreateBufferFromArray(customData, &btarrCustom);
            SigCreateIsoData(m_pSignatureUtilsLib, SignaturePoints.GetSignaturePoints(),
               SignaturePoints.Count, options, &btarrCustom, dataBlocksCount, &btarrIso);
            // The return value is produced before the finally block frees btarrIso.
            return CreateArrayFromBuffer(&btarrIso);
         }
         finally
         {
            BtarrSetLength(&btarrCustom, 0);
            BtarrSetLength(&btarrIso, 0);
         }
      }

      #region Native functions

      // Parses sign data into pSign and a new point array. The sign data is UTF-8 text: one
      // Name=Value line each for PadId, ModelType (the number), SoftwareName, SoftwareVersion
      // (major.minor.revision.build), Timestamp (UTC, yyyy-MM-ddTHH:mm:ss.fffZ), SampleRate,
      // MaxPressure, SensorWidth, SensorHeight, SensorXResolution, SensorYResolution,
      // DisplayWidth, DisplayHeight and DisplayResolution (numbers in invariant culture), then
      // Points=N and N lines "x y p t": sensor x, sensor y, pressure (0 is pen up) and
      // milliseconds since the first point. Returns false when the text does not parse.
      private static bool SigOpenFile(CSignatureUtils* pSign, CBytearray* pbtarrData,
         out CSigPntarray* pparrSigPnt)
      {
         pparrSigPnt = null;
         string[] lines = Encoding.UTF8.GetString(pbtarrData->pch, pbtarrData->nSize).Split('\n');
         Dictionary<string, string> values = new Dictionary<string, string>();
         CultureInfo pInvariant = CultureInfo.InvariantCulture;
         try
         {
            int nLine = 0;
            string[] pair;
            // Split with a limit of 2 keeps any '=' inside a value, and TrimEnd strips the CR of
            // CRLF lines. A line without '=', a duplicate name or a missing Points line throws
            // IndexOutOfRange or Argument exceptions, which are caught below as false.
            while ((pair = lines[nLine++].TrimEnd('\r').Split(new[] { '=' }, 2))[0] != "Points")
               values.Add(pair[0], pair[1]);
            int nCount = int.Parse(pair[1], pInvariant);
            string[] version = values["SoftwareVersion"].Split('.');
            // The Z at the end of the Timestamp format is matched as a literal character, so the
            // time is taken as written, with no zone conversion, and its ticks are stored.
            CSignatureUtils sign = new CSignatureUtils
            {
               dSampleRate = double.Parse(values["SampleRate"], pInvariant),
               dMaxPressure = double.Parse(values["MaxPressure"], pInvariant),
               dSensorWidth = double.Parse(values["SensorWidth"], pInvariant),
               dSensorHeight = double.Parse(values["SensorHeight"], pInvariant),
               dSensorXResolution = double.Parse(values["SensorXResolution"], pInvariant),
               dSensorYResolution = double.Parse(values["SensorYResolution"], pInvariant),
               dDisplayWidth = double.Parse(values["DisplayWidth"], pInvariant),
               dDisplayHeight = double.Parse(values["DisplayHeight"], pInvariant),
               dDisplayResolution = double.Parse(values["DisplayResolution"], pInvariant),
               nModelType = int.Parse(values["ModelType"], pInvariant),
               nSoftwareMajor = short.Parse(version[0], pInvariant),
               nSoftwareMinor = short.Parse(version[1], pInvariant),
               nSoftwareRevision = short.Parse(version[2], pInvariant),
               nSoftwareBuild = short.Parse(version[3], pInvariant),
               nTimestampTicks = DateTime.ParseExact(values["Timestamp"],
                  "yyyy-MM-ddTHH:mm:ss.fffZ", pInvariant).Ticks
            };
            // A negative count makes this allocation throw OverflowException, and fewer point
            // lines than the count runs past the array; both are caught as false. Example:
            // Points=2 followed by "10 20 512 0" and "11 21 0 8" gives two points, the second one
            // pen-up.
            CSignatureUtils.tagSigPnt[] points = new CSignatureUtils.tagSigPnt[nCount];
            for (int i = 0; i < nCount; i++)
            {
               // Two spaces between fields produce an empty field, which int.Parse rejects with a
               // FormatException.
               string[] xypt = lines[nLine + i].Trim().Split(' ');
               points[i] = new CSignatureUtils.tagSigPnt
               {
                  x = int.Parse(xypt[0], pInvariant),
                  y = int.Parse(xypt[1], pInvariant),
                  pressure = int.Parse(xypt[2], pInvariant),
                  time = int.Parse(xypt[3], pInvariant)
               };
            }
            // The block is written only after every parse has succeeded, so a false return leaves
            // it untouched. The three UTF-16 copies belong to the block until SigCloseFile.
            sign.pszPadId = (char*)Marshal.StringToHGlobalUni(values["PadId"]);
            sign.pszSoftwareName = (char*)Marshal.StringToHGlobalUni(values["SoftwareName"]);
            sign.pszTimestamp = (char*)Marshal.StringToHGlobalUni(values["Timestamp"]);
            *pSign = sign;
            pparrSigPnt = (CSigPntarray*)Marshal.AllocHGlobal(sizeof(CSigPntarray));
            pparrSigPnt->nCount = pparrSigPnt->nSize = nCount;
            pparrSigPnt->pData = (CSignatureUtils.tagSigPnt*)Marshal.AllocHGlobal(
               nCount * sizeof(CSignatureUtils.tagSigPnt));
            for (int i = 0; i < nCount; i++)
               pparrSigPnt->pData[i] = points[i];
            return true;
         }
         catch (Exception e) when (e is FormatException || e is OverflowException
            || e is IndexOutOfRangeException || e is KeyNotFoundException || e is ArgumentException)
         {
            return false;
         }
      }

      // Releases what SigOpenFile filled in and leaves pSign empty.
      private static void SigCloseFile(CSignatureUtils* pSign)
      {
         // Resetting the struct after freeing stops a second close from freeing the same pointers
         // again.
         Marshal.FreeHGlobal((IntPtr)pSign->pszPadId);
         Marshal.FreeHGlobal((IntPtr)pSign->pszSoftwareName);
         Marshal.FreeHGlobal((IntPtr)pSign->pszTimestamp);
         *pSign = new CSignatureUtils();
      }

      private static void delete(CSignatureUtils* pSign)
      {
         // Frees only the block made in the constructor; the strings it points to are freed only
         // by SigCloseFile.
         Marshal.FreeHGlobal((IntPtr)pSign);
      }

      // The record, all numbers big-endian: the general header ("SDI\0", " 10\0", the record's
      // length, one representation), then the representation: its length, the capture time,
      // device technology, vendor, device type (the model), no quality blocks, the channels X,
      // Y, T and F, the point count and the points; with ExtendedData also the block count, the
      // length of the custom data and the custom data.
      private static void SigCreateIsoData(CSignatureUtils* pSign, CSignatureUtils.tagSigPnt* pPoints,
         int nPoints, IsoDataFlag options, CBytearray* pbtarrCustom, int nBlocks, CBytearray* pbtarrIso)
      {
         bool bExtended = (options & IsoDataFlag.ExtendedData) != 0;
         // The header takes 13 bytes, the fixed part of the representation 24, each point 8, and
         // ExtendedData adds 6 plus the custom bytes. With 100 points: 24 + 800 = 824 and an
         // 837-byte record; with ExtendedData and 10 custom bytes, 840 and 853.
         int nRepresentation = 24 + 8 * nPoints + (bExtended ? 6 + pbtarrCustom->nSize : 0);
         // The buffer is sized exactly, and every PutBigEndian advances p, so the fields written
         // below must add up to this size.
         BtarrSetLength(pbtarrIso, (uint)(13 + nRepresentation));
         byte* p = pbtarrIso->pch;
         // An unopened block has ticks 0, so its record carries year 1.
         DateTime time = new DateTime(pSign->nTimestampTicks);
         PutBigEndian(ref p, 0x53444900, 4);
         PutBigEndian(ref p, 0x20313000, 4);
         PutBigEndian(ref p, pbtarrIso->nSize, 4);
         PutBigEndian(ref p, 1, 1);
         PutBigEndian(ref p, nRepresentation, 4);
         PutBigEndian(ref p, time.Year, 2);
         PutBigEndian(ref p, time.Month, 1);
         PutBigEndian(ref p, time.Day, 1);
         PutBigEndian(ref p, time.Hour, 1);
         PutBigEndian(ref p, time.Minute, 1);
         PutBigEndian(ref p, time.Second, 1);
         PutBigEndian(ref p, time.Millisecond, 2);
         PutBigEndian(ref p, 0, 1);
         PutBigEndian(ref p, 0, 2);
         PutBigEndian(ref p, pSign->nModelType, 2);
         PutBigEndian(ref p, 0, 1);
         PutBigEndian(ref p, 0xC140, 2);
         PutBigEndian(ref p, nPoints, 3);
         for (int i = 0; i < nPoints; i++)
         {
            PutBigEndian(ref p, pPoints[i].x, 2);
            PutBigEndian(ref p, pPoints[i].y, 2);
            // Each point is written as four two-byte fields in channel order, time before
            // pressure.
            PutBigEndian(ref p, pPoints[i].time, 2);
            PutBigEndian(ref p, pPoints[i].pressure, 2);
         }
         if (bExtended)
         {
            PutBigEndian(ref p, nBlocks, 2);
            PutBigEndian(ref p, pbtarrCustom->nSize, 4);
            for (int i = 0; i < pbtarrCustom->nSize; i++)
               *p++ = pbtarrCustom->pch[i];
         }
      }

      private static void PutBigEndian(ref byte* p, int nValue, int nBytes)
      {
         // Writes the low nBytes bytes, most significant first, and drops any higher bytes:
         // 0x12345 with nBytes 2 writes 0x23, then 0x45.
         for (int i = nBytes - 1; i >= 0; i--)
            *p++ = (byte)(nValue >> (8 * i));
      }

      // Sets the buffer's length; 0 releases it.
      private static bool BtarrSetLength(CBytearray* pbtarr, uint nLength)
      {
         // The old buffer is freed before the new one is allocated, so old contents are never
         // kept. A new, zeroed CBytearray works because freeing its null pointer does nothing.
         Marshal.FreeHGlobal((IntPtr)pbtarr->pch);
         pbtarr->pch = nLength == 0 ? null : (byte*)Marshal.AllocHGlobal((int)nLength);
         pbtarr->nSize = (int)nLength;
         return nLength == 0 || pbtarr->pch != null;
      }

      /// <summary>
      /// These getters read the block as SigOpenFile last filled it; after SigCloseFile they return
      /// zeros and null string pointers.
      /// </summary>
      private static double GetSampleRate(CSignatureUtils* pSign) { return pSign->dSampleRate; }
      private static double GetMaxPressure(CSignatureUtils* pSign) { return pSign->dMaxPressure; }
      private static double GetSensorWidth(CSignatureUtils* pSign) { return pSign->dSensorWidth; }
      private static double GetSensorHeight(CSignatureUtils* pSign) { return pSign->dSensorHeight; }
      private static double GetSensorXResolution(CSignatureUtils* pSign) { return pSign->dSensorXResolution; }
      private static double GetSensorYResolution(CSignatureUtils* pSign) { return pSign->dSensorYResolution; }
      private static double GetDisplayWidth(CSignatureUtils* pSign) { return pSign->dDisplayWidth; }
      private static double GetDisplayHeight(CSignatureUtils* pSign) { return pSign->dDisplayHeight; }
      private static double GetDisplayResolution(CSignatureUtils* pSign) { return pSign->dDisplayResolution; }
      private static int GetModelType(CSignatureUtils* pSign) { return pSign->nModelType; }
      private static char* GetPadId(CSignatureUtils* pSign) { return pSign->pszPadId; }
      private static char* GetSoftwareName(CSignatureUtils* pSign) { return pSign->pszSoftwareName; }
      private static short GetSoftwareMajor(CSignatureUtils* pSign) { return pSign->nSoftwareMajor; }
      private static short GetSoftwareMinor(CSignatureUtils* pSign) { return pSign->nSoftwareMinor; }
      private static short GetSoftwareRevision(CSignatureUtils* pSign) { return pSign->nSoftwareRevision; }
      private static short GetSoftwareBuild(CSignatureUtils* pSign) { return pSign->nSoftwareBuild; }
      private static char* GetTimestamp(CSignatureUtils* pSign) { return pSign->pszTimestamp; }

      #endregion
   }
}
