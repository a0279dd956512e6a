using System;
using System.Runtime.InteropServices;

namespace MIROZO.OpenNURBS
{
  // Description:
  //   A very simple interface for classes that need to provide function
  //   value and derivative information.

  [System.Obsolete]
  public interface IOnEvaluator
  {
	/// <summary>
	/// Counts of parameters and of returned values.
	/// </summary>
	int m_parameter_count { get; }

	int m_value_count { get; }

	IArrayOnInterval m_domain { get; }

	/// <summary>
	/// Per-parameter periodic flags, read through Periodic(index).
	/// </summary>
	IArraybool m_bPeriodicParameter { get; }

	[return: MarshalAs(UnmanagedType.U1)]
	bool FiniteDomain();

	[return: MarshalAs(UnmanagedType.U1)]
	bool Periodic(int parameter_index);

	/// <summary>
	/// Returns the interval for one parameter index.
	/// </summary>
	OnInterval Domain(int parameter_index);
  }
}
