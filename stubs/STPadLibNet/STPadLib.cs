// Stand-in for the pad maker's .NET device library (namespace obsanor.STPadLibNet), which can't be
// had: one virtual signature pad with only what MelneTo calls. Its pen samples come from the text
// file that the environment variable STPAD_PEN_FILE names, one "x y pressure" sample a line in
// sensor units (pressure 0 is pen up), one sample per sample period. STPAD_PORT says where the
// pad is attached: USB (the default), a serial port such as COM1, or none. It holds an RSA key
// pair and a self-signed certificate, made once per process.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Org.BouncyCastle.Asn1.Nist;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace obsanor.STPadLibNet
{
  /// <summary>
  /// Each STPadLib instance keeps its own samples, open flag, port filter, confirmation time and
  /// hashes, while the RSA key pair and the signing certificate are static and shared by all
  /// instances. The samples are loaded only in SignatureStart (and SignatureRetry), so the image,
  /// sign data and RSA data calls see points only after it has run. RSASign signs whatever
  /// RSASetHash stored last. RSAGetSignData builds the same text as SignatureGetSignData and
  /// envelops it for the current encryption certificate, which is the shared signing certificate
  /// until RSASetEncryptionCert loads another.
  /// </summary>
  public class STPadException : Exception
  {
    public STPadException(string message) : base(message)
    {
    }
  }

  public enum SignatureImageFlag { None }
  public enum HashAlgo { SHA256 }
  public enum HashFlag { Use6Bits }
  public enum RSAScheme { PSS, Pkcs1_V1_5 }
  public enum HashValue { Hash1, Hash2 }
  public enum SignFlag { None, UseComputedHash }

  public class PadCapabilities
  {
    public bool SupportsRSA { get { return true; } }
  }

  public class STPadLib : IDisposable
  {
    private const string Serial = "VP-000001";
    private const int SampleRate = 250;
    private const int SensorWidth = 10000;
    private const int SensorHeight = 3000;

    private static readonly AsymmetricCipherKeyPair KeyPair = CreateKeyPair();
    private static readonly X509Certificate2 SigningCert = CreateCertificate();

    private readonly List<int[]> _samples = new List<int[]>();
    private DateTime _confirmed;
    private X509Certificate2 _encryptionCert = SigningCert;
    private byte[] _hash1;
    private byte[] _hash2;
    private string _comPorts = string.Empty;
    private bool _open;

    public int DeviceGetCount()
    {
      string port = Environment.GetEnvironmentVariable("STPAD_PORT") ?? "USB";
      return port == "USB" || (port.StartsWith("COM") && (_comPorts == "all" || _comPorts == port)) ? 1 : 0;
    }

    public void DeviceOpen(int index, bool exclusive)
    {
      if (index >= DeviceGetCount())
      {
        throw new STPadException("No pad at index " + index + ".");
      }
      _open = true;
    }

    public void DeviceSetComPort(string ports)
    {
      _comPorts = ports;
    }

    public void DeviceGetInfo(out string serial, out int errorCode, int index)
    {
      if (!_open)
      {
        throw new STPadException("The pad is not open.");
      }
      serial = Serial;
      errorCode = 0;
    }

    public PadCapabilities DeviceGetCapabilities()
    {
      return new PadCapabilities();
    }

    public void SignatureStart()
    {
      _samples.Clear();
      string penFile = Environment.GetEnvironmentVariable("STPAD_PEN_FILE");
      if (!string.IsNullOrEmpty(penFile))
      {
        foreach (string line in File.ReadAllLines(penFile))
        {
          if (line.Trim().Length > 0)
          {
            _samples.Add(Array.ConvertAll(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries), int.Parse));
          }
        }
      }
    }

    public void SignatureRetry()
    {
      SignatureStart();
    }

    public void SignatureConfirm()
    {
      _confirmed = DateTime.UtcNow;
    }

    public void SignatureCancel()
    {
      _samples.Clear();
    }

    public Image SignatureSaveAsStreamEx(int resolution, int width, int height, int penWidth, Color penColor, SignatureImageFlag options)
    {
      Bitmap bitmap = new Bitmap(width, height);
      bitmap.SetResolution(resolution, resolution);
      using (Graphics graphics = Graphics.FromImage(bitmap))
      using (Pen pen = new Pen(penColor, penWidth))
      {
        for (int i = 1; i < _samples.Count; i++)
        {
          int[] from = _samples[i - 1], to = _samples[i];
          if (from[2] > 0 && to[2] > 0)
          {
            graphics.DrawLine(pen, (float)from[0] * width / SensorWidth, (float)from[1] * height / SensorHeight,
              (float)to[0] * width / SensorWidth, (float)to[1] * height / SensorHeight);
          }
        }
      }
      return bitmap;
    }

    // The sign data format that obsanor.SignatureUtils reads.
    public byte[] SignatureGetSignData()
    {
      StringBuilder text = new StringBuilder();
      text.AppendFormat(CultureInfo.InvariantCulture, "PadId={0}\nModelType=1\nSoftwareName=Virtual pad\n" +
        "SoftwareVersion=1.0.0.0\nTimestamp={1:yyyy-MM-ddTHH:mm:ss.fffZ}\nSampleRate={2}\nMaxPressure=1023\n" +
        "SensorWidth={3}\nSensorHeight={4}\nSensorXResolution=100\nSensorYResolution=100\nDisplayWidth=320\n" +
        "DisplayHeight=160\nDisplayResolution=96\nPoints={5}\n",
        Serial, _confirmed, SampleRate, SensorWidth, SensorHeight, _samples.Count);
      for (int i = 0; i < _samples.Count; i++)
      {
        text.AppendFormat("{0} {1} {2} {3}\n", _samples[i][0], _samples[i][1], _samples[i][2], i * 1000 / SampleRate);
      }
      return Encoding.UTF8.GetBytes(text.ToString());
    }

    public X509Certificate2 RSASaveSigningCertAsStream()
    {
      return SigningCert;
    }

    public void RSASetEncryptionCert(string path)
    {
      _encryptionCert = new X509Certificate2(path);
    }

    public string RSAGetEncryptionCertId()
    {
      return _encryptionCert.SerialNumber;
    }

    public void RSASetHash(byte[] data, HashAlgo algorithm, HashFlag flags)
    {
      using (SHA256 sha256 = SHA256.Create())
      {
        _hash1 = _hash2 = sha256.ComputeHash(data);
      }
    }

    public byte[] RSASign(RSAScheme scheme, HashValue hashValue, SignFlag flags)
    {
      byte[] hash = hashValue == HashValue.Hash1 ? _hash1 : _hash2;
      ISigner signer = scheme == RSAScheme.PSS
        ? (ISigner)PssSigner.CreateRawSigner(new RsaEngine(), new Sha256Digest())
        : new RsaDigestSigner(new NullDigest(), NistObjectIdentifiers.IdSha256);
      signer.Init(true, KeyPair.Private);
      signer.BlockUpdate(hash, 0, hash.Length);
      return signer.GenerateSignature();
    }

    // The sign data as CMS EnvelopedData for the encryption certificate.
    public byte[] RSAGetSignData()
    {
      EnvelopedCms envelope = new EnvelopedCms(new ContentInfo(SignatureGetSignData()));
      envelope.Encrypt(new CmsRecipient(_encryptionCert));
      return envelope.Encode();
    }

    public void Dispose()
    {
      _samples.Clear();
    }

    private static AsymmetricCipherKeyPair CreateKeyPair()
    {
      RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
      generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
      return generator.GenerateKeyPair();
    }

    private static X509Certificate2 CreateCertificate()
    {
      X509Name name = new X509Name("CN=Virtual signature pad " + Serial);
      X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
      generator.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
      generator.SetIssuerDN(name);
      generator.SetSubjectDN(name);
      generator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
      generator.SetNotAfter(DateTime.UtcNow.AddYears(10));
      generator.SetPublicKey(KeyPair.Public);
      return new X509Certificate2(generator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", KeyPair.Private)).GetEncoded());
    }
  }
}
