/*
 * Checks that SignatureUtilsLib parses text sign data, keeps its point list within range and
 * builds ISO data from it. Each test opens the same fixed three-point sample, so every offset and
 * length asserted below follows from that sample.
 */
using System;
using System.Linq;
using System.Text;
using obsanor.SignatureUtils;
using Xunit;

namespace Tests
{
   public class SignatureUtilsTests
   {
      /// <summary>
      /// Points=3 must match the three point lines that follow, each holding x, y, pressure and
      /// time. The middle point has pressure 0.
      /// </summary>
      private const string SignData = "PadId=ST-42\nModelType=5\nSoftwareName=Pad\nSoftwareVersion=1.2.3.4\n" +
         "Timestamp=2026-03-01T09:15:30.250Z\nSampleRate=250\nMaxPressure=1023\nSensorWidth=10000\n" +
         "SensorHeight=3000\nSensorXResolution=100\nSensorYResolution=101\nDisplayWidth=640\n" +
         "DisplayHeight=480\nDisplayResolution=96\nPoints=3\n10 20 300 0\n11 21 0 4\n12 22 400 8\n";

      private static SignatureUtilsLib Open()
      {
         SignatureUtilsLib pSign = new SignatureUtilsLib();
         pSign.OpenSignData(Encoding.UTF8.GetBytes(SignData));
         return pSign;
      }

      /// <summary>
      /// Folds count bytes into one unsigned big-endian number; for example, 0x07 0xEA gives 7 *
      /// 256 + 234 = 2026. More than three bytes can overflow int.
      /// </summary>
      private static int BigEndian(byte[] data, int offset, int count)
      {
         return data.Skip(offset).Take(count).Aggregate(0, (value, b) => value << 8 | b);
      }

      [Fact]
      public void OpenReadsEveryPropertyAndThePoints()
      {
         using (SignatureUtilsLib pSign = Open())
         {
            // Object arrays compare with Equals, so each property must be a double; an int 250
            // would not equal 250.0.
            Assert.Equal(new object[] { 250.0, 1023.0, 10000.0, 3000.0, 100.0, 101.0, 640.0, 480.0, 96.0 },
               new object[] { pSign.SampleRate, pSign.MaxPressure, pSign.SensorWidth, pSign.SensorHeight,
                  pSign.SensorXResolution, pSign.SensorYResolution, pSign.DisplayWidth,
                  pSign.DisplayHeight, pSign.DisplayResolution });
            Assert.Equal(ModelType.Alpha, pSign.ModelType);
            Assert.Equal("ST-42 Pad 2026-03-01T09:15:30.250Z",
               pSign.PadId + " " + pSign.SoftwareName + " " + pSign.Timestamp);
            Assert.Equal(new short[] { 1, 2, 3, 4 }, new[] { pSign.SoftwareMajor, pSign.SoftwareMinor,
               pSign.SoftwareRevision, pSign.SoftwareBuild });
            Assert.Equal(3, pSign.SignaturePoints.Count);
         }
      }

      [Fact]
      public void PointsAreRemovedAndClearedWithinTheirRange()
      {
         using (SignatureUtilsLib pSign = Open())
         {
            SignaturePoints pPoints = pSign.SignaturePoints;
            // With three points the valid indexes are 0 to 2, so 3 is just past the end.
            Assert.Equal("index", Assert.Throws<ArgumentOutOfRangeException>(() => pPoints.RemoveAt(3)).ParamName);
            Assert.Throws<ArgumentOutOfRangeException>(() => pPoints.RemoveAt(-1));
            pPoints.RemoveAt(2);
            Assert.Equal(2, pPoints.Count);
            pPoints.Clear();
            Assert.Equal(0, pPoints.Count);
            // After Clear, even index 0 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => pPoints.RemoveAt(0));
            Assert.Equal("sigPoints", Assert.Throws<ArgumentNullException>(() => pSign.SignaturePoints = null).ParamName);
         }
      }

      [Fact]
      public void IsoDataHoldsHeaderLengthsPointsAndCustomData()
      {
         using (SignatureUtilsLib pSign = Open())
         {
            byte[] plain = pSign.CreateIsoData(IsoDataFlag.None);
            Assert.Equal(Encoding.ASCII.GetBytes("SDI\0 10\0"), plain.Take(8));
            // The 61 bytes are a 13-byte header, a 24-byte header before the points, and 8 bytes
            // for each of the three points.
            Assert.Equal(13 + 24 + 3 * 8, plain.Length);
            Assert.Equal(plain.Length, BigEndian(plain, 8, 4));
            // The length stored at offset 13 leaves out the first 13 bytes: 61 - 13 = 48.
            Assert.Equal(plain.Length - 13, BigEndian(plain, 13, 4));
            Assert.Equal(2026, BigEndian(plain, 17, 2));
            Assert.Equal(5, BigEndian(plain, 29, 2));
            // The point count takes the three bytes at offsets 34 to 36, so the first point starts
            // at offset 37.
            Assert.Equal(3, BigEndian(plain, 34, 3));

            pSign.SignaturePoints.RemoveAt(0);
            byte[] extended = pSign.CreateIsoData(new byte[] { 7, 8, 9 }, 1);
            // Two points and three custom bytes give 13 + 24 + 16 + 6 + 3 = 62, where the 6 bytes
            // are the header placed before the custom data.
            Assert.Equal(13 + 24 + 2 * 8 + 6 + 3, BigEndian(extended, 8, 4));
            Assert.Equal(2, BigEndian(extended, 34, 3));
            // The first point is now the second one of the sign data: x, y, t, f.
            Assert.Equal(new[] { 11, 21, 4, 0 }, Enumerable.Range(0, 4).Select(i => BigEndian(extended, 37 + 2 * i, 2)));
            // The last nine bytes are the 1 passed in (two bytes), the data length 3 (four bytes)
            // and the data itself.
            Assert.Equal(new byte[] { 0, 1, 0, 0, 0, 3, 7, 8, 9 }, extended.Skip(extended.Length - 9));
         }
      }

      [Fact]
      public void OpenRefusesNullAndTextThatDoesNotParse()
      {
         using (SignatureUtilsLib pSign = new SignatureUtilsLib())
         {
            Assert.Throws<ArgumentNullException>(() => pSign.OpenSignData(null));
            byte[] broken = Encoding.UTF8.GetBytes(SignData.Replace("Points=3", "Points=4"));
            // Points=4 over only three point lines is rejected as an argument error on signData.
            Assert.Equal("signData", Assert.Throws<ArgumentException>(() => pSign.OpenSignData(broken)).ParamName);
            // A property line with no '=' and no value is refused as well.
            Assert.Throws<ArgumentException>(() => pSign.OpenSignData(Encoding.UTF8.GetBytes("PadId")));
         }
      }
   }
}
