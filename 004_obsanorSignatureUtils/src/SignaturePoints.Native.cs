using System.Runtime.InteropServices;

namespace obsanor.SignatureUtils
{
   public unsafe partial class SignaturePoints
   {
      // Takes over a native point array, releasing the one held before.
      internal void SetSigPntarray(CSigPntarray* parrSigPnt)
      {
         CleanupSigPntarray();
         m_parrSigPnt = parrSigPnt;
      }

      private static void FreeMem(void* pMem)
      {
         Marshal.FreeHGlobal((System.IntPtr)pMem);
      }

      private static void DeleteSigPntarray(CSigPntarray* parrSigPnt)
      {
         Marshal.FreeHGlobal((System.IntPtr)parrSigPnt);
      }
   }
}
