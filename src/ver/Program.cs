/*
 * Writes version.ini with a [GENERAL] section and the product version into the directory given as
 * the first argument; without an argument it does nothing, and exceptions are ignored.
 */
using System;
using System.IO;
using Quasaren.Common.Static;

namespace ver
{
	class Program
	{
		private static String FILE_VER = "version.ini";
    
		static void Main(string[] args)
		{
			FileStream fs = null;
			StreamWriter sw = null;
      
			try
			{
				if(args.Length == 0)
					return;

				FileInfo fi = new FileInfo(args[0] + "\\" + FILE_VER);
				if(fi.Exists)
					fi.Delete();

				fs = fi.Create();
      
				sw = new StreamWriter(fs);
      
				sw.WriteLine("[GENERAL]");
				String strVer = Quasaren.Common.Static.Version.GetVersion();
				sw.WriteLine("PRODUCTVER=" + strVer);
      
			}
			catch(Exception)
			{}
			finally
			{
				// The writer is closed first so its buffered text is flushed to the stream before
				// that stream closes.
				if(sw != null) sw.Close();
				if(fs != null) fs.Close();
			}
		}
	}
}
