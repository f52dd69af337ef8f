/*
 * Stand-in for the native PDF2Word.dll, the conversion engine that src/Win32_VALMELOR_API.cs
 * calls through DllImport. It exports the same ten entry points, built from Debian's
 * poppler-glib (reads the PDF: page count, page text, passwords) and libzip (writes DOCX and ODT).
 *
 * What it does: opens PDFs (with their password), keeps a page selection per open document and
 * writes the text of the selected pages, each text line a paragraph and a page break between
 * pages, as RTF (1), DOCX (2) or ODT (3). Errors come back as the IXRORIO.Exception.ErrorCode
 * numbers.
 *
 * What it does not do: the engine's layout is not rebuilt. Formatting 1..3 are accepted and give
 * the same text output; a template file must open, but its styles are not applied; no images,
 * fonts, tables or OCR. The licence check refuses every key: no key passes it.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <glib.h>
#include <poppler.h>
#include <zip.h>

enum
{
	LMLInvalidPIN = 2007,
	PCVOutOfRange = 3004,
	PCVWrongParam = 3007,
	PCVWrongFormat = 3011,
	PCVFileCreate = 3022,
	PCVFileOpen = 3023,
	PDLPDFWrongPassword = 4026,
};

typedef struct
{
	PopplerDocument *pdf;
	int pagesNum;
	gboolean *selected;
} Document;

static GHashTable *documents;
static uint32_t lastDocID;

static char *ToUtf8(const uint16_t *text)
{
	return text ? g_utf16_to_utf8((const gunichar2 *)text, -1, NULL, NULL, NULL) : NULL;
}

static Document *FindDocument(uint32_t docID)
{
	return documents ? g_hash_table_lookup(documents, GUINT_TO_POINTER(docID)) : NULL;
}

/* A template that is given must open; its styles are not applied. */
static uint32_t CheckTemplate(const uint16_t *templateFilePath)
{
	char *path = ToUtf8(templateFilePath);
	uint32_t result = 0;
	if(path && *path)
	{
		FILE *file = fopen(path, "rb");
		if(file)
			fclose(file);
		else
			result = PCVFileOpen;
	}
	g_free(path);
	return result;
}

static uint32_t OpenDocument(const uint16_t *inFilePath, const char *password, Document **document)
{
	char *path = ToUtf8(inFilePath);
	uint32_t result = 0;
	if(!path || !*path)
		result = PCVWrongParam;
	else
	{
		/* poppler_document_new_from_file, since from_bytes crashes on a wrong password in poppler 22.12. */
		char *absolutePath = g_canonicalize_filename(path, NULL);
		char *uri = g_filename_to_uri(absolutePath, NULL, NULL);
		GError *error = NULL;
		PopplerDocument *pdf = poppler_document_new_from_file(uri, password && *password ? password : NULL, &error);
		if(!pdf)
			result = error->domain == G_FILE_ERROR ? PCVFileOpen
				: g_error_matches(error, POPPLER_ERROR, POPPLER_ERROR_ENCRYPTED) ? PDLPDFWrongPassword : PCVWrongFormat;
		else
		{
			*document = g_new0(Document, 1);
			(*document)->pdf = pdf;
			(*document)->pagesNum = poppler_document_get_n_pages(pdf);
			(*document)->selected = g_new0(gboolean, (*document)->pagesNum + 1);
		}
		g_clear_error(&error);
		g_free(uri);
		g_free(absolutePath);
	}
	g_free(path);
	return result;
}

static void FreeDocument(gpointer data)
{
	Document *document = data;
	g_object_unref(document->pdf);
	g_free(document->selected);
	g_free(document);
}

/* Appends text to the XML body with &, <, > and " escaped and control characters dropped. */
static void AppendXml(GString *out, const char *text)
{
	for(; *text; text++)
	{
		switch(*text)
		{
			case '&': g_string_append(out, "&amp;"); break;
			case '<': g_string_append(out, "&lt;"); break;
			case '>': g_string_append(out, "&gt;"); break;
			case '"': g_string_append(out, "&quot;"); break;
			default:
				if((unsigned char)*text >= 0x20 || *text == '\t')
					g_string_append_c(out, *text);
		}
	}
}

/* Appends text to the RTF body with \, { and } escaped and non-ASCII characters as \uN?. */
static void AppendRtf(GString *out, const char *text)
{
	glong length = 0;
	gunichar2 *units = g_utf8_to_utf16(text, -1, NULL, &length, NULL);
	for(glong i = 0; units && i < length; i++)
	{
		if(units[i] == '\\' || units[i] == '{' || units[i] == '}')
			g_string_append_printf(out, "\\%c", units[i]);
		else if(units[i] >= 0x80)
			g_string_append_printf(out, "\\u%d?", (int16_t)units[i]);
		else if(units[i] >= 0x20 || units[i] == '\t')
			g_string_append_c(out, (char)units[i]);
	}
	g_free(units);
}

/* Writes one paragraph; pageBreak starts it on a new page. */
static void AppendParagraph(GString *out, uint8_t format, const char *text, gboolean pageBreak)
{
	if(format == 1)
	{
		g_string_append(out, pageBreak ? "\\page " : "");
		AppendRtf(out, text);
		g_string_append(out, "\\par\n");
	}
	else if(format == 2)
	{
		g_string_append(out, pageBreak ? "<w:p><w:pPr><w:pageBreakBefore/></w:pPr>" : "<w:p>");
		g_string_append(out, "<w:r><w:t xml:space=\"preserve\">");
		AppendXml(out, text);
		g_string_append(out, "</w:t></w:r></w:p>\n");
	}
	else
	{
		g_string_append(out, pageBreak ? "<text:p text:style-name=\"PageBreak\">" : "<text:p>");
		AppendXml(out, text);
		g_string_append(out, "</text:p>\n");
	}
}

static const char *const documentHead[] =
{
	"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Times New Roman;}}\n",
	"<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"
	"<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>\n",
	"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
	"<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\""
	" xmlns:style=\"urn:oasis:names:tc:opendocument:xmlns:style:1.0\""
	" xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\""
	" xmlns:fo=\"urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0\" office:version=\"1.2\">\n"
	"<office:automatic-styles><style:style style:name=\"PageBreak\" style:family=\"paragraph\">"
	"<style:paragraph-properties fo:break-before=\"page\"/></style:style></office:automatic-styles>\n"
	"<office:body><office:text>\n",
};

static const char *const documentTail[] =
{
	"}\n",
	"</w:body></w:document>\n",
	"</office:text></office:body></office:document-content>\n",
};

/* Adds one member to the package; the text must live until zip_close. */
static zip_int64_t AddMember(zip_t *zip, const char *name, const char *text)
{
	zip_source_t *source = zip_source_buffer(zip, text, strlen(text), 0);
	zip_int64_t index = source ? zip_file_add(zip, name, source, ZIP_FL_ENC_UTF_8) : -1;
	if(index < 0)
		zip_source_free(source);
	return index;
}

/* Writes the body as an RTF file or as the DOCX or ODT package around it. */
static uint32_t WriteFile(const char *path, uint8_t format, const char *body)
{
	if(format == 1)
	{
		FILE *file = fopen(path, "wb");
		if(!file)
			return PCVFileCreate;
		gboolean written = fputs(body, file) >= 0;
		return fclose(file) == 0 && written ? 0 : PCVFileCreate;
	}
	int error = 0;
	zip_t *zip = zip_open(path, ZIP_CREATE | ZIP_TRUNCATE, &error);
	if(!zip)
		return PCVFileCreate;
	gboolean added;
	if(format == 2)
		added = AddMember(zip, "[Content_Types].xml",
			"<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"
			"<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
			"<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
			"<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
			"<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/>"
			"</Types>\n") >= 0
			&& AddMember(zip, "_rels/.rels",
			"<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\n"
			"<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
			"<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/>"
			"</Relationships>\n") >= 0
			&& AddMember(zip, "word/document.xml", body) >= 0;
	else
	{
		zip_int64_t mimetype = AddMember(zip, "mimetype", "application/vnd.oasis.opendocument.text");
		added = mimetype >= 0 && zip_set_file_compression(zip, mimetype, ZIP_CM_STORE, 0) == 0
			&& AddMember(zip, "META-INF/manifest.xml",
			"<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
			"<manifest:manifest xmlns:manifest=\"urn:oasis:names:tc:opendocument:xmlns:manifest:1.0\" manifest:version=\"1.2\">"
			"<manifest:file-entry manifest:full-path=\"/\" manifest:media-type=\"application/vnd.oasis.opendocument.text\"/>"
			"<manifest:file-entry manifest:full-path=\"content.xml\" manifest:media-type=\"text/xml\"/>"
			"</manifest:manifest>\n") >= 0
			&& AddMember(zip, "content.xml", body) >= 0;
	}
	if(!added)
	{
		zip_discard(zip);
		return PCVFileCreate;
	}
	return zip_close(zip) == 0 ? 0 : PCVFileCreate;
}

/* Converts the selected pages, or every page when none is selected, to the output file. */
static uint32_t ConvertDocument(Document *document, const uint16_t *outFilePath, uint8_t format, uint8_t formatting, const uint16_t *templateFilePath)
{
	char *path = ToUtf8(outFilePath);
	uint32_t result = 0;
	if(!path || !*path || format < 1 || format > 3 || formatting < 1 || formatting > 3)
		result = PCVWrongParam;
	else if(!(result = CheckTemplate(templateFilePath)))
	{
		gboolean anySelected = FALSE, firstPage = TRUE;
		for(int page = 1; page <= document->pagesNum; page++)
			anySelected |= document->selected[page];
		GString *body = g_string_new(documentHead[format - 1]);
		for(int page = 1; page <= document->pagesNum; page++)
		{
			if(anySelected && !document->selected[page])
				continue;
			PopplerPage *pdfPage = poppler_document_get_page(document->pdf, page - 1);
			char *text = pdfPage ? poppler_page_get_text(pdfPage) : NULL;
			char **lines = g_strsplit(text ? text : "", "\n", -1);
			guint linesNum = g_strv_length(lines);
			if(linesNum > 1 && !*lines[linesNum - 1])
				linesNum--;
			for(guint line = 0; line < linesNum; line++)
				AppendParagraph(body, format, lines[line], !firstPage && line == 0);
			firstPage = FALSE;
			g_strfreev(lines);
			g_free(text);
			g_clear_object(&pdfPage);
		}
		g_string_append(body, documentTail[format - 1]);
		result = WriteFile(path, format, body->str);
		g_string_free(body, TRUE);
	}
	g_free(path);
	return result;
}

/* The licence check: the stand-in refuses every key. */
uint32_t PDF2WordInitialize(const char *pin)
{
	(void)pin;
	return LMLInvalidPIN;
}

uint32_t PDF2Word(const uint16_t *inFilePath, const uint16_t *outFilePath, uint8_t format, uint8_t formatting, const uint16_t *templateFilePath, const char *password)
{
	Document *document = NULL;
	uint32_t result = OpenDocument(inFilePath, password, &document);
	if(!result)
	{
		result = ConvertDocument(document, outFilePath, format, formatting, templateFilePath);
		FreeDocument(document);
	}
	return result;
}

uint32_t PDF2WordOpen(const uint16_t *inFilePath, uint32_t *docID, const uint16_t *templateFilePath, const char *password)
{
	Document *document = NULL;
	uint32_t result = CheckTemplate(templateFilePath);
	if(!result && !(result = OpenDocument(inFilePath, password, &document)))
	{
		if(!documents)
			documents = g_hash_table_new_full(NULL, NULL, NULL, FreeDocument);
		*docID = ++lastDocID;
		g_hash_table_insert(documents, GUINT_TO_POINTER(*docID), document);
	}
	return result;
}

uint32_t PDF2WordGetPagesNum(uint32_t docID, uint32_t *pagesNum)
{
	Document *document = FindDocument(docID);
	if(!document)
		return PCVWrongParam;
	*pagesNum = document->pagesNum;
	return 0;
}

uint32_t PDF2WordSelectPageRange(uint32_t docID, uint32_t firstPageNo, uint32_t lastPageNo)
{
	Document *document = FindDocument(docID);
	if(!document)
		return PCVWrongParam;
	if(firstPageNo == 0 || firstPageNo > lastPageNo || lastPageNo > (uint32_t)document->pagesNum)
		return PCVOutOfRange;
	for(uint32_t page = firstPageNo; page <= lastPageNo; page++)
		document->selected[page] = TRUE;
	return 0;
}

uint32_t PDF2WordSelectPage(uint32_t docID, uint32_t pageNo)
{
	return PDF2WordSelectPageRange(docID, pageNo, pageNo);
}

uint32_t PDF2WordRemoveSelection(uint32_t docID)
{
	Document *document = FindDocument(docID);
	if(!document)
		return PCVWrongParam;
	memset(document->selected, 0, (document->pagesNum + 1) * sizeof(gboolean));
	return 0;
}

uint32_t PDF2WordConvert(uint32_t docID, const uint16_t *outFilePath, uint8_t format, uint8_t formatting, const uint16_t *templateFilePath)
{
	Document *document = FindDocument(docID);
	return document ? ConvertDocument(document, outFilePath, format, formatting, templateFilePath) : PCVWrongParam;
}

uint32_t PDF2WordClose(uint32_t docID)
{
	return documents && g_hash_table_remove(documents, GUINT_TO_POINTER(docID)) ? 0 : PCVWrongParam;
}

/* Releases the documents still open: a later PDF2WordClose of one reports PCVWrongParam. */
void PDF2WordUnInitialize(void)
{
	if(documents)
		g_hash_table_remove_all(documents);
}
