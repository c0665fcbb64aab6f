/*
 * The common shape of a signature-pad driver: callers set the capture settings, call Capture, then
 * read PadId, SignatureImage, SignData and DialogCancel. Settings can only be written from outside
 * and results only read, so data flows one way through a subclass. The base reports no RSA support
 * and throws NotImplementedException from every operation a subclass must supply.
 */
using System;
using System.Drawing;
using obsanor.STPadLibNet;

namespace MelneTo
{
  class PadBase : IDisposable
  {
    public string WindowTitle { protected get; set; }
    public short PadType { protected get; set; }
    public short FileType { protected get; set; }
    public short ImageDpi { protected get; set; }
    public int ImageWidth { protected get; set; }
    public int ImageHeight { protected get; set; }
    public int ImagePenWidth { protected get; set; }
    public Color ImageColor { protected get; set; }
    public SignatureImageFlag ImageOptions { protected get; set; }

    public string PadId { get; protected set; }
    public byte[] SignatureImage { get; protected set; }
      
    public byte[] SignData { get; protected set; }
    public bool useRSAInPad { get; set; }
    public CaptureWindow.PdfRenderInformation PRI { protected get; set; }
    public bool DialogCancel { get; protected set; }

    /// <summary>
    /// Protected, so only a concrete pad type can be created.
    /// </summary>
    protected PadBase()
    {
    }

    public virtual void Capture()
    {
      throw new NotImplementedException();
    }

    public virtual void PrepareForRSA(byte[] pdfFileData, string rsaBioCertPath)
    {
      throw new NotImplementedException();
    }

    public virtual bool SupportsRSA()
    {
      return false;
    }

    public virtual string SignBiometricDataInPad()
    {
      throw new NotImplementedException();
    }

    public virtual byte[] GetSigningCertFromPad()
    {
      throw new NotImplementedException();
    }

    public virtual byte[] SignDocumentHashInPad(byte[] pdfFileData)
    {
      throw new NotImplementedException();
    }

    public virtual void Dispose()
    {
    }

    /// <summary>
    /// The finalizer calls the virtual Dispose, so a subclass override also runs here and may run
    /// after an explicit Dispose.
    /// </summary>
    ~PadBase()
    {
      Dispose();
    }
  }
}
