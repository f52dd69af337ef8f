/*
 * Exercises the PDF2Word wrapper with xUnit. Tests convert fixture PDFs from the build output's
 * data folder into a temporary directory, read the RTF, DOCX or ODT result back, and check which
 * page texts it holds and in what order. Failures are checked by the error code on the thrown
 * exception. xUnit builds a new instance for each test, so each test gets its own output
 * directory, and Dispose deletes that directory with all its contents.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using ErrorCode = IXRORIO.Exception.ErrorCode;

/// <summary> Tests of PDF2Word through the stand-in for PDF2Word.dll that stubs/ builds. </summary>
public class PDF2WordTests : IDisposable
{
	private static readonly string threePages = Path.Combine(AppContext.BaseDirectory, "data", "three-pages.pdf");
	private static readonly string lockedPages = Path.Combine(AppContext.BaseDirectory, "data", "three-pages-locked.pdf");
	/// <summary>
	/// Created when the instance is built, so it exists before any test writes into it.
	/// </summary>
	private readonly string outDir = Directory.CreateTempSubdirectory().FullName;

	public void Dispose() { Directory.Delete(outDir, true); }

	/// <summary> Reads the paragraphs' text of an RTF, DOCX or ODT output back, one line each. </summary>
	private static string ReadText(string path)
	{
		// RTF comes back raw apart from the header check, so the page texts must appear literally
		// in the RTF source for AssertPages to find them.
		if(path.EndsWith(".rtf"))
		{
			string rtf = File.ReadAllText(path);
			Assert.StartsWith("{\\rtf1", rtf);
			return rtf;
		}
		// Any path not ending in .rtf or .docx is read as ODT.
		bool docx = path.EndsWith(".docx");
		using ZipArchive package = ZipFile.OpenRead(path);
		using Stream content = package.GetEntry(docx ? "word/document.xml" : "content.xml").Open();
		// Both formats store text in elements named p, in different namespaces. Each paragraph's
		// Value joins its descendant text, so a page's text split across runs still matches.
		XName paragraph = docx ? XName.Get("p", "http://schemas.openxmlformats.org/wordprocessingml/2006/main") : XName.Get("p", "urn:oasis:names:tc:opendocument:xmlns:text:1.0");
		return string.Join("\n", XDocument.Load(content).Descendants(paragraph).Select(p => p.Value));
	}

	/// <summary> Asserts that the output holds the pages' text in this order, and no other page's. </summary>
	private static void AssertPages(string path, params string[] pages)
	{
		string text = ReadText(path);
		int at = 0;
		foreach(string page in new[] { "First page", "Second page", "Third page" })
		{
			if(pages.Contains(page))
			{
				// Each search starts where the previous page was found, which enforces order. For
				// example, in "Second page\nFirst page" the search for First finds index 12, and
				// the search for Second from 12 then returns -1.
				at = text.IndexOf(page, at);
				Assert.True(at >= 0, page + " missing or out of order in " + text);
			}
			else
				Assert.DoesNotContain(page, text);
		}
	}

	private static void AssertError(ErrorCode errorCode, Action action)
	{
		Assert.Equal(errorCode, Assert.Throws<IXRORIO.Exception>(action).GetErrorCode());
	}

	[Fact]
	public void InitializeRefusesKeyAndUnInitializeReachesLibrary()
	{
		// The refused key must not stop the later steps: opening a document and UnInitialize still
		// run without a successful Initialize.
		AssertError(ErrorCode.LMLInvalidPIN, () => PDF2Word.Initialize("any key"));
		// The document is created in a separate non-inlined method, so no reference to it stays in
		// this frame. The collection below can then finalize it after UnInitialize has run.
		OpenWithoutClose();
		PDF2Word.UnInitialize();
		GC.Collect();
		GC.WaitForPendingFinalizers();
	}

	/// <summary> Leaves a document open for the finalizer, which closes it after UnInitialize. </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void OpenWithoutClose()
	{
		new PDF2Word.Document(threePages);
	}

	[Theory]
	[InlineData(PDF2Word.Format.RTF, "out.rtf")]
	[InlineData(PDF2Word.Format.DOCX, "out.docx")]
	[InlineData(PDF2Word.Format.ODT, "out.odt")]
	public void ConvertWritesEveryPage(PDF2Word.Format format, string name)
	{
		string outFilePath = Path.Combine(outDir, name);
		PDF2Word.Convert(threePages, outFilePath, format, PDF2Word.Formatting.Standard);
		AssertPages(outFilePath, "First page", "Second page", "Third page");
	}

	[Fact]
	public void DocumentConvertsSelectedPages()
	{
		string outFilePath = Path.Combine(outDir, "out.docx");
		PDF2Word.Document document = new PDF2Word.Document(threePages);
		Assert.Equal(3u, document.GetPagesNum());
		// Pages are numbered from 1.
		document.SelectPage(2);
		document.Convert(outFilePath, PDF2Word.Format.DOCX, PDF2Word.Formatting.Standard);
		AssertPages(outFilePath, "Second page");
		// Selections accumulate: page 2 stays selected from before, so this output holds pages 1
		// and 2.
		document.SelectPageRange(1, 1);
		document.Convert(outFilePath, PDF2Word.Format.DOCX, PDF2Word.Formatting.Simple);
		AssertPages(outFilePath, "First page", "Second page");
		// With no selection, conversion covers every page again.
		document.RemoveSelection();
		document.Convert(outFilePath, PDF2Word.Format.DOCX, PDF2Word.Formatting.Frames);
		AssertPages(outFilePath, "First page", "Second page", "Third page");
		document.Close();
		// A second Close is tolerated. Any use after closing fails with PCVWrongParam.
		document.Close();
		AssertError(ErrorCode.PCVWrongParam, () => document.GetPagesNum());
	}

	[Fact]
	public void PasswordOpensProtectedPdf()
	{
		string outFilePath = Path.Combine(outDir, "out.odt");
		// An empty first password plus the second one opens the locked file.
		PDF2Word.Convert(lockedPages, outFilePath, PDF2Word.Format.ODT, PDF2Word.Formatting.Standard, "", "secret");
		AssertPages(outFilePath, "First page", "Second page", "Third page");
		PDF2Word.Document document = new PDF2Word.Document(lockedPages, "", "secret");
		Assert.Equal(3u, document.GetPagesNum());
		document.Close();
		AssertError(ErrorCode.PDLPDFWrongPassword, () => new PDF2Word.Document(lockedPages, "", "wrong"));
		// Leaving the passwords out fails with the same code as a wrong one.
		AssertError(ErrorCode.PDLPDFWrongPassword, () => PDF2Word.Convert(lockedPages, outFilePath, PDF2Word.Format.ODT, PDF2Word.Formatting.Standard));
	}

	[Fact]
	public void ConvertErrorsCarryTheNativeCode()
	{
		string outFilePath = Path.Combine(outDir, "out.rtf");
		string notPdf = Path.Combine(outDir, "not.pdf");
		File.WriteAllText(notPdf, "plain text");
		AssertError(ErrorCode.PCVWrongParam, () => PDF2Word.Convert(threePages, "", PDF2Word.Format.RTF, PDF2Word.Formatting.Standard));
		// 4 is not a member of Format, and 0 is not a member of Formatting.
		AssertError(ErrorCode.PCVWrongParam, () => PDF2Word.Convert(threePages, outFilePath, (PDF2Word.Format)4, PDF2Word.Formatting.Standard));
		AssertError(ErrorCode.PCVWrongParam, () => PDF2Word.Convert(threePages, outFilePath, PDF2Word.Format.RTF, (PDF2Word.Formatting)0));
		AssertError(ErrorCode.PCVFileOpen, () => PDF2Word.Convert(Path.Combine(outDir, "missing.pdf"), outFilePath, PDF2Word.Format.RTF, PDF2Word.Formatting.Standard));
		// The sixth argument names a file that does not exist, which fails as a file-open error
		// just like a missing input does.
		AssertError(ErrorCode.PCVFileOpen, () => PDF2Word.Convert(threePages, outFilePath, PDF2Word.Format.RTF, PDF2Word.Formatting.Standard, Path.Combine(outDir, "missing.docx")));
		AssertError(ErrorCode.PCVWrongFormat, () => PDF2Word.Convert(notPdf, outFilePath, PDF2Word.Format.RTF, PDF2Word.Formatting.Standard));
		// The output's directory does not exist. Both the RTF and DOCX writers report
		// PCVFileCreate.
		AssertError(ErrorCode.PCVFileCreate, () => PDF2Word.Convert(threePages, Path.Combine(outDir, "missing", "out.rtf"), PDF2Word.Format.RTF, PDF2Word.Formatting.Standard));
		AssertError(ErrorCode.PCVFileCreate, () => PDF2Word.Convert(threePages, Path.Combine(outDir, "missing", "out.docx"), PDF2Word.Format.DOCX, PDF2Word.Formatting.Standard));
	}

	[Fact]
	public void SelectionOutsideThePagesIsRefused()
	{
		PDF2Word.Document document = new PDF2Word.Document(threePages);
		// Out of range for three pages: page 0, page 4, a reversed range (3 to 2), and a range
		// running past the last page.
		AssertError(ErrorCode.PCVOutOfRange, () => document.SelectPage(0));
		AssertError(ErrorCode.PCVOutOfRange, () => document.SelectPage(4));
		AssertError(ErrorCode.PCVOutOfRange, () => document.SelectPageRange(3, 2));
		AssertError(ErrorCode.PCVOutOfRange, () => document.SelectPageRange(2, 4));
		document.Close();
	}
}
