/*
 * Drives the STPadLib instance it is given. Showing the dialog calls SignatureStart, Retry calls
 * SignatureRetry without closing it, and closing calls SignatureConfirm or SignatureCancel
 * depending on DialogResult.
 */
using System;
using System.Windows.Forms;
using obsanor.STPadLibNet;

namespace MelneTo
{
  /// <summary>
  /// The dialog shown while the signer signs: it starts the capture on the pad when it opens, and
  /// cancels it when it closes in any way but Confirm.
  /// </summary>
  class CaptureWindow : Form
  {
    public struct PdfRenderInformation
    {
      public byte[] PdfFileData;
    }

    private readonly STPadLib _stPadLib;
    private readonly Label _message = new Label { Dock = DockStyle.Fill, Text = "Sign on the pad, then confirm." };

    /// <summary>
    /// PRI must be set before the dialog is shown, because OnLoad reads it once. A default value,
    /// with null PdfFileData, keeps the plain message.
    /// </summary>
    public PdfRenderInformation PRI { get; set; }

    public CaptureWindow(STPadLib stPadLib)
    {
      _stPadLib = stPadLib;
      Text = "Signature";
      Button confirm = new Button { Text = "Confirm", DialogResult = DialogResult.OK };
      Button retry = new Button { Text = "Retry" };
      Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
      retry.Click += (sender, e) => _stPadLib.SignatureRetry();
      AcceptButton = confirm;
      CancelButton = cancel;
      FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
      buttons.Controls.AddRange(new Control[] { confirm, retry, cancel });
      Controls.Add(_message);
      Controls.Add(buttons);
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      if (PRI.PdfFileData != null)
      {
        _message.Text = "Signing a document of " + PRI.PdfFileData.Length + " bytes.";
      }
      _stPadLib.SignatureStart();
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Only Confirm, or Enter through AcceptButton, gives OK. Closing with the title bar, Escape
      // or Cancel gives another result and so leads to SignatureCancel.
      if (DialogResult == DialogResult.OK)
      {
        _stPadLib.SignatureConfirm();
      }
      else
      {
        _stPadLib.SignatureCancel();
      }
      base.OnFormClosed(e);
    }
  }
}
