/*
 * Drives the form end to end on the virtual pad. A temporary document is chosen and the next
 * capture dialog is set to be confirmed, so the capture button must fill in both the image and the
 * results text.
 */
using System.IO;
using FensaRix;
using Xunit;

namespace Tests
{
  public class FensaRixFormTests
  {
    [Fact]
    public void CaptureOfADocumentShowsTheImagePadIdAndSignatures()
    {
      string document = Path.GetTempFileName();
      File.WriteAllText(document, "%PDF-1.4 a document to sign");
      using (FensaRixForm form = new FensaRixForm())
      {
        form.Show();
        form._backEnd.SelectedItem = "STPadLibNet";
        form._documentPath.Text = document;
        PadStPadLibNetTests.AnswerCaptureWindow(true);
        form._capture.PerformClick();
        Assert.NotNull(form._signatureImage.Image);
        // 344 Base64 characters encode 256 bytes (86 groups of 4), which is one signature made
        // with the stub's 2048-bit RSA key.
        Assert.Matches("^PadId: VP-000001\r?\nSignData: [0-9]+ bytes\r?\nBiometric signature: [A-Za-z0-9+/=]{344}\r?\n"
          + "Signing certificate: CN=.+\r?\nDocument signature: [A-Za-z0-9+/=]{344}$", form._results.Text);
      }
      File.Delete(document);
    }
  }
}
