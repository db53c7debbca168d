/*
 * xUnit tests that round-trip a fully populated settings object through a temporary file and a
 * memory stream, and check that malformed input fails with InvalidOperationException. They also
 * cover path replacement, deep cloning and change tracking. Sample and AssertSampleValues work as
 * a pair: every value set in one is checked in the other, so a field added to one should be added
 * to both.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace Autodesk.ProcessPower.PnP3dIsoDbx.Tests
{
	public class PnPClientIsoSettingsTests
	{
		/// <summary>
		/// A fresh GUID name on each call keeps tests from sharing a file.
		/// </summary>
		private static string TempFile() => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");

		private static PnPClientIsoSettings Sample()
		{
			var settings = new PnPClientIsoSettings { IsoStyleName = "Check_A3", ProdOutputDirectory = "\\Prod\\", DateFormat = PnPClientIsoSettings.DateStyle.eEuropeanFormat, CutList = true };
			settings.AddPath("PCFs", "C:\\Iso\\PCFs");
			settings.AddPath("Styles", "C:\\Iso\\Styles");
			settings.SetLDT(true, "Lines", "2", "B");
			settings.IsoLDS = new PnPIsoLDSParameters(true);
			settings.IsoCutbackElbows = new PnPIsoCutbackElbowsParameters(true, DescriptionFormat.Prefix, "CB");
			settings.IsoBOMColumns = new PnPIsoBOMColumns(true);
			settings.IsoBOMDescriptions = new PnPIsoBOMDescriptions { DescriptionType = BOMLongDescriptionType.Size };
			var text = new ConnectionText { ShowCoordsName = "Flange", Format = "{0}-{1}" };
			text.PropertyFields.Add("Size");
			text.PropertyFields.Add("Spec");
			settings.ConnectionsTexts.Add(text);
			return settings;
		}

		private static void AssertSampleValues(PnPClientIsoSettings loaded)
		{
			Assert.Equal("Check_A3", loaded.IsoStyleName);
			Assert.Equal("\\Prod\\", loaded.ProdOutputDirectory);
			Assert.Equal(PnPClientIsoSettings.DateStyle.eEuropeanFormat, loaded.DateFormat);
			Assert.True(loaded.CutList);
			Assert.Equal(new[] { "PCFs", "Styles" }, loaded.IsoPaths.Select(p => p.PathName));
			Assert.Equal("C:\\Iso\\Styles", loaded.GetPath("Styles"));
			Assert.Equal(("Lines", "2", "B"), (loaded.IsoLDTable.WorksheetName, loaded.IsoLDTable.HeaderRow, loaded.IsoLDTable.LineColumn));
			Assert.True(loaded.IsoLDTable.UseLDT);
			Assert.True(loaded.IsoLDS.UseLDS);
			Assert.Equal((true, DescriptionFormat.Prefix, "CB"), (loaded.IsoCutbackElbows.SeparateLine, loaded.IsoCutbackElbows.Format, loaded.IsoCutbackElbows.Description));
			// Sample never sets this value, so the expected text is the one the settings object
			// carries without being assigned.
			Assert.Equal("Custom pipe", loaded.IsoFixedLengthPipes.CustomPipeDescription);
			Assert.True(loaded.IsoBOMColumns.UseSingleSCHColumn);
			Assert.Equal(BOMLongDescriptionType.Size, loaded.IsoBOMDescriptions.DescriptionType);
			ConnectionText text = Assert.Single(loaded.ConnectionsTexts);
			Assert.Equal(("Flange", "{0}-{1}"), (text.ShowCoordsName, text.Format));
			Assert.Equal(new[] { "Size", "Spec" }, text.PropertyFields.Cast<string>());
		}

		[Fact]
		public void SavedFileLoadsBackWithSameValues()
		{
			PnPClientIsoSettings settings = Sample();
			settings.XmlFileName = TempFile();
			try
			{
				settings.ToXmlFile();
				// Saving is expected to clear the modified flag, and a freshly loaded object must
				// also start unmodified.
				Assert.False(settings.IsModified);

				PnPClientIsoSettings loaded = PnPClientIsoSettings.FromXmlFile(settings.XmlFileName);

				AssertSampleValues(loaded);
				Assert.False(loaded.IsModified);
			}
			finally
			{
				File.Delete(settings.XmlFileName);
			}
		}

		[Fact]
		public void SavedStreamLoadsBackWithSameValues()
		{
			var stream = new MemoryStream();
			Sample().ToXmlStream(stream);

			// ToArray copies the written bytes into a new stream positioned at zero, so reading
			// starts at the beginning no matter where writing left the first stream.
			AssertSampleValues(PnPClientIsoSettings.FromXmlStream(new MemoryStream(stream.ToArray())));
		}

		[Fact]
		public void BrokenXmlThrowsFromFileAndStream()
		{
			string file = TempFile();
			// The document stops inside an open element, so the serializer cannot finish and the
			// load is expected to throw.
			File.WriteAllText(file, "<PnPClientIsoSettings><IsoStyleName>");
			try
			{
				Assert.Throws<InvalidOperationException>(() => PnPClientIsoSettings.FromXmlFile(file));
			}
			finally
			{
				File.Delete(file);
			}
			Assert.Throws<InvalidOperationException>(() => PnPClientIsoSettings.FromXmlStream(new MemoryStream(Encoding.UTF8.GetBytes("not xml"))));
		}

		[Fact]
		public void NamedPathsAreReplacedByNameAndFoundAfterLoading()
		{
			var settings = new PnPClientIsoSettings();
			settings.AddPath("PCFs", "C:\\Old");
			// A second AddPath with the same name replaces the value instead of adding an entry,
			// and GetPath returns an empty string for a name that was never added.
			settings.AddPath("PCFs", "C:\\New");

			Assert.Equal("C:\\New", Assert.Single(settings.IsoPaths).PathValue);
			Assert.Equal(string.Empty, settings.GetPath("Unknown"));

			var stream = new MemoryStream();
			settings.ToXmlStream(stream);
			PnPClientIsoSettings loaded = PnPClientIsoSettings.FromXmlStream(new MemoryStream(stream.ToArray()));
			Assert.Equal("C:\\New", loaded.FindPath("PCFs").PathValue);
		}

		[Fact]
		public void CloneCopiesValuesAndOwnsItsSubParameters()
		{
			PnPClientIsoSettings source = Sample();

			PnPClientIsoSettings copy = source.Clone();
			AssertSampleValues(copy);

			// Each edit targets a sub-object or collection, and the source must stay unchanged,
			// which holds only if Clone copies these parts instead of sharing them.
			copy.IsoLDTable.WorksheetName = "Other";
			copy.IsoCutbackElbows.Description = "Other";
			copy.AddPath("Styles", "C:\\Other");
			copy.ConnectionsTexts[0].Format = "Other";
			copy.ConnectionsTexts[0].PropertyFields.Clear();
			AssertSampleValues(source);

			// CopyFrom must overwrite every edited value with the source's.
			copy.CopyFrom(source);
			AssertSampleValues(copy);
		}

		[Fact]
		public void ModifiedFollowsRealChangesOnly()
		{
			PnPClientIsoSettings settings = Sample();
			settings.ClearModified();

			// Assigning values equal to the current ones must not mark the object modified, while
			// a real change on a nested parameter object marks the parent.
			settings.ProdOutputDirectory = "\\Prod\\";
			settings.IsoBOMColumns.UseSingleSCHColumn = true;
			Assert.False(settings.IsModified);

			settings.IsoBOMColumns.UseSingleSCHColumn = false;
			Assert.True(settings.IsModified);
		}
	}
}
