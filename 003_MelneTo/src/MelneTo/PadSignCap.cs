/*
 * Runs a capture through a SIGNCAPLib device object: Capture copies the inherited settings onto
 * the device, runs its capture, then copies back the pad id, image and sign data.
 */
using System.Drawing;
using SIGNCAPLib;

namespace MelneTo
{
  class PadSignCap : PadBase
  {
    private readonly PadObsanorSignatureDevice mPadObsanor;
    
    public PadSignCap()
    {
      mPadObsanor = new PadObsanorSignatureDevice();
    }

    public override void Capture()
    {   
      if (!string.IsNullOrEmpty(WindowTitle))
      {
        mPadObsanor.SetWindowText(WindowTitle);
      }

      mPadObsanor.SetPadType(PadType);
      mPadObsanor.SaveSignatureEx(string.Empty, FileType, 0, 0);
      // Colour is passed as its ARGB value reinterpreted as unsigned, and pen width is narrowed to
      // short.
      mPadObsanor.SetImageParameter(
        ImageDpi,
        ImageWidth,
        ImageHeight,
        (short) ImagePenWidth,
        (uint) ImageColor.ToArgb(),
        (int) ImageOptions);

      mPadObsanor.Capture();

      PadId          = mPadObsanor.PadID;
      SignatureImage = (byte[]) mPadObsanor.Image;
      SignData       = (byte[]) mPadObsanor.SignData;
    }
  }
}
