using System;
using System.Globalization;
using System.IO;

namespace obsanor.SignatureUtils.Example
{
   // Prints the properties and the point count of a pad's sign data file and writes its ISO
   // record with extended data:  SignDataToIso <sign data file> <output file>
   static class Program
   {
      static int Main(string[] args)
      {
         if (args.Length != 2)
         {
            Console.Error.WriteLine("usage: SignDataToIso <sign data file> <output file>");
            return 2;
         }
         using (SignatureUtilsLib pSign = new SignatureUtilsLib())
         {
            pSign.OpenSignData(File.ReadAllBytes(args[0]));
            foreach (var pProperty in typeof(SignatureUtilsLib).GetProperties())
            {
               if (pProperty.Name != "SignaturePoints")
                  Console.WriteLine(pProperty.Name + ": " +
                     Convert.ToString(pProperty.GetValue(pSign), CultureInfo.InvariantCulture));
            }
            Console.WriteLine("Points: " + pSign.SignaturePoints.Count);
            File.WriteAllBytes(args[1], pSign.CreateIsoData(IsoDataFlag.ExtendedData));
         }
         return 0;
      }
   }
}
