using System;
using System.IO;

/// <summary> Example: converts a PDF file to RTF, DOCX or ODT with a licensed PDF2Word. </summary>
public static class Program
{
	/// <summary> example &lt;licence key&gt; &lt;in.pdf&gt; &lt;out.rtf|out.docx|out.odt&gt; [first page [last page]] </summary>
	public static int Main(string[] args)
	{
		if(args.Length < 3 || args.Length > 5)
		{
			Console.WriteLine("Usage: example <licence key> <in.pdf> <out.rtf|out.docx|out.odt> [first page [last page]]");
			return 1;
		}
		try
		{
			PDF2Word.Initialize(args[0]);
			PDF2Word.Document document = new PDF2Word.Document(args[1]);
			Console.WriteLine("Pages: " + document.GetPagesNum());
			if(args.Length > 3)
				document.SelectPageRange(uint.Parse(args[3]), uint.Parse(args[args.Length - 1]));
			document.Convert(args[2], Enum.Parse<PDF2Word.Format>(Path.GetExtension(args[2]).TrimStart('.'), true), PDF2Word.Formatting.Standard);
			document.Close();
			PDF2Word.UnInitialize();
			return 0;
		}
		catch(IXRORIO.Exception e)
		{
			Console.WriteLine("Error: " + e.GetErrorCode());
			return 1;
		}
	}
}
