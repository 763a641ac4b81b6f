/*
 * Stores a single line in config.txt: WriteConfig replaces the whole file, and ReadConfig scans
 * for a line starting "Leg 0, Coxa: " and strips that 13-character prefix.
 */
using System;
using System.IO;

namespace Hexapod
{
	class ConfigFile
	{
		public static void WriteConfig(string text)
		{
			TextWriter write = new StreamWriter("config.txt");
            write.WriteLine(text);
            write.Close();
		}
		public static void ReadConfig()
		{
			TextReader read = new StreamReader("config.txt");
			string text = read.ReadLine();
			while(text != null && !text.StartsWith("Leg 0, Coxa: "))
			{
                text = read.ReadLine();
			}
			if(text != null) text=text.Remove(0,13);
			read.Close();
		}
	}
}
