namespace ICSharpCode.SharpZipLib.Zip
{
	/// <summary>
	/// Identifies the originating host system which may affect the validity of the <see cref="ZipEntry"/>
	/// </summary>
	/// <remarks>The upper byte of the version made by is the host system ID</remarks>
	public enum HostSystemID
	{
		/// <summary>
		/// System id for Microsoft DOS 
		/// </summary>
		Msdos = 0,

		/// <summary>
		/// System id for Amiga, ignore low bits are not always set.
		/// </summary>
		Amiga = 1,

		/// <summary>
		/// System id for Open VMS.
		/// </summary>
		OpenVms = 2,

		/// <summary>
		/// System id for Unix.
		/// </summary>
		Unix = 3,

		/// <summary>
		/// System id for VMCms
		/// </summary>
		VMCms = 4,

		/// <summary>
		/// System id for Atari ST.
		/// </summary>
		AtariST = 5,

		/// <summary>
		/// System id for OS2
		/// </summary>
		OS2 = 6,

		///  <summary>
		/// System id for Apple Macintosh.
		///  </summary>
		Macintosh = 7,

		/// <summary>
		/// System id for Z-System.
		/// </summary>
		ZSystem = 8,

		/// <summary>
		/// System id for Cpm
		/// </summary>
		Cpm = 9,

		/// <summary>
		/// System id for Windows NT.
		/// </summary>
		WindowsNT = 10,

		/// <summary>
		/// System id for MVS
		/// </summary>
		MVS = 11,

		/// <summary>
		/// System id for Vse
		/// </summary>
		Vse = 12,

		/// <summary>
		/// System id for Acorn RISC.
		/// </summary>
		AcornRisc = 13,

		///  <summary>
		/// System id indicating VFAT.
		///  </summary>
		Vfat = 14,

		/// <summary>
		/// System id for Alternate MVS.
		/// </summary>
		AlternateMvs = 15,

		/// <summary>
		/// System id for BeOS.
		/// </summary>
		BeOS = 16,

		/// <summary>
		/// System id for Tandem.
		/// </summary>
		Tandem = 17,

		/// <summary>
		/// System id for OS400.
		/// </summary>
		OS400 = 18,
		
		/// <summary>
		/// System id for OSX
		/// </summary>
		OSX = 19,

        /// <summary>
        /// System is for WinZip AES
        /// </summary>
        WinZipAES = 99

	}
}
