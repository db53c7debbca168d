/*
 * Builds a settings object in memory, writes it to the XML file named by the only argument, then
 * loads a new object from that file and prints selected values, so the console shows what came
 * back from disk rather than what was set.
 */
using System;
using System.Linq;

namespace Autodesk.ProcessPower.PnP3dIsoDbx.Example
{
	// Saves a few iso settings to the XML file named on the command line, then reads them back.
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Exactly one argument is required; any other count prints the usage line and exits
			// with 1 before anything is written.
			if (args.Length != 1)
			{
				Console.Error.WriteLine("usage: dotnet run --project example -- <settings.xml>");
				return 1;
			}

			PnPClientIsoSettings settings = new PnPClientIsoSettings { IsoStyleName = "Check_A3" };
			settings.AddPath("PCFs", "C:\\Iso\\PCFs");
			settings.AddPath("Styles", "C:\\Iso\\Styles");
			settings.SetLDT(true, "Lines", "2", "B");
			settings.IsoCutbackElbows = new PnPIsoCutbackElbowsParameters(true, DescriptionFormat.Suffix, "Cutback");
			ConnectionText text = new ConnectionText { ShowCoordsName = "Flange", Format = "{0}" };
			text.PropertyFields.Add("Size");
			settings.ConnectionsTexts.Add(text);
			settings.ToXmlFile(args[0]);

			PnPClientIsoSettings loaded = PnPClientIsoSettings.FromXmlFile(args[0]);
			Console.WriteLine($"Style: {loaded.IsoStyleName}");
			foreach (PnPIsoPath path in loaded.IsoPaths)
				Console.WriteLine($"Path {path.PathName}: {path.PathValue}");
			Console.WriteLine($"LDT worksheet: {loaded.IsoLDTable.WorksheetName}, header row {loaded.IsoLDTable.HeaderRow}, line column {loaded.IsoLDTable.LineColumn}");
			Console.WriteLine($"Cutback elbows: {loaded.IsoCutbackElbows.Format} \"{loaded.IsoCutbackElbows.Description}\"");
			// Fixed-length pipe settings are never assigned above, so this line prints whatever
			// value the loaded object holds on its own.
			Console.WriteLine($"Fixed-length pipes: \"{loaded.IsoFixedLengthPipes.CustomPipeDescription}\"");
			Console.WriteLine($"Connection text: {loaded.ConnectionsTexts[0].ShowCoordsName} {loaded.ConnectionsTexts[0].Format} [{string.Join(", ", loaded.ConnectionsTexts[0].PropertyFields.Cast<string>())}]");
			return 0;
		}
	}
}
