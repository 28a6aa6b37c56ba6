namespace Quasaren.VssCommon.Enums
{
	/// <summary>
	/// The numbers are codes, not pixel sizes; the comments give the resolution of each code.
	/// </summary>
	public enum ImageSizeQuasarenAC 
	{
		SourceSize = 0, //= 0

		HDFull = 1,		// = 1920x1080
		HD = 2,			// = 1280x720
		D1 = 3,			// = 720x576
		VGA	 = 4,		// = 640x480
		CIF  = 5,	    // = 352x288
		QCIF = 6,		// = 176x144
		SQCIF = 7,		// = 128x96
	}
}
