namespace IMAPI2.Interop
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    /// <summary>
    /// COM binds these sink interfaces by Guid and DispId, not by their .NET names. Those values
    /// must match the IMAPI2 type library exactly.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    [Guid("2735413C-7F64-5B0F-8F00-5D77AFBE261E")]
    public interface DDiscFormat2DataEvents
    {
        /// <summary>
        /// Renaming the method is harmless, but changing the DispId stops the callback from being
        /// delivered.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(512)]
        void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object progress);
    }

    /// <summary>
    /// Progress is elapsedSeconds / estimatedTotalSeconds, so 30 of 120 is 25%. Check the total
    /// before dividing.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    [Guid("2735413A-7F64-5B0F-8F00-5D77AFBE261E")]
    public interface DDiscFormat2EraseEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(512)]
        void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In] int elapsedSeconds, [In] int estimatedTotalSeconds);
    }

    /// <summary>
    /// Progress is copiedSectors / totalSectors, so 500 of 2000 is 25%. currentFile names the file
    /// being added.
    /// </summary>
    [ComImport]
    [Guid("2C941FDF-975B-59BE-A960-9A2A262853A5")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable)]
    public interface DFileSystemImageEvents
    {
        /// <summary>
        /// This event uses a different DispId from the disc-format events, so the two are not
        /// interchangeable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(256)]
        void Update([In, MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, [In] int copiedSectors, [In] int totalSectors);
    }

    /// <summary>
    /// ComEventInterface pairs this .NET event interface with its source interface and with the
    /// provider class that connects handlers to the COM object.
    /// </summary>
    [ComEventInterface(typeof(DFileSystemImageEvents), typeof(DFileSystemImage_EventProvider))]
    [ComVisible(false)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DFileSystemImage_Event
    {
        event DFileSystemImage_EventHandler Update;
    }

    /// <summary>
    /// Parameter order and types must match DFileSystemImageEvents.Update, or the marshalled values
    /// arrive in the wrong slots.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DFileSystemImage_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, int copiedSectors, int totalSectors);

    [TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    [ComEventInterface(typeof(DDiscFormat2DataEvents), typeof(DiscFormat2Data_EventsProvider))]
    public interface DiscFormat2Data_Events
    {
        /// <summary>
        /// The args object arrives as IDispatch, and the handler must cast it to the IMAPI2
        /// progress interface before reading it.
        /// </summary>
        event DiscFormat2Data_EventsHandler Update;
    }

    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DiscFormat2Data_EventsHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In, MarshalAs(UnmanagedType.IDispatch)] object args);

    [ComVisible(false)]
    [ComEventInterface(typeof(DDiscFormat2EraseEvents), typeof(DiscFormat2Erase_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DiscFormat2Erase_Event
    {
        event DiscFormat2Erase_EventHandler Update;
    }

    /// <summary>
    /// Must match DDiscFormat2EraseEvents.Update parameter for parameter.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void DiscFormat2Erase_EventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object sender, [In] int elapsedSeconds, [In] int estimatedTotalSeconds);

    /// <summary>
    /// Content to effectively emulate the presence of a floppy/hard disk.
    /// </summary>
    public enum EmulationType
    {
        /// <summary>
        /// Emulation not active - no floppy or disk drive
        /// </summary>
        EmulationNone = 0,

        /// <summary>
        /// 3.5 inch, 1.2M floppy emulation
        /// </summary>
        Emulation12MFloppy = 1,

        /// <summary>
        /// 3.5 inch, 1.44M floppy emulation
        /// </summary>
        Emulation144MFloppy = 2,

        /// <summary>
        /// 3.5 inch, 2.88M floppy emulation
        /// </summary>
        Emulation288MFloppy = 3,

        /// <summary>
        /// Hard disk emulation, using first partition
        /// </summary>
        EmulationHardDisk = 4
    }

    /// <summary>
    /// File system types IMAPI2 can handle.
    /// </summary>
    /// <remarks>
    /// Note that FsiFileSystems fsiFileSystemUDF is not currently supported.
    /// In order to use FsiFileSystems fsiFileSystemUDF, use the IFileSystemImage.ChooseImageDefaults method.
    /// </remarks>
    public enum FsiFileSystems
    {
        /// <summary>
        /// Flag for unused element
        /// </summary>
        FsiFileSystemNone = 0,

        /// <summary>
        /// ISO 9660 - used primarilly for text files and other files that have less than 32 characters for file and folder names.
        /// </summary>
        FsiFileSystemISO9660 = 1,

        /// <summary>
        /// Joliet - Microsoft's extension to ISO 9660 to enable better interoperability with the Windows family of operating systems.
        /// </summary>
        FsiFileSystemJoliet = 2,

        /// <summary>
        /// Universal Data Format (UDF).
        /// This enables the DVD-ROM file system (which has a 2-Gigabyte file limit) should be used.
        /// </summary>
        /// <remarks>This enumeration (FsiFileSystemUDF) is 0x4 not 0x8.</remarks>
        FsiFileSystemUDF = 4,

        /// <summary>
        /// Flag for unused element
        /// </summary>
        FsiFileSystemUnknown = 0x40000000
    }

    /// <summary>
    /// Flags indicating item type as appropriate to its presence in a real file system
    /// </summary>
    public enum FsiItemType
    {
        /// <summary>
        /// Looking for a directory, but not found
        /// </summary>
        FsiItemNotFound,

        /// <summary>
        /// Directory item flag
        /// </summary>
        FsiItemDirectory,

        /// <summary>
        /// Normal file item flag
        /// </summary>
        FsiItemFile
    }
}
