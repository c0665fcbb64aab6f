/*
 * Declares managed bindings to COM coclasses for signature-capture pads and a TWAIN scanner. The
 * bindings hold no managed state and no managed code. Each class is a ComImport shell: creating
 * one with new activates the COM object registered under its GUID. Every method is an extern
 * InternalCall stub that the runtime forwards to that object, converting arguments as the
 * MarshalAs attributes direct. Any order of calls or lifetime rule lives in the COM server, not
 * here. The TWAIN class also exposes the server's events to managed subscribers.
 */
namespace SIGNCAPLib
{
	
	/// <summary>
	/// ComImport with a Guid makes new activate the COM object registered under this CLSID.
	/// ClassInterfaceType.None stops the runtime from building a class interface, so COM callers
	/// reach members only through the interfaces listed. TypeLibType value 2 is the FCanCreate
	/// flag, marking the coclass as creatable.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("BED9F26B-2E41-448B-A494-9F795C85BCD8")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class PadTabletPCClass : IPadTabletPC, PadTabletPC
	{
		
		/// <summary>
		/// extern with InternalCall means there is no managed body: the runtime routes the call to
		/// the COM object, and a failing HRESULT surfaces as a COMException. DispId 1 is the number
		/// IDispatch callers use to find this member, so it must match the server's type library.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void Capture();
		
		/// <summary>
		/// Takes and returns nothing; whatever it releases belongs to the COM object, not to this
		/// managed shell.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void FreeHandle();
		
		/// <summary>
		/// The string is marshaled as a BSTR for the duration of the call. The second argument is a
		/// plain int rather than bool, so the server receives it unchanged with no bool conversion.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int bDeleteImage);
		
		/// <summary>
		/// Only the path needs special marshaling; the three int arguments go to the server as
		/// 32-bit values in this positional order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		/// <summary>
		/// The width is passed as a 32-bit int with no range check on the managed side.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void SetPenWidth(int nPensize);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual extern void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		/// <summary>
		/// DispIds need not be contiguous; here the numbering jumps from 6 to 10, and each number
		/// must still match what the server defines for this member.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		public virtual extern void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
		
		/// <summary>
		/// nIndex is a short, so it is marshaled as a 16-bit value, and callers passing an int
		/// literal outside that range will not compile without a cast.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		public virtual extern void SelectDialog(short nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfirmationtext);
		
		/// <summary>
		/// The arguments mix widths: shorts go over as 16-bit values and ints as 32-bit values.
		/// penColor is uint, so colors above int.MaxValue pass without overflow.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
	}
	
	/// <summary>
	/// Uses the same binding pattern with its own CLSID. DispIds here differ from the tablet class
	/// for methods with the same name, for example FreeHandle is 6 here but 2 there. A dispatch
	/// number therefore cannot be reused across these classes.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("CF449225-A5C6-4E11-A5DE-9C1A3B146AF1")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class PadTopazClass : IPadTopaz, PadTopaz
	{
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void Capture();
		
		/// <summary>
		/// The port number is marshaled as a 16-bit short.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void SetComPort(short nPort);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(6)]
		public virtual extern void FreeHandle();
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(7)]
		public virtual extern void SetPenWidth(int nPensize);
		
		/// <summary>
		/// Takes the same shape as the tablet class's SaveSignature: a BSTR filename followed by an
		/// int passed through unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		public virtual extern void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename, int bDeleteHandle);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(9)]
		public virtual extern void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		public virtual extern void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		public virtual extern void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void SetPadType(short nType);
		
		/// <summary>
		/// Both arguments, including the window handle, are passed as 32-bit ints.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(14)]
		public virtual extern void CaptureWithoutDlg(int hWndParent, int nMaxWait);
		
		/// <summary>
		/// Six positional arguments with the BSTR third; the ints before and after it must stay in
		/// this order to line up with the server's signature.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(15)]
		public virtual extern void SetLCDText(int x, int y, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, int nTextSize, int bBold, int nIndex);
		
		/// <summary>
		/// The filename is marshaled as a BSTR; the last int is passed to the server as given.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(16)]
		public virtual extern void SetLCDBitmap(int x, int y, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename, int nReserved);
		
		/// <summary>
		/// The text is marshaled as a BSTR ahead of the int index, matching the server's argument
		/// order.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(17)]
		public virtual extern void SetDlgButtonText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText, int nIndex);
		
		/// <summary>
		/// Takes no arguments, so the call depends only on the COM object's own state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(18)]
		public virtual extern void ClearLCDDisplay();
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(19)]
		public virtual extern void SelectDialog(short nIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrConfirmationtext);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(20)]
		public virtual extern void SetImageParameter(short nResolution, int nWidth, int nHeight, short nPenWidth, uint penColor, int nOptions);
	}
	
	/// <summary>
	/// Attribute order differs from the other classes but has no effect. Here FreeHandle holds
	/// DispId 1 and Capture holds DispId 2, the reverse of the tablet class.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("0B1AA5DC-E249-48D2-A452-1CF9AE8BA427")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class PadWTabClass : IPadWTab, PadWTab
	{
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void FreeHandle();
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void Capture();
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void SaveSignature([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int bDeleteImage);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void SetPenWidth(int nPensize);
		
		/// <summary>
		/// The bitmap filename is marshaled as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(8)]
		public virtual extern void LoadLCDBitmap([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFilename);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(10)]
		public virtual extern void SaveSignatureEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrPath, int nImageType, int bTimeStamp, int bDeleteImage);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(11)]
		public virtual extern void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(12)]
		public virtual extern void SetLicenseKey([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrLicense);
	}
	
	/// <summary>
	/// Binds the smallest coclass here, exposing only two members through its interfaces.
	/// </summary>
	[System.Runtime.InteropServices.GuidAttribute("1A6A700B-0E84-4A38-956F-5146AEF9C935")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class PadWacomLCDClass : IPadWacomLCD, PadWacomLCD
	{
		
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void Capture();
		
		/// <summary>
		/// The caption text is marshaled as a BSTR.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void SetWindowText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrText);
	}
	
	/// <summary>
	/// ComSourceInterfaces names the COM event interface the server fires. The list is separated by
	/// null characters and ended by a double null. Implementing ITwainEvents_Event is what lets
	/// managed code subscribe to those events on this class.
	/// </summary>
	[System.Runtime.InteropServices.ComSourceInterfacesAttribute("SIGNCAPLib.ITwainEvents\0\0")]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.GuidAttribute("3F03DD4B-B3D9-4BA3-96B8-B048C9EB8E59")]
	[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(2)))]
	[System.Runtime.InteropServices.ComImportAttribute()]
	public class TwainClass : ITwain, Twain, ITwainEvents_Event
	{
		
		/// <summary>
		/// Returns void, so a caller gets no value from this call itself.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(1)]
		public virtual extern void ST_IsTwainAvailable();
		
		/// <summary>
		/// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so the boxed
		/// value's runtime type decides the VARIANT type the server sees.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(2)]
		public virtual extern void ST_TwainSelect([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hWnd);
		
		/// <summary>
		/// Uses the same VARIANT marshaling for hWnd as ST_TwainSelect.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(3)]
		public virtual extern void ST_TwainAcquire([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object hWnd);
		
		/// <summary>
		/// The argument is a plain int, handed to the server unconverted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(4)]
		public virtual extern void ST_TwainShowDialog(int bShow);
		
		/// <summary>
		/// Ten 32-bit ints are passed positionally. A mix-up among the four coordinates or the
		/// other settings would not be caught by the compiler, since every parameter has the same
		/// type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		[System.Runtime.InteropServices.DispIdAttribute(5)]
		public virtual extern void ST_TwainSetParameter(int nDocFormat, int nColor, int nDpi, int x1, int y1, int x2, int y2, int nnThreshold, int nContr, int bFeeder);
	}
}
