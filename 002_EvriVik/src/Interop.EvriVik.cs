namespace EvriVik
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _DSTImgCtl Interface
    /// </summary>
    [ComImport()]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(0x1010)))]
    [Guid("88946471-7651-4B24-A003-009F749B76B2")]
    public interface _DSTImgCtl
    {
        
        /// <summary>
        /// LoadDocument Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        int LoadDocument([MarshalAs(UnmanagedType.BStr)] string strFilename);
        
        /// <summary>
        /// ShowToolbar Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void ShowToolbar(int bShow);
        
        /// <summary>
        /// ClearDisplay Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void ClearDisplay();
        
        /// <summary>
        /// SetScaleAlgorithm Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void SetScaleAlgorithm(short nAlgo);
        
        /// <summary>
        /// ClearSelection Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        void ClearSelection();
        
        /// <summary>
        /// SetSelection Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        int SetSelection(int nPage, int x1, int y1, int x2, int y2, int nOptions);
        
        /// <summary>
        /// AllowMouseSelection Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        void AllowMouseSelection(int bAllow);
        
        /// <summary>
        /// FitTo Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        void FitTo(short nFormat);
        
        /// <summary>
        /// GetFilename Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetFilename();
        
        /// <summary>
        /// PrintWithDialog Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        void PrintWithDialog();
        
        /// <summary>
        /// PrintDirect Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        int PrintDirect(short nStartPage, short nEndPage, [MarshalAs(UnmanagedType.BStr)] string strPrintername);
        
        /// <summary>
        /// SetLicenseKey Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        int SetLicenseKey([MarshalAs(UnmanagedType.BStr)] string bstrLicenseKey);
        
        /// <summary>
        /// PrintPDFWithAcrobat Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        int PrintPDFWithAcrobat(int bEnable);
        
        /// <summary>
        /// AllowMultiSelection Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        void AllowMultiSelection(int bAllow);
        
        /// <summary>
        /// SetRenderInternal Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        bool SetRenderInternal(int bEnable);
        
        /// <summary>
        /// EnablePDFFormularMode Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        int EnablePDFFormularMode(int bEnable);
        
        /// <summary>
        /// CanZoomIn Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        bool CanZoomIn();
        
        /// <summary>
        /// CanZoomOut Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        bool CanZoomOut();
        
        /// <summary>
        /// ZoomIn Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        bool ZoomIn();
        
        /// <summary>
        /// ZoomOut Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        bool ZoomOut();
        
        /// <summary>
        /// LoadDocument2 Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        int LoadDocument2([MarshalAs(UnmanagedType.Struct)] object varBinaryArray);
        
        /// <summary>
        /// SaveDocument Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveDocument();
        
        /// <summary>
        /// GetEmptyMandatoryField Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        int GetEmptyMandatoryField(int lReserved);
        
        /// <summary>
        /// SetPrinterCopyCount Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        int SetPrinterCopyCount(short nCopyCount);
        
        /// <summary>
        /// IsModified Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        int IsModified();
        
        /// <summary>
        /// SetHighlightFields Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        int SetHighlightFields(short nMode);
        
        /// <summary>
        /// GetSelectionScreenPos Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        int GetSelectionScreenPos(ref int plXPos1, ref int plYPos1, ref int plXPos2, ref int plYPos2);
        
        /// <summary>
        /// SetPrinterPaperBin Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        int SetPrinterPaperBin(int nPaperBinID);
        
        /// <summary>
        /// SaveCurrentPDFPageAsImage Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveCurrentPDFPageAsImage(short reserved1, short Reserved2);
        
        /// <summary>
        /// SelectFormfield Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        int SelectFormfield(int nIndex, int nReserved);
        
        /// <summary>
        /// SetPrintOptions Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        int SetPrintOptions(int lPageScaling, int lAutoRotateCenter);
        
        /// <summary>
        /// MapFieldIndex2PDFIndex Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        int MapFieldIndex2PDFIndex(int nIndex);
        
        /// <summary>
        /// SetPrinterName Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        int SetPrinterName([MarshalAs(UnmanagedType.BStr)] string strPrintername);
        
        /// <summary>
        /// GetEmptyOptionalField Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        int GetEmptyOptionalField(int lReserved);
    }
    
    /// <summary>
    /// _DSTImgCtlEvents Interface
    /// </summary>
    [ComImport()]
    [Guid("88946472-7651-4B24-A003-009F749B76B2")]
    [TypeLibType(((short)(0x1000)))]
    [InterfaceType(((short)(2)))]
    public interface _DSTImgCtlEvents
    {
        
        /// <summary>
        /// MarkEnd Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void MarkEnd(int xPos1, int yPos1, int xPos2, int yPos2);
        
        /// <summary>
        /// UpdatePage Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void UpdatePage(short nPage);
        
        /// <summary>
        /// MarkChange Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void MarkChange(short nPos, int xPos1, int yPos1, int xPos2, int yPos2);
        
        /// <summary>
        /// FormFieldClicked Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void FormFieldClicked(int nType, int nIndex, int nSubIndex);
        
        /// <summary>
        /// FormFieldTouched Method
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void FormFieldTouched(int nType, int nIndex, int nSubIndex);
    }
    
    /// <summary>
    /// _DSTImgCtlEvents MarkEnd Event Handler
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSTImgCtlEvents_MarkEndEventHandler(int xPos1, int yPos1, int xPos2, int yPos2);
    
    /// <summary>
    /// _DSTImgCtlEvents UpdatePage Event Handler
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSTImgCtlEvents_UpdatePageEventHandler(short nPage);
    
    /// <summary>
    /// _DSTImgCtlEvents MarkChange Event Handler
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSTImgCtlEvents_MarkChangeEventHandler(short nPos, int xPos1, int yPos1, int xPos2, int yPos2);
    
    /// <summary>
    /// _DSTImgCtlEvents FormFieldClicked Event Handler
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSTImgCtlEvents_FormFieldClickedEventHandler(int nType, int nIndex, int nSubIndex);
    
    /// <summary>
    /// _DSTImgCtlEvents FormFieldTouched Event Handler
    /// </summary>
    [ComVisible(false)]
    public delegate void _DSTImgCtlEvents_FormFieldTouchedEventHandler(int nType, int nIndex, int nSubIndex);
}
