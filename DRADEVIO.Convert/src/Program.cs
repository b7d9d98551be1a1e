/*
 * Runs the conversion on the folder given as the first argument and turns its backup and
 * conversion failures into negative exit codes. Any other exception, such as a missing settings
 * file, propagates out of Main.
 */
using System;

namespace DRADEVIO.Convert
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				return (int)EnumResult.invalidArgument;
			}

			try
			{
				SMConvertor con = new SMConvertor();
				con.Invoke(args[0]);
			}
			catch (BackupFaildException)
			{
				return (int)EnumResult.faildBackup;
			}
			catch (ConvertFaildException)
			{
				return (int)EnumResult.faildConvert;
			}
			return (int)EnumResult.ok;
		}
	}
}
