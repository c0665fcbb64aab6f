/*
 * Builds the test window in code. On each Capture click it creates a fresh pad for the chosen back
 * end and pushes fixed image settings into it. It then either captures a signature alone or, when
 * a document path is given, runs the document-signing sequence. Every outcome, including any
 * exception, ends up as text in the results box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using MelneTo;
using obsanor.STPadLibNet;

namespace FensaRix
{
  /// <summary>
  /// The main window: the user picks a pad back end and, optionally, a title for the capture
  /// dialog, a document to sign and an encryption certificate, presses Capture and reads the
  /// results below.
  /// </summary>
  public class FensaRixForm : Form
  {
    /// <summary>
    /// These image settings are handed to every pad: 96 dpi, 400 by 150, pen width 3. The picture
    /// box height also reuses ImageHeight.
    /// </summary>
    private const short ImageDpi = 96;
    private const int ImageWidth = 400;
    private const int ImageHeight = 150;
    private const int ImagePenWidth = 3;
    private const short SignCapPadType = 1;
    private const short SignCapFileType = 1;

    /// <summary>
    /// The item order matters: OnCaptureClick maps index 0 to PadStPadLibNet and any other index to
    /// PadSignCap.
    /// </summary>
    internal readonly ComboBox _backEnd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "STPadLibNet", "SignCap" } };
    internal readonly TextBox _windowTitle = new TextBox();
    internal readonly TextBox _documentPath = new TextBox();
    internal readonly TextBox _certificatePath = new TextBox();
    internal readonly Button _capture = new Button { Text = "Capture" };
    internal readonly PictureBox _signatureImage = new PictureBox { Height = ImageHeight, SizeMode = PictureBoxSizeMode.Zoom };
    internal readonly TextBox _results = new TextBox { Multiline = true, ReadOnly = true, Height = 220, ScrollBars = ScrollBars.Vertical };

    public FensaRixForm()
    {
      Text = "FensaRix";
      ClientSize = new Size(640, 520);
      _backEnd.SelectedIndex = 0;
      _capture.Click += OnCaptureClick;
      TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
      layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
      AddRow(layout, "Back end", _backEnd);
      AddRow(layout, "Window title", _windowTitle);
      AddRow(layout, "Document (path)", _documentPath);
      AddRow(layout, "Encryption certificate (path)", _certificatePath);
      AddRow(layout, string.Empty, _capture);
      AddRow(layout, "Signature", _signatureImage);
      AddRow(layout, "Results", _results);
      Controls.Add(layout);
    }

    private static void AddRow(TableLayoutPanel layout, string label, Control control)
    {
      control.Dock = DockStyle.Fill;
      layout.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
      layout.Controls.Add(control);
    }

    private void OnCaptureClick(object sender, EventArgs e)
    {
      _signatureImage.Image = null;
      try
      {
        // The using block disposes the pad when the handler ends, even when capture throws, so
        // every click starts from a new pad.
        using (PadBase pad = _backEnd.SelectedIndex == 0 ? (PadBase)new PadStPadLibNet() : new PadSignCap())
        {
          pad.WindowTitle = _windowTitle.Text;
          pad.PadType = SignCapPadType;
          pad.FileType = SignCapFileType;
          pad.ImageDpi = ImageDpi;
          pad.ImageWidth = ImageWidth;
          pad.ImageHeight = ImageHeight;
          pad.ImagePenWidth = ImagePenWidth;
          pad.ImageColor = Color.Black;
          pad.ImageOptions = SignatureImageFlag.None;
          // An empty path means a plain capture. Otherwise the whole file is read first, so a
          // missing file throws before the pad signs anything and lands in the catch.
          _results.Text = _documentPath.Text.Length == 0 ? CaptureSignature(pad) : SignDocument(pad, File.ReadAllBytes(_documentPath.Text));
        }
      }
      catch (Exception ex)
      {
        _results.Text = ex.Message;
      }
    }

    private string CaptureSignature(PadBase pad)
    {
      pad.Capture();
      if (pad.DialogCancel)
      {
        return "The capture was cancelled.";
      }
      // The MemoryStream is left open, because an Image from FromStream needs its stream while the
      // image is in use.
      _signatureImage.Image = Image.FromStream(new MemoryStream(pad.SignatureImage));
      return "PadId: " + pad.PadId + Environment.NewLine + "SignData: " + pad.SignData.Length + " bytes";
    }

    private string SignDocument(PadBase pad, byte[] document)
    {
      // This check runs before PrepareForRSA, so a pad that answers false is never given the
      // document.
      if (!pad.SupportsRSA())
      {
        return "The pad can't sign documents.";
      }
      pad.PrepareForRSA(document, _certificatePath.Text);
      pad.PRI = new CaptureWindow.PdfRenderInformation { PdfFileData = document };
      string results = CaptureSignature(pad);
      // A cancelled capture returns only the cancel text and skips the three signing calls.
      if (pad.DialogCancel)
      {
        return results;
      }
      // The operands are evaluated left to right, so the biometric signing, the certificate read
      // and the hash signing run in that order. An exception in any of them stops the rest and
      // replaces the whole text.
      return results + Environment.NewLine
        + "Biometric signature: " + pad.SignBiometricDataInPad() + Environment.NewLine
        + "Signing certificate: " + new X509Certificate2(pad.GetSigningCertFromPad()).Subject + Environment.NewLine
        + "Document signature: " + Convert.ToBase64String(pad.SignDocumentHashInPad(document));
    }
  }
}
