/*
 * Process exit codes from Main: zero on success, a distinct negative value for each failure kind.
 */
using System;
namespace DRADEVIO.Convert
{
	internal enum EnumResult : int
	{
		ok = 0,
		invalidArgument = -1,
		faildBackup = -2,
		faildConvert = -3
	}
}
