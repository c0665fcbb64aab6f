/*
 * Checks PadStPadLibNet against the stub pad, steered by the environment variables the stub reads.
 * Each capture dialog is answered from an Application.Idle handler, so every test that captures
 * calls AnswerCaptureWindow first and Capture second. Those variables and the Idle event are
 * shared by the whole process, so the assembly attribute turns off parallel runs; this keeps one
 * test's pen file, port or pending answer from reaching another.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Windows.Forms;
using MelneTo;
using obsanor.SignatureUtils;
using obsanor.STPadLibNet;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  public class PadStPadLibNetTests
  {
    internal const string PenFile = "pen-sample.txt";

    /// <summary>
    /// Presses the next capture dialog's Confirm (AcceptButton) or Cancel (CancelButton) once it
    /// shows, as a user would.
    /// </summary>
    internal static void AnswerCaptureWindow(bool confirm)
    {
      Environment.SetEnvironmentVariable("STPAD_PEN_FILE", PenFile);
      // It is declared before it is assigned so that the lambda can name itself and unsubscribe.
      EventHandler answer = null;
      answer = (sender, e) =>
      {
        CaptureWindow window = Application.OpenForms.OfType<CaptureWindow>().FirstOrDefault(w => w.Visible);
        if (window != null)
        {
          // Unsubscribing before the click makes each call answer one dialog only; a handler left
          // behind would also answer a later capture.
          Application.Idle -= answer;
          (confirm ? window.AcceptButton : window.CancelButton).PerformClick();
        }
      };
      Application.Idle += answer;
    }

    private static PadStPadLibNet NewPad()
    {
      return new PadStPadLibNet { ImageDpi = 96, ImageWidth = 300, ImageHeight = 100, ImagePenWidth = 3, ImageColor = Color.Blue };
    }

    [Fact]
    public void ConfirmedCaptureGivesTheOutputsAndCancelledOneKeepsThem()
    {
      using (PadStPadLibNet pad = NewPad())
      {
        AnswerCaptureWindow(true);
        pad.Capture();
        Assert.False(pad.DialogCancel);
        Assert.Equal("VP-000001", pad.PadId);
        using (Bitmap image = new Bitmap(new MemoryStream(pad.SignatureImage)))
        {
          Assert.Equal(ImageFormat.Png, image.RawFormat);
          Assert.Equal(new Size(300, 100), image.Size);
          // Scans all 30000 pixels row by row for at least one exact blue pixel, which shows that
          // a pen stroke was drawn.
          Assert.Contains(Color.Blue.ToArgb(), Enumerable.Range(0, 300 * 100).Select(i => image.GetPixel(i % 300, i / 300).ToArgb()));
        }
        using (SignatureUtilsLib sign = new SignatureUtilsLib())
        {
          sign.OpenSignData(pad.SignData);
          // The stub skips blank lines while ReadAllLines counts them, so this holds only for a
          // pen file without blank lines.
          Assert.Equal(File.ReadAllLines(PenFile).Length, sign.SignaturePoints.Count);
        }

        // The Assert.Same checks below confirm that a cancelled capture leaves the very same
        // arrays in place, not just arrays with equal contents.
        byte[] image1 = pad.SignatureImage, signData1 = pad.SignData;
        AnswerCaptureWindow(false);
        pad.Capture();
        Assert.True(pad.DialogCancel);
        Assert.Same(image1, pad.SignatureImage);
        Assert.Same(signData1, pad.SignData);
      }
    }

    [Fact]
    public void MissingPadIsNotKeptAndAPadOnAComPortIsOpened()
    {
      try
      {
        using (PadStPadLibNet pad = NewPad())
        {
          // With "none" the stub counts no pad, so opening index 0 throws STPadException.
          Environment.SetEnvironmentVariable("STPAD_PORT", "none");
          Assert.Throws<STPadException>(() => pad.Capture());
          // The stub counts a COM port only when DeviceSetComPort was given "all" or that same
          // port, so this capture succeeds only if the pad passed one of them.
          Environment.SetEnvironmentVariable("STPAD_PORT", "COM1");
          AnswerCaptureWindow(true);
          pad.Capture();
          Assert.Equal("VP-000001", pad.PadId);
        }
      }
      finally
      {
        Environment.SetEnvironmentVariable("STPAD_PORT", null);
      }
    }

    [Fact]
    public void RsaEnvelopesTheSignDataAndSignsInThePad()
    {
      byte[] document = Encoding.ASCII.GetBytes("%PDF-1.4 a document to sign");
      using (PadStPadLibNet pad = NewPad())
      {
        Assert.True(pad.SupportsRSA());
        X509Certificate2 padCert = new X509Certificate2(pad.GetSigningCertFromPad());
        // With no encryption certificate the stub envelopes the data to its own signing
        // certificate, and the recipient serial below confirms this.
        pad.PrepareForRSA(document, null);
        AnswerCaptureWindow(true);
        pad.Capture();
        Assert.Equal(padCert.SerialNumber, RecipientSerial(pad.SignData));

        pad.PrepareForRSA(document, "encryption.cer");
        AnswerCaptureWindow(true);
        pad.Capture();
        Assert.Equal(new X509Certificate2("encryption.cer").SerialNumber, RecipientSerial(pad.SignData));

        // This BouncyCastle name means RSASSA-PSS with SHA-256 and MGF1. Verifying over the raw
        // document bytes shows that the pad signed their SHA-256 hash.
        ISigner pss = SignerUtilities.GetSigner("SHA256withRSAandMGF1");
        pss.Init(false, DotNetUtilities.FromX509Certificate(padCert).GetPublicKey());
        pss.BlockUpdate(document, 0, document.Length);
        Assert.True(pss.VerifySignature(Convert.FromBase64String(pad.SignBiometricDataInPad())));
        Assert.True(padCert.GetRSAPublicKey().VerifyData(document, pad.SignDocumentHashInPad(document),
          HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
      }
    }

    /// <summary>
    /// Reads the issuer-and-serial identifier of the first recipient; the cast fails if the
    /// envelope names its recipient by subject key identifier instead.
    /// </summary>
    internal static string RecipientSerial(byte[] envelope)
    {
      EnvelopedCms cms = new EnvelopedCms();
      cms.Decode(envelope);
      return ((X509IssuerSerial)cms.RecipientInfos[0].RecipientIdentifier.Value).SerialNumber;
    }
  }
}
