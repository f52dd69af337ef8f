using System;

/// <summary> PDF2Word base static class for converting PDF file to Word or OpenDocument file. </summary>
public abstract class PDF2Word
{
	/// <exclude/>
	private const string dllName = "PDF2Word.dll";

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordInitialize", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	private static extern uint Initialize_([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string pin);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2Word", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	private static extern uint Convert_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string inFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string outFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] byte format,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] byte formatting,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string templateFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string password);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordOpen", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	private static extern uint Open_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string inFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] ref uint docID,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string templateFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr)] string password);
	
	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordGetPagesNum", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4) ]
	private static extern uint GetPagesNum_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] ref uint pagesNum);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordSelectPage", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4) ]
	private static extern uint SelectPage_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint pageNo);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordSelectPageRange", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4) ]
	private static extern uint SelectPageRange_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint firstPageNo,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint lastPageNo);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordRemoveSelection", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4) ]
	private static extern uint RemoveSelection_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordConvert", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
	private static extern uint Convert_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string outFilePath,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] byte format,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] byte formatting,
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string templateFilePath);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordClose", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4) ]
	private static extern uint Close_(
		[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint docID);

	/// <exclude/>
	[System.Runtime.InteropServices.DllImport(dllName, EntryPoint = "PDF2WordUnInitialize", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
	private static extern void UnInitialize_();

	/// <summary> Initializes PDF2Word library. Must be called before using any other function. If the library isn't licensed then IXRORIO.Exception will be thrown. </summary>
	/// <param name="password"> Password (key) from PDF2Word license. </param>
	public static void Initialize(string password)
	{
		// The license key is marshalled as an ANSI string (LPStr) even though the import declares
		// CharSet.Unicode, because the MarshalAs on the parameter takes precedence. Characters
		// with no ANSI equivalent in the key do not reach the library unchanged.
		Verify(Initialize_(password));
	}

	/// <summary>
	/// Convert method. Converts the input PDF file to the output Word or OpenDocument file. The input PDF file is selected for use.<br/>
	/// Possible exceptions (IXRORIO.Exception.ErrorCode enum): 
	/// PCVWrongParam, 
	/// PCVWrongFormat, 
	/// PCVItemNotFound, 
	/// PCVOutOfRange, 
	/// PCVNotInitialized, 
	/// PCVTeighaEngineFailure, 
	/// PCVJavaScriptEngineFailure, 
	/// PCVOutDocCannotFitData, 
	/// PCVNothingToConvert, 
	/// PCVMLCannotTrain, 
	/// PCVMLUncertainMatch, 
	/// PCVPDFStructure, 
	/// PCVPDFSyntax, 
	/// PCVFileCreate, 
	/// PCVFileOpen, 
	/// PCVFileSave, 
	/// PCVFileIO,
	/// PCVOCREngineFailure, 
	/// PCVOCRLicense, 
	/// PCVOCREngineLoad, 
	/// PCVOCREngineModules, 
	/// PCVOCRImageLoad, 
	/// PCVOCRImagePreProcessing, 
	/// PCVOCRLanguageSupport, 
	/// PCVOCRPageRecognition,
	/// PCVOCRPageSynthesis,
	/// PCVMSOfficeNotFound,
	/// PCVMSOfficeNotSupportedVersion,
	/// PCVMSOfficeNotEmbedded
	/// </summary>
	/// <param name="inFilePath"> input PDF file path. </param>
	/// <param name="outFilePath"> output Word or OpenDocument file path. </param>
	/// <param name="format"> format RTF/DOCX/ODT. </param>
	/// <param name="formatting"> formatting Simple/Standard/Frames. </param>
	/// <param name="templateFilePath"> optional input DOCX/ODT file path, used as style template for output. It can be empty string ("") indicating none file. </param>
	/// <param name="password"> optional password of input PDF file. It can be empty string ("") indicating no password protection. </param>
	public static void Convert(string inFilePath, string outFilePath, Format format, Formatting formatting, string templateFilePath = "", string password = "")
	{
		// The enums are narrowed to byte to match the U1 parameters. The values are 1 to 3, for
		// example Format.DOCX is 2 and Formatting.Frames is 3. Paths go out as UTF-16 (LPWStr) and
		// the PDF password as ANSI (LPStr). The default empty strings, not null, are what the
		// library receives for "no template" and "no password".
		Verify(Convert_(inFilePath, outFilePath, (byte)format, (byte)formatting, templateFilePath, password));
	}


	/// <summary> PDF2Word class for owning document object. </summary>
	public class Document
	{
		/// <summary>
		/// Constructs Document object a opens PDF file in memory. 
		/// Possible exceptions (IXRORIO.Exception.ErrorCode enum): 
		/// PCVWrongParam,
		/// PCVNotInitialized,
		/// PCVItemNotFound,
		/// PCVFileCreate,
		/// PCVFileOpen,
		/// PCVFileSave,
		/// PCVFileIO,
		/// PCVWrongFormat,
		/// PCVPDFStructure,
		/// PCVPDFSyntax
		/// </summary>
		/// <param name="inFilePath"> input PDF file path. </param>
		/// <param name="templateFilePath"> optional input DOCX/ODT file path, used as style template for output. It can be empty string ("") indicating none file. </param>
		/// <param name="password"> optional password of input PDF file. It can be empty string ("") indicating no password protection. </param>
		public Document(string inFilePath, string templateFilePath = "", string password = "")
		{
			// Open_ writes the native handle into docID through the ref parameter. If Verify
			// throws, the constructor never completes, but the finalizer can still run on the
			// partly built object. Close then skips the native call only when docID is still zero.
			Verify(Open_(inFilePath, ref docID, templateFilePath, password));
		}

		/// <summary> Destructor of Document object. Closes PDF file in memory. </summary>
		~Document()
		{
			// The finalizer uses the same guarded Close, so a document already closed by hand is
			// not closed twice. An error from the native close, as after UnInitialize, is dropped
			// here, because an exception thrown on the finalizer thread ends the whole process.
			try
			{
				Close();
			}
			catch(IXRORIO.Exception)
			{
			}
		}

		/// <summary> Returns the number of PDF pages. </summary>
		public uint GetPagesNum()
		{
			// This starts at zero and is only returned after Verify, so a failed native call
			// throws instead of reporting zero pages.
			uint pagesNum = 0u;
			// The count is returned through the ref parameter. The native return value carries
			// only the error code.
			Verify(GetPagesNum_(docID, ref pagesNum));
			// This is a page count, so the valid page numbers for SelectPage and SelectPageRange
			// run from 1 to this value.
			return pagesNum;
		}

		/// <summary> Selects one PDF page. </summary>
		/// <param name="pageNo"> page number (1-based). </param>
		public void SelectPage(uint pageNo)
		{
			// Page numbers are 1-based, so passing 0 never names the first page. The library
			// decides how it rejects 0 or a number above GetPagesNum.
			Verify(SelectPage_(docID, pageNo));
		}

		/// <summary> Selects range of PDF pages. </summary>
		/// <param name="firstPageNo"> the first page of range (1-based). </param>
		/// <param name="lastPageNo"> the last page of range. </param>
		public void SelectPageRange(uint firstPageNo, uint lastPageNo)
		{
			// Both ends are 1-based, for example (2, 5) selects pages 2, 3, 4 and 5. This wrapper
			// does not check that firstPageNo is not greater than lastPageNo.
			Verify(SelectPageRange_(docID, firstPageNo, lastPageNo));
		}

		/// <summary> Removes the current selection (pages), marking all pages to be converted. </summary>
		public void RemoveSelection()
		{
			// After this call, a later Convert takes every page again, whichever selection was
			// made before.
			Verify(RemoveSelection_(docID));
		}

		/// <summary>
		/// Converts the input PDF pages (document object in memory) to the output Word or OpenDocument file.<br/>
		/// Possible exceptions (IXRORIO.Exception.ErrorCode enum): 
		/// PCVWrongParam, 
		/// PCVWrongFormat, 
		/// PCVItemNotFound, 
		/// PCVOutOfRange, 
		/// PCVNotInitialized, 
		/// PCVTeighaEngineFailure, 
		/// PCVJavaScriptEngineFailure, 
		/// PCVOutDocCannotFitData, 
		/// PCVNothingToConvert, 
		/// PCVMLCannotTrain, 
		/// PCVMLUncertainMatch, 
		/// PCVPDFStructure, 
		/// PCVPDFSyntax, 
		/// PCVFileCreate, 
		/// PCVFileOpen, 
		/// PCVFileSave, 
		/// PCVFileIO,
		/// PCVOCREngineFailure, 
		/// PCVOCRLicense, 
		/// PCVOCREngineLoad, 
		/// PCVOCREngineModules, 
		/// PCVOCRImageLoad, 
		/// PCVOCRImagePreProcessing, 
		/// PCVOCRLanguageSupport, 
		/// PCVOCRPageRecognition,
		/// PCVOCRPageSynthesis
		/// </summary>
		/// <param name="outFilePath"> output Word/ODT file path. </param>
		/// <param name="format"> format RTF/DOCX/ODT. </param>
		/// <param name="formatting"> formatting Simple/Standard/Frames. </param>
		/// <param name="templateFilePath"> optional input DOCX/ODT file path, used as style template for output. It can be empty string ("") indicating none file. </param>
		public void Convert(string outFilePath, Format format, Formatting formatting, string templateFilePath = "")
		{
			// This overload has no password argument, because the password was already given to
			// Open_ in the constructor. The template can still be given here, per conversion.
			Verify(Convert_(docID, outFilePath, (byte)format, (byte)formatting, templateFilePath));
		}

		/// <summary> Closes PDF file in memory. </summary>
		public void Close()
		{
			// Zero means no open document: either the constructor's Open_ never filled in a
			// handle, or Close has already run. Calling Close any number of times is therefore
			// allowed.
			if(docID != 0)
			{
				// Close_ needs the handle after the field has been cleared, so it is copied here
				// first.
				uint closingID = docID;
				// The field is cleared before the native close call so that a second Close, or the
				// finalizer running after an explicit Close, sees zero and does nothing, even if
				// Close_ reports an error and Verify throws.
				docID = 0;
				Verify(Close_(closingID));
			}
		}

		/// <summary>
		/// Native document handle owned by this object. Zero means nothing is open. Every member
		/// except Close passes it unchecked to the library, so using a closed document hands zero
		/// to the native code.
		/// </summary>
		private uint docID;
	}


	/// <exclude/>
	private static void Verify(uint errorCode)
	{
		// Zero is the only success value. Every nonzero native result, including one with no
		// matching ErrorCode member, becomes a IXRORIO.Exception carrying that number.
		if(errorCode != 0u)
			throw new IXRORIO.Exception(errorCode);
	}

	/// <summary> UnInitializes PDF2Word library. Must be called on the end of thread that used it. </summary>
	public static void UnInitialize()
	{
		// This must follow the last use of the library on the thread. The class keeps no state to
		// block calls made after it, so any later call goes straight to the native code.
		UnInitialize_();
	}

	/// <summary> Conversion format. </summary>
	public enum Format : byte
	{
		/// <summary> Rich Text Format. </summary>
		RTF = 1,
		/// <summary> Microsoft Word 2007 Office Open XML. </summary>
		MSWord2007 = 2,
		/// <summary> Microsoft Word 2007 Office Open XML. </summary>
		DOCX = 2, // same as MSWord2007
		/// <summary> OpenDocument Text. </summary>
		OOWriter = 3,
		/// <summary> OpenDocument Text. </summary>
		ODT = 3, // same as OOWriter
	};

	/// <summary> Formatting level. </summary>
	public enum Formatting : byte
	{
		/// <summary> Text formatting. </summary>
		Simple = 1,
		/// <summary> Text formatting, font name, size, style, colour, paragraphs, bullets, TOC. </summary>
		Standard = 2,
		/// <summary> Layout formatting with frames, GDI used for font metrics - fast. </summary>
		Frames = 3,
	};
}


namespace IXRORIO
{
	/// <summary> PDF2Word exception class. </summary>
	public class Exception : System.Exception
	{
		/// <exclude/>
		public Exception(uint errorCode)
		{
			// A cast from uint to an enum never checks the value. A code the enum does not list
			// keeps its raw number rather than becoming Unmapped, so callers comparing against
			// named members should allow for unnamed values.
			this.errorCode = (ErrorCode)errorCode;
		}

		/// <exclude/>
		public Exception(ErrorCode errorCode)
		{
			// This constructor lets managed code raise a library error by its enum value, without
			// the raw numeric code.
			this.errorCode = errorCode;
		}

		/// <summary> Returns the error code enum. </summary>
		public ErrorCode GetErrorCode() { return errorCode; }

		/// <summary>
		/// The field is protected so that derived exception types can set or read the code.
		/// GetErrorCode exposes it read-only to everyone else.
		/// </summary>
		protected ErrorCode errorCode;

		/// <summary> Error codes. </summary>
		public enum ErrorCode : uint
		{
			/// <summary> Unknown error, no other error code is suitable. </summary>
			Unknown = 1u,
			/// <summary> One or more parameters, passed to the function, are invalid. </summary>
			WrongParam = 2u,
			/// <summary> Input file typw or format is not supported by the function. </summary>
			WrongFormat = 3u,
			/// <summary> Operation, processing or request is not allowed (e.g. because of not valid license). </summary>
			NoLicense = 4u,
			/// <summary> The unrecognized type of a processed file. </summary>
			UnrecognizedFileType = 5u,
			/// <summary> The item is not found, indicating an error. For example can be used during parsing written on stack item. </summary>
			ItemtNotFound = 6u,
			/// <summary> Operation called before its initialization. </summary>
			NotInitialized = 7u,
			/// <summary> Inconsistency error is an unexpected result. </summary>
			Inconsistency = 8u,
			/// <summary> Attempt to modify an already modified resource. </summary>
			Busy = 9u,

			/// <summary> The function, called from CommonExtensionLibrary, is invoked with at least one wrong parameter. </summary>
			CELWrongParam = 1001u,
			/// <summary> Internal error caused by unexpected behavior of the underlying system. </summary>
			CELSystem = 1002u,
			/// <summary> Unable to complete the requested operation as the required resources (such as hardware or software) are not available. </summary>
			CELNotEnoughResources = 1003u,
			/// <summary> Caused by filesystem operation, such as open, read, write, close, find, create, save, etc. </summary>
			CELFileSystem = 1004u,
			/// <summary> Unable to complete the operation as the required memory resource is not available. </summary>
			CELNotEnoughMemory = 1005u,
			/// <summary> The input for a function is in wrong format. </summary>
			CELWrongFormat = 1006u,
			/// <summary> Object or resource is not found. </summary>
			CELItemNotFound = 1007u,
			/// <summary> Object or resource already exists. </summary>
			CELItemAlreadyExists = 1008u,
			/// <summary> An external resource required by the operation is not found. </summary>
			CELExternalResourceNotFound = 1009u,
			/// <summary> An error appeared as a result of unexpected behavior. For instance after getting a singleton object by call of some global class function. </summary>
			CELInconsistency = 1010u,
			/// <summary> Unknown error, no other error code is suitable. </summary>
			CELUnknown = 1011u,
			/// <summary> Operation called before its initialization. </summary>
			CELNotInitialized = 1012u,
			/// <summary> Operation not supported by the particular object even if it is initialized and the corresponeding resources are available. </summary>
			CELOperationNotAvailable = 1013u,
			/// <summary> Operation/processing was aborted by pressing "Abort" button or by the called application setting abort flag. </summary>
			CELAborted = 1014u,
			/// <summary> The JavaScript engine failure is caused by a fatal error in The Spider Monkey JavaScript library. </summary>
			CELJavaScriptEngineFailure = 1015u,

			/// <summary> The function, called from LicenseManagerLibrary, is invoked with at least one wrong parameter. </summary>
			LMLWrongParam = 2001u,
			/// <summary> Input has not correct format. Example: file, containing XML, password, name, product key, has not written on stack or it is corrupted. </summary>
			LMLWrongFormat = 2002u,
			/// <summary> Item not found mistake indicates an error. For example can be used during parsing written on stack item. </summary>
			LMLItemNotFound = 2003u,
			/// <summary> Inconsistency error is an unexpected result. </summary>
			LMLInconsistency = 2004u,
			/// <summary> Unknown errors, missing in the list. </summary>
			LMLUnknown = 2005u,
			/// <summary> When some optional build of the source code is used. </summary>
			LMLOperationNotAvailable = 2006u,
			/// <summary> Incorrect value is input. For example unacceptable password and not corresponded user name. </summary>
			LMLInvalidPIN = 2007u,
			/// <summary> It must include password, default or user entered for upragaded pin on prevails protected system. This mistake arises when 2 consecutive passwords are missing. </summary>
			LMLMissingUpgradePINBro = 2008u,
			/// <summary> Invalid clock of the computer that was not uploaded on network server is determined. </summary>
			LMLClockTampering = 2009u,
			/// <summary> In case when machine file is broken. </summary>
			LMLDataTampering = 2010u,
			/// <summary> An unmatched license is used. Example 12-point license with less text than the maximum allowed. </summary>
			LMLBadLicense = 2011u,

			/// <summary> Unknown error, no other error code is suitable. </summary>
			PCVUnknown = 3001u,
			/// <summary> The called code is not implemented yet. </summary>
			PCVNotImplemented = 3002u,
			/// <summary> Unable to complete the operation as the required memory resource is not available. </summary>
			PCVNotEnoughMemory = 3003u,
			/// <summary> The internal index of an object is out of the allowable values. </summary>
			PCVOutOfRange = 3004u,
			/// <summary> It is similar to the unexpected results of a IXRORIO.Exception. </summary>
			PCVInconsistency = 3005u,
			/// <summary> The object or resource is not found, indicating an error. E.g. can be used after trying to get an object at the end of a text container. </summary>
			PCVItemNotFound = 3006u,
			/// <summary> One or more parameters, passed to a function from the Conversion Kernel, are invalid. </summary>
			PCVWrongParam = 3007u,
			/// <summary> Operation not supported. </summary>
			PCVOperationNotAvailable = 3008u,
			/// <summary> Operation called before its initialization. </summary>
			PCVNotInitialized = 3009u,
			/// <summary> Unable to complete the requested operation as the required resources (such as hardware or software) are not available. </summary>
			PCVNotEnoughResources = 3010u,
			/// <summary> The input file format or contents is not supported by the function. </summary>
			PCVWrongFormat = 3011u,
			/// <summary> An external resource required by the operation or a sub-operation is not available. </summary>
			PCVExternalResourceNotFound = 3012u,
			/// <summary> Operation/processing was aborted by keyboard hitting or by setting abort flag in stuff. </summary>
			PCVAborted = 3013u,
			/// <summary> The Teigha engine failure is caused by a fatal error in the Teigha library. </summary>
			PCVTeighaEngineFailure = 3014u,
			/// <summary> The output document is too small to fit data. It can occur if the space between two floating frames is smaller than the minimum for line, table, or image. </summary>
			PCVOutDocCannotFitData = 3015u,
			/// <summary> At least one page of the input PDF is very complex to convert. A special error window is displayed in such case. </summary>
			PCVNothingToConvert = 3016u,
			/// <summary> The restriction is caused by the technical limitation of the host machine or the computing condition in execution time. </summary>
			PCVFeatureNotAvailable = 3017u,
			/// <summary> The document is too complex to train. It appears on documents with enormous character counts if synchronization is used during the training process. </summary>
			PCVMLCannotTrain = 3018u,
			/// <summary> The document items match the class representative with too deep deviation. E.g. in a complex document that must be trained, character types can not be categorized correctly. </summary>
			PCVMLUncertainMatch = 3019u,
			/// <summary> Faulty structure of the PDF document. </summary>
			PCVPDFStructure = 3020u,
			/// <summary> The PDF syntax is faulty. </summary>
			PCVPDFSyntax = 3021u,
			/// <summary> Error during creation of a file in the host file system. </summary>
			PCVFileCreate = 3022u,
			/// <summary> Error during opening of a file in the host file system. </summary>
			PCVFileOpen = 3023u,
			/// <summary> Error during saving of a file in the host file system. </summary>
			PCVFileSave = 3024u,
			/// <summary> General error during reading/writing one or more bytes from/to a file in the host file system. </summary>
			PCVFileIO = 3025u,
			/// <summary> The OCR FineReader engine failure is caused by a fatal error in the FineReader library. </summary>
			PCVOCREngineFailure = 3026u,
			/// <summary> OCR FineReader license error. </summary>
			PCVOCRLicense = 3027u,
			/// <summary> The FineReader engine can not be loaded. </summary>
			PCVOCREngineLoad = 3028u,
			/// <summary> The FineReader engine modules can not be found. </summary>
			PCVOCREngineModules = 3029u,
			/// <summary> Image can not be loaded. </summary>
			PCVOCRImageLoad = 3030u,
			/// <summary> Pre-processing of image failed. </summary>
			PCVOCRImagePreProcessing = 3031u,
			/// <summary> OCR language problem. </summary>
			PCVOCRLanguageSupport = 3032u,
			/// <summary> OCR FineReader page recognition problem. </summary>
			PCVOCRPageRecognition = 3033u,
			/// <summary> OCR FineReader page problem. </summary>
			PCVOCRPageSynthesis = 3034u,
			/// <summary> Microsoft Office Word is not installed that cause not saved as Microsoft Word DOCX file (for header/footer conversion) </summary>
			PCVMSOfficeNotFound = 3035u,
			/// <summary> Installed Microsoft Office Word version is not supported (for header/footer conversion) </summary>
			PCVMSOfficeNotSupportedVersion = 3036u,
			/// <summary> Installed Microsoft Office Word do not support JavaScript (for header/footer conversion) </summary>
			PCVJavaScriptEngineFailure = 3037u,
			/// <summary> An character could not be mapped to Unicode. </summary>
			PCVCannotMapCharacter = 3038u,
			/// <summary> Feature is no longer supported. </summary>
			PCVObsoleteFeature = 3039u,
			
			/// <summary> Unknown error, no other error code is suitable. </summary>
			PDLUnknown = 4001u,
			/// <summary> The called code is not implemented yet. </summary>
			PDLNotImplemented = 4002u,
			/// <summary> Unable to complete the requested operation as the required memory resource is not available. </summary>
			PDLNotEnoughMemory = 4003u,
			/// <summary> The internal index of an object is out of the allowable values. E.g. a wrong page number is given. </summary>
			PDLOutOfRange = 4004u,
			/// <summary> Inconsistency error is an unexpected result. </summary>
			PDLInconsistency = 4005u,
			/// <summary> The object or resource is not found, indicating an error. </summary>
			PDLObjectNotFound = 4006u,
			/// <summary> A new instance with a given id/name can not be created as an object with the same id/name already exists. </summary>
			PDLObjectAlreadyExists = 4007u,
			/// <summary> One or more parameters, passed to a function, are invalid. </summary>
			PDLWrongParam = 4008u,
			/// <summary> The output buffer is too small to complete the requested operation. </summary>
			PDLSmallBuffer = 4009u,
			/// <summary> Operation not supported. </summary>
			PDLObjNotSupportedOperation = 4010u,
			/// <summary> A character could not be mapped to Unicode. </summary>
			PDLCannotMapCharacter = 4011u,
			/// <summary> Operation called before its initialization. </summary>
			PDLNotInitialized = 4012u,
			/// <summary> Unable to complete the requested operation as the required resources (such as hardware or software) are not available. </summary>
			PDLNotEnoughResources = 4013u,
			/// <summary> Another modification pipeline is in use. E.g. an attempt to create a second modifying pipeline. </summary>
			PDLObjectBusy = 4014u,
			/// <summary> The input file format or contents an unrecognized. </summary>
			PDLWrongFormat = 4015u,
			/// <summary> A resource required by the operation is not available. </summary>
			PDLMissingResource = 4016u,
			/// <summary> A resource required by the operation or a sub-operation is damaged or corrupted. </summary>
			PDLResourceDamaged = 4017u,
			/// <summary> Faulty structure of the PDF document. </summary>
			PDLPDFStructure = 4018u,
			/// <summary> The PDF syntax is faulty. </summary>
			PDLPDFSyntax = 4019u,
			/// <summary> The PDF object is damaged or corrupted. The object type does not correspond to the excpected one or the parameters are in a wrong format. </summary>
			PDLPDFObjectDamaged = 4020u,
			/// <summary> A PDF resource required by the operation is damaged or corrupted. </summary>
			PDLPDFResourceDamaged = 4021u,
			/// <summary> The PDF file stream is corrupted. </summary>
			PDLPDFStreamCorrupted = 4022u,
			/// <summary> The PDF specification version does nor support the feature. </summary>
			PDLPDFUnsupportedFeature = 4023u,
			/// <summary> The cross reference table can not be filled because one of physical objects has an offset greater than the manual. This is a result of a file truncation or corruption. </summary>
			PDLPDFCRTTableFull = 4024u,
			/// <summary> Incompatible PDF version, e.g. the running application is not able to deal with multiple digital signatures. </summary>
			PDLPDFIncompatibleVersion = 4025u,
			/// <summary> The password is not valid or no password is provide punitively. </summary>
			PDLPDFWrongPassword = 4026u,
			/// <summary> No algorithm available to handle the password protection. </summary>
			PDLPDFNoSecHandler = 4027u,
			/// <summary> There is another algorithm than the one used to protect the file. </summary>
			PDLPDFIncompatibleSecHandler = 4028u,
			/// <summary> PostScript structure error. </summary>
			PDLPSStructure = 4029u,
			/// <summary> EPS/PS syntax error. </summary>
			PDLPSSyntax = 4030u,
			/// <summary> EPS/PS stack underflow error. </summary>
			PDLPSStackUnderflow = 4031u,
			/// <summary> EPS/PS stack overflow error. </summary>
			PDLPSStackOverflow = 4032u,
			/// <summary> EPS/PS stack type check. </summary>
			PDLPSTypeCheck = 4033u,
			/// <summary> EPS/PS stack range check. </summary>
			PDLPSRangeCheck = 4034u,
			/// <summary> EPS/PS undefined result. </summary>
			PDLPSUndefinedResult = 4035u,
			/// <summary> Image data are unrecognized file type. </summary>
			PDLImgUnrecognizedFormat = 4036u,
			/// <summary> Error during opening of a file in the host file system. </summary>
			PDLFileOpen = 4037u,
			/// <summary> Error during saving of a file in the host file system. </summary>
			PDLFileSave = 4038u,
			/// <summary> Error during creation of a file in the host file system. </summary>
			PDLFileCreate = 4039u,
			/// <summary> General error during reading/writing one or more bytes from/to a file in the host file system. </summary>
			PDLFileIO = 4040u,
			/// <summary> An attempt has been made to modify a file that has been opened in read only mode. </summary>
			PDLFileReadOnly = 4041u,
			/// <summary> An attempt has been made to obtain a file descriptor of the file that is not open. </summary>
			PDLFileNotOpen = 4042u,
			/// <summary> An attempt to release a memory handle failed.E.g. the input handle has already been released. </summary>
			PDLMMGeneralFailure = 4043u,
			/// <summary> An attempt has been made to release a memory handle released by another PdfLib memory handling instance. </summary>
			PDLMMInconsistency = 4044u,
			/// <summary> No data is present in the output buffer. </summary>
			PDLFormNoData = 4045u,

			// note: this is for detecting unexpected (unknown) error codes. extra mapping/processing required.
			/// <summary> Invoked if the error code is unknown at its inclusion. </summary>
			Unmapped = 5001u, 
		};
	};
}
