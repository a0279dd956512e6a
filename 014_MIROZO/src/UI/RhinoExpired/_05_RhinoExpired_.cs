namespace MIROZO.UI.RhinoExpired
{
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public unsafe class MRhRhinoExpiredMessage
	{
		/// <summary>
		/// Only the serial number is kept, never the native pointer.
		/// </summary>
		protected int m_MessageSerialNumber;

		public MRhRhinoExpiredMessage( int messageSerialNumber )
		{
			m_MessageSerialNumber = messageSerialNumber;
		}

		/// <returns>
		/// License mode that Rhino is operating in.
		/// </returns>
		public MIROZO.UI.RhinoExpired.RuntimeMode RuntimeMode
		{
			get
			{
				// The native message is looked up again on every read instead of being cached, so
				// the value reflects the current state behind the serial number.
				CRhRhinoExpiredMessage* expMessage = UnsafeNativeMethods.RhinoExpiredMessageFromSerialNumber(m_MessageSerialNumber);
				// A serial number with no live native message gives InvalidMode rather than an
				// exception.
				if( expMessage == null )
				  return MIROZO.UI.RhinoExpired.RuntimeMode.InvalidMode;
				// The native integer is cast directly, so the enum values must stay equal to the
				// native ones; an unmatched value yields an unnamed enum value.
				return (MIROZO.UI.RhinoExpired.RuntimeMode)UnsafeNativeMethods.RhinoExpiredMessageRuntimeMode( expMessage );
			}
		}
	};

	/// <summary>
	/// Enumeration that defines run time license modes.
	/// </summary>
	public enum RuntimeMode
	{
		/// <summary>
		/// Commercial library build or runtime license is missing
		/// Commercial build: No app has found the library and initialized it
		/// Commercial runtme: Missing xml file or OpenNURBS can't find it.
		/// </summary>
		InvalidMode          =100,

		/// <summary>
		/// Trial build is not expired and timing information exists.
		/// </summary>
		EvalTimedMode        = 4,

		/// <summary>
		/// Fixed trial build has expired, but save limit has not been reached.
		/// </summary>
		EvalLimitSavesMode   = 3,

		/// <summary>
		/// Commercial alpha/beta build and runtime license is beta
		/// </summary>
		BetaMode             = 2,

		/// <summary>
		/// Commercial NFR build and runtime license is NFR
		/// </summary>
		ViewerMode           = 1,

		/// <summary>
		/// Commercial build and runtime license is commecial
		/// </summary>
		NormalMode           = 0
	};
	
}
