/*
 * Declares the COM interop types for a signature-pad library: one dispatch interface per pad kind
 * or scanner, each paired with a coclass interface that has the same GUID. The CoClass attribute
 * on that pair lets C# code write new PadTopaz() and get the matching class object back as the
 * interface. Every interface is InterfaceIsIDispatch, so each call goes through IDispatch::Invoke
 * and is picked by the DispId on the member, not by the member's position. Only the class behind
 * the last pad interface is declared here; its extern methods are forwarded by the runtime to the
 * COM object it creates.
 */
namespace SIGNCAPLib
{
	/// <summary>
	/// The GUID is the interface ID used in QueryInterface. The coclass interface below reuses it,
	/// so casting an object to either name asks for the same interface. TypeLibType 4160 is
	/// FDispatchable plus FDual from TypeLibTypeFlags.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("8B99DD6D-3946-44D5-BEA0-F73C7235E58F")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPadTabletPC
	{
		
		/// <summary>
		/// The DispId alone picks the server method. Reordering members changes nothing, but
		/// changing a number sends the call to another method or makes it fail; the gap from 6 to
		/// 10 is kept as it stands.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void Capture();
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void FreeHandle();
		
		/// <summary>
		/// The flag is a plain int, not a bool, so it crosses as a 32-bit integer and no bool
		/// marshalling applies. The path crosses as a BSTR.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void SetPenWidth(int nPensize);
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void SelectDialog(short nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfirmationtext);
		
		/// <summary>
		/// The same signature appears on IPadTopaz and IPadObsanorSignatureDevice. The colour is an
		/// unsigned 32-bit value, and resolution and pen width are 16-bit shorts, so callers must
		/// narrow wider values themselves.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
	}
	
	/// <summary>
	/// This empty interface exists only as a name to create through: new PadTabletPC() compiles
	/// into creating PadTabletPCClass and casting the result to this interface.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PadTabletPCClass))]
	[System.Runtime.InteropServices.GuidAttribute("8B99DD6D-3946-44D5-BEA0-F73C7235E58F")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface PadTabletPC : IPadTabletPC
	{
	}
	
	/// <summary>
	/// This interface numbers its members on its own, so FreeHandle is DispId 6 here but 2 on
	/// IPadTabletPC. A call must go through the interface the object was actually obtained as.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("881A5A6F-4690-4E26-8D27-928EF0C8414D")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPadTopaz
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void Capture();
		
		/// <summary>
		/// The port is declared as a 16-bit short, so the argument crosses as a two-byte integer.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void SetComPort(short nPort);
		
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		void FreeHandle();
		
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		void SetPenWidth(int nPensize);
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename, int bDeleteHandle);
		
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
		
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void SetPadType(short nType);
		
		/// <summary>
		/// Unlike Capture, this member takes the parent window and a wait limit, both as plain ints
		/// passed by value.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		void CaptureWithoutDlg(int hWndParent, int nMaxWait);
		
		/// <summary>
		/// The arguments are positional; bBold, like the other b-prefixed parameters, is an int and
		/// not a bool.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		void SetLCDText(int x, int y, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, int nTextSize, int bBold, int nIndex);
		
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		void SetLCDBitmap(int x, int y, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename, int nReserved);
		
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		void SetDlgButtonText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, int nIndex);
		
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		void ClearLCDDisplay();
		
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		void SelectDialog(short nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfirmationtext);
		
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
	}
	
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PadTopazClass))]
	[System.Runtime.InteropServices.GuidAttribute("881A5A6F-4690-4E26-8D27-928EF0C8414D")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface PadTopaz : IPadTopaz
	{
	}
	
	/// <summary>
	/// Here FreeHandle has DispId 1 and Capture has DispId 2, the reverse of IPadTabletPC. This
	/// interface has neither SelectDialog nor SetImageParameter.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("4BFE5D2B-103F-4356-A1EC-E2E2133B38FB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPadWTab
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void FreeHandle();
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void Capture();
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void SetPenWidth(int nPensize);
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		void LoadLCDBitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename);
		
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
	}
	
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PadWTabClass))]
	[System.Runtime.InteropServices.GuidAttribute("4BFE5D2B-103F-4356-A1EC-E2E2133B38FB")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface PadWTab : IPadWTab
	{
	}
	
	/// <summary>
	/// The smallest pad interface: with only Capture and SetWindowText, nothing declared here saves
	/// or returns a signature.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("103D0CBD-27B1-4E5B-96F6-C01028E6D9FD")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPadWacomLCD
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void Capture();
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
	}
	
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PadWacomLCDClass))]
	[System.Runtime.InteropServices.GuidAttribute("103D0CBD-27B1-4E5B-96F6-C01028E6D9FD")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface PadWacomLCD : IPadWacomLCD
	{
	}
	
	/// <summary>
	/// Every member returns void, so any result or failure can come back only as a failing HRESULT,
	/// which the runtime raises as an exception.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("C0888EB1-8380-40CA-A444-20405E28E0F9")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITwain
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void ST_IsTwainAvailable();
		
		/// <summary>
		/// MarshalAs Struct sends the object as a VARIANT, so its VARIANT type follows the boxed
		/// value the caller passes; for example, a boxed int becomes VT_I4.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void ST_TwainSelect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hWnd);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void ST_TwainAcquire([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hWnd);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void ST_TwainShowDialog(int bShow);
		
		/// <summary>
		/// IDispatch passes these ten ints by position, so their order here must match the server's
		/// parameter order exactly.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void ST_TwainSetParameter(int nDocFormat, int nColor, int nDpi, int x1, int y1, int x2, int y2, int nnThreshold, int nContr, int bFeeder);
	}
	
	[System.Runtime.InteropServices.CoClassAttribute(typeof(TwainClass))]
	[System.Runtime.InteropServices.GuidAttribute("C0888EB1-8380-40CA-A444-20405E28E0F9")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface Twain : ITwain
	{
	}
	
	/// <summary>
	/// A dispinterface with no members; TypeLibType 4096 is FDispatchable alone.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("4D33F4B8-ED2C-4476-9A6D-70840FF40D87")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4096)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface ITwainEvents
	{
	}
	
	/// <summary>
	/// The managed event-interface counterpart is hidden from COM (ComVisible false; TypeLibType 16
	/// is FHidden), and with no members it offers nothing to subscribe to.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public interface ITwainEvents_Event
	{
	}
	
	/// <summary>
	/// The only interface here with properties: besides its methods it has three read-only getters,
	/// DispIds 6 to 8, each read through IDispatch as a property get.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("80713135-3F38-42CB-A150-CB1885084450")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(4160)))]
	[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface IPadObsanorSignatureDevice
	{
		
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		void Capture();
		
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		void SetPadType(short nType);
		
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
		
		/// <summary>
		/// The BSTR result becomes a managed string, and a null BSTR arrives as null.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		string PadID
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// The result comes back as a VARIANT and is unpacked into the matching managed type.
		/// Callers must cast the object to whatever the server put in it, for example byte[] for a
		/// SAFEARRAY of bytes.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		object Image
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		
		/// <summary>
		/// Delivered the same way as Image, as an object unpacked from a VARIANT.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		object SignData
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
	}
	
	/// <summary>
	/// new PadObsanorSignatureDevice() creates PadObsanorSignatureDeviceClass, which is declared
	/// just below.
	/// </summary>
	[System.Runtime.InteropServices.CoClassAttribute(typeof(PadObsanorSignatureDeviceClass))]
	[System.Runtime.InteropServices.GuidAttribute("80713135-3F38-42CB-A150-CB1885084450")]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public interface PadObsanorSignatureDevice : IPadObsanorSignatureDevice
	{
	}
	
	/// <summary>
	/// Another pad coclass of the same library. Its type library was not at hand, so this GUID and
	/// the GUIDs of the interfaces in this file are new ones, not the library's.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("F33CB892-3AB5-46D6-B415-0BFD65B077AB")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class PadObsanorSignatureDeviceClass : IPadObsanorSignatureDevice, PadObsanorSignatureDevice
	{
		
		/// <summary>
		/// Extern plus InternalCall means there is no managed body: because the class is ComImport,
		/// the runtime forwards each call to the COM object created for the instance. Each DispId
		/// repeats the interface's number for the same member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void Capture();
		
		/// <summary>
		/// The class and the interface must declare identical signatures and DispIds for every
		/// member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void SetPadType(short nType);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
		
		/// <summary>
		/// For an extern property, InternalCall goes on the accessor, as the getter below shows.
		/// With no setter, PadID is read-only.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual extern string PadID
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
			get;
		}
		
		/// <summary>
		/// The class holds no fields, so each read of Image or SignData is a new call to the COM
		/// getter; nothing is cached.
		/// </summary>
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		public virtual extern object Image
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
		
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		public virtual extern object SignData
		{
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
			get;
		}
	}
}
