/*
 * Drives a pad through STPadLibNet, opening the device on first use through StPadLib and keeping
 * it until Dispose. Capture shows a modal CaptureWindow, then reads device info, the signature as
 * PNG bytes and the sign data. Calling PrepareForRSA before Capture switches the sign data to the
 * RSA form tied to the hashed PDF; the remaining RSA methods sign on the pad itself.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using obsanor.STPadLibNet;

namespace MelneTo
{
  class PadStPadLibNet : PadBase
  {
    private STPadLib _stPadLib;

    /// <summary>
    /// True only once every step of PrepareForRSA has finished; selects which sign data Capture
    /// returns.
    /// </summary>
    private bool   useRSA;
    private string encryptionCertId = string.Empty;

    public PadStPadLibNet()
    {
    }

    public override void Capture()
    {
      CaptureWindow signatureCaptureWindow = new CaptureWindow(StPadLib());
      
      if (!string.IsNullOrEmpty(WindowTitle))
      {
        signatureCaptureWindow.Text = WindowTitle;
      }

      if (PRI.PdfFileData != null)
      {
        signatureCaptureWindow.PRI = PRI;
      }

      DialogResult dialogResult = signatureCaptureWindow.ShowDialog();
      signatureCaptureWindow.Dispose();
      // On cancel, PadId, SignatureImage and SignData keep whatever they held before.
      if (dialogResult == DialogResult.Cancel)
      {
        DialogCancel = true;
        return;
      }

      int    errorCode;
      string deviceInfo;

      StPadLib().DeviceGetInfo(out deviceInfo, out errorCode, 0);
      PadId = deviceInfo;

      using (Image image = StPadLib().SignatureSaveAsStreamEx(ImageDpi, ImageWidth, ImageHeight, ImagePenWidth, ImageColor, ImageOptions))
      using (MemoryStream memStream = new MemoryStream())
      {
        // Always PNG, whatever FileType is set to.
        image.Save(memStream, ImageFormat.Png);
        SignatureImage = memStream.ToArray();
      }

      if (useRSA)
      {
        SignData = StPadLib().RSAGetSignData();
      }
      else
      {
        SignData = StPadLib().SignatureGetSignData();
      }
    }
    
    public override void PrepareForRSA(byte[] pdfFileData, string rsaBioCertPath)
    {
      // Cleared first, so a failure in the steps below leaves Capture using the plain sign data.
      useRSA = false;

      if (!string.IsNullOrEmpty(rsaBioCertPath))
      {
        // The certificate is set before its id is read, so the id matches the given file.
        StPadLib().RSASetEncryptionCert(rsaBioCertPath);
      }

      encryptionCertId = StPadLib().RSAGetEncryptionCertId();
      StPadLib().RSASetHash(pdfFileData, HashAlgo.SHA256, HashFlag.Use6Bits);
      useRSA = true;
    }

    /// <summary>
    /// Opens the device lazily and falls back to scanning all COM ports; throws when no pad is
    /// found, and keeps the handle only once the device is open.
    /// </summary>
    private STPadLib StPadLib()
    {
      if (_stPadLib == null)
      {
        STPadLib stPadLib = new STPadLib();
        if (stPadLib.DeviceGetCount() == 0)
        {
          stPadLib.DeviceSetComPort("all");
          if (stPadLib.DeviceGetCount() == 0)
          {
            stPadLib.Dispose();
            throw new STPadException("No signature pad was found.");
          }
        }
        stPadLib.DeviceOpen(0, false);
        _stPadLib = stPadLib;
      }
      return _stPadLib;
    }

    public override bool SupportsRSA()
    {
      try
      {
        // A missing pad surfaces as STPadException from StPadLib and is shown to the user and
        // reported as false; other exceptions propagate.
        return StPadLib().DeviceGetCapabilities().SupportsRSA;
      }
      catch (STPadException ex)
      {
        MessageBox.Show(ex.Message);
        return false;
      }
    }

    public override string SignBiometricDataInPad()
    {
      return Convert.ToBase64String(StPadLib().RSASign(RSAScheme.PSS, HashValue.Hash1, SignFlag.None));
    }

    public override byte[] GetSigningCertFromPad()
    {
      return StPadLib().RSASaveSigningCertAsStream().Export(X509ContentType.Cert);
    }

    public override byte[] SignDocumentHashInPad(byte[] pdfFileData)
    {
      // Sets the hash again, replacing the one from PrepareForRSA, before signing with PKCS#1 v1.5
      // over Hash2.
      StPadLib().RSASetHash(pdfFileData, HashAlgo.SHA256, HashFlag.Use6Bits);
      return StPadLib().RSASign(RSAScheme.Pkcs1_V1_5, HashValue.Hash2, SignFlag.UseComputedHash);
    }

    public override void Dispose()
    {
      if (_stPadLib != null)
      {
        _stPadLib.Dispose();
        // Nulled so a later StPadLib call opens the device again instead of reusing the disposed
        // handle.
        _stPadLib = null;
      }
      GC.SuppressFinalize(this);
    }
  }
}
