/*
 * Checks that LcdbData loads its document from a file named in the command-line arguments and
 * saves it in two ways that LoadFromBinaryFile reads back. Every test works through the static
 * LcdbData.Instance, so each one either clears it or reloads the sample first. The last test also
 * shows that a loader that throws on broken input still closes its file.
 */
using System;
using System.IO;
using LcGraph;
using Xunit;

namespace LcGraph.Tests
{
	// LcdbData.Instance and the settings file are shared, so these tests run one after another in one class.
	public class LcdbDataTests
	{
		/// <summary>
		/// The sample is looked up beside the test assembly, not in the working directory.
		/// </summary>
		static readonly string SamplePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml");

		[Fact]
		public void LoadFromXmlFile_ReadsShiftJisDocumentNamedOnCommandLine()
		{
			// Clearing Instance means the checks see only what this load built.
			LcdbData.Instance = null;

			// The first element stands for the program name, and the file path comes second.
			Assert.True(LcdbData.LoadFromXmlFile(new[] { "LcGraph.exe", SamplePath }));

			LcdbData d = LcdbData.Instance;
			Assert.Equal("支店別売上", d.Title);
			Assert.Equal("支店", d.XTitle);
			Assert.Equal("売上(万円)", d.YTitle1);
			Assert.Equal("Column", d.GrType);
			Assert.Equal("TRUE", d.DataLabel);
			Assert.Equal("第3四半期", d.NameData3);
			Assert.Null(d.NameData4);
			Assert.Equal(3, d.SoarEmployee.Count);
			Assert.Equal("名古屋", d.SoarEmployee[2].Name);
			Assert.Equal("110", d.SoarEmployee[1].Data3);
			Assert.Null(d.SoarEmployee[0].Data4);
		}

		[Fact]
		public void LoadFromXmlFile_WithoutFileNameOrMissingFile_ReturnsFalseAndLeavesDocumentEmpty()
		{
			LcdbData.Instance = null;

			Assert.False(LcdbData.LoadFromXmlFile(new[] { "LcGraph.exe" }));
			Assert.False(LcdbData.LoadFromXmlFile(new[] { "LcGraph.exe", SamplePath + ".missing" }));

			// A failed load still leaves an Instance, with no title and no rows.
			Assert.Null(LcdbData.Instance.Title);
			Assert.Empty(LcdbData.Instance.SoarEmployee);
		}

		[Fact]
		public void SaveToXmlFileAndSaveToBinaryFile_WriteDocumentThatLoadFromBinaryFileReadsBack()
		{
			foreach (Action save in new Action[] { LcdbData.SaveToXmlFile, LcdbData.SaveToBinaryFile })
			{
				Assert.True(LcdbData.LoadFromXmlFile(new[] { "LcGraph.exe", SamplePath }));
				// GrMax gets the saver's method name as a marker, so reading it back shows this
				// pass's save was what got loaded.
				LcdbData.Instance.GrMax = save.Method.Name;
				save();
				LcdbData.Instance = null;

				LcdbData.LoadFromBinaryFile();

				Assert.Equal("支店別売上", LcdbData.Instance.Title);
				Assert.Equal(save.Method.Name, LcdbData.Instance.GrMax);
				Assert.Equal(3, LcdbData.Instance.SoarEmployee.Count);
				Assert.Equal("大阪", LcdbData.Instance.SoarEmployee[1].Name);
				Assert.Equal("80", LcdbData.Instance.SoarEmployee[1].Data2);
			}
		}

		[Fact]
		public void LoadFromXmlFileAndLoadFromBinaryFile_OnBrokenFile_CloseIt()
		{
			string broken = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "broken.xml");
			string settings = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ApplicationData.config");
			File.WriteAllText(broken, "<LcdbData><Title>");
			// This overwrites whatever earlier tests saved to the settings file, so
			// LoadFromBinaryFile below reads truncated XML.
			File.WriteAllText(settings, "<LcdbData><Title>");

			Assert.Throws<InvalidOperationException>(() => LcdbData.LoadFromXmlFile(new[] { "LcGraph.exe", broken }));
			Assert.Throws<InvalidOperationException>(() => LcdbData.LoadFromBinaryFile());

			// A file still open for reading can't be opened for writing without sharing.
			new FileStream(broken, FileMode.Open, FileAccess.Write, FileShare.None).Close();
			// These opens succeed only if both loaders closed their streams after throwing.
			new FileStream(settings, FileMode.Open, FileAccess.Write, FileShare.None).Close();
		}
	}
}
