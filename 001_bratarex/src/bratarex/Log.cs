using System;
using System.IO;

namespace bratarex
{
	/// <summary>
	/// Writes errors to error.log in the program's work folder and to the console.
	/// </summary>
	internal static class Log
	{
		internal static void LogError(string text, Exception ex)
		{
			string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + ": " + ex;
			Console.WriteLine(line);
			try
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "astdownloader");
				Directory.CreateDirectory(folder);
				File.AppendAllText(Path.Combine(folder, "error.log"), line + Environment.NewLine);
			}
			catch (IOException)
			{
			}
		}
	}
}
