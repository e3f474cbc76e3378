// Stand-in for Word (Microsoft.Office.Interop.Word): Word does not run here. These classes do what
// the add-in's WordUtil asks of Word, and no more, directly on .docx files (a zip of XML parts).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class ApplicationClass : Application
    {
        internal static XElement Clipboard;
        private readonly WordDocuments m_documents;

        public ApplicationClass() { m_documents = new WordDocuments(this); }
        public Application Application { get { return this; } }
        public bool Visible { get; set; }
        public WdAlertLevel DisplayAlerts { get; set; }
        public Documents Documents { get { return m_documents; } }
        /// <summary>
        /// Returns the selection of the last opened document, not that of the active window as in
        /// Word.
        /// </summary>
        public Selection Selection { get { return m_documents.Last().Selection; } }
        /// <summary>
        /// Does nothing and ignores its arguments, where Word would quit and act on SaveChanges.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    internal class WordDocuments : Documents
    {
        private readonly ApplicationClass m_app;
        private readonly List<WordDocument> m_list = new List<WordDocument>();
        public WordDocuments(ApplicationClass app) { m_app = app; }
        public WordDocument Last() { return m_list.Last(); }
        public IEnumerator GetEnumerator() { return m_list.GetEnumerator(); }

        /// <summary>
        /// Only FileName is used. The file is read wholly into memory, and every other option,
        /// ReadOnly included, is ignored, unlike Word.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            WordDocument doc = new WordDocument(m_app, (string)FileName);
            m_list.Add(doc);
            return doc;
        }
    }

    /// <summary>The parts of a .docx file, with its body, relationships and content types as XML.</summary>
    internal class Package
    {
        public static readonly XNamespace W = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        public static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        public static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
        private static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";
        private static readonly XNamespace Ct = "http://schemas.openxmlformats.org/package/2006/content-types";
        private const string DocPart = "word/document.xml", RelsPart = "word/_rels/document.xml.rels", TypesPart = "[Content_Types].xml";

        public readonly Dictionary<string, byte[]> Parts = new Dictionary<string, byte[]>();
        public readonly XDocument Doc, Rels, Types;

        public Package(string file)
        {
            using (ZipArchive zip = ZipFile.OpenRead(file))
                foreach (ZipArchiveEntry e in zip.Entries)
                    using (Stream s = e.Open())
                    using (MemoryStream m = new MemoryStream()) { s.CopyTo(m); Parts[e.FullName] = m.ToArray(); }
            Doc = Load(DocPart);
            Rels = Parts.ContainsKey(RelsPart) ? Load(RelsPart) : new XDocument(new XElement(Rel + "Relationships"));
            Types = Load(TypesPart);
        }

        private XDocument Load(string part) { return XDocument.Load(new MemoryStream(Parts[part])); }

        public XElement Body { get { return Doc.Root.Element(W + "body"); } }

        /// <summary>Body elements other than the section properties.</summary>
        public IEnumerable<XElement> Blocks { get { return Body.Elements().Where(e => e.Name != W + "sectPr"); } }

        /// <summary>Adds an element at the end of the body, ahead of the section properties.</summary>
        public void Append(XElement e)
        {
            XElement sect = Body.Element(W + "sectPr");
            if (sect != null) sect.AddBeforeSelf(e); else Body.Add(e);
        }

        /// <summary>Stores a picture as a new part and returns the relationship id that points at it.</summary>
        public string AddImage(byte[] data, string extension)
        {
            int n = 1;
            while (Parts.ContainsKey("word/media/image" + n + extension)) n++;
            Parts["word/media/image" + n + extension] = data;
            string ext = extension.TrimStart('.').ToLowerInvariant();
            if (!Types.Root.Elements(Ct + "Default").Any(d => ((string)d.Attribute("Extension")).ToLowerInvariant() == ext))
                Types.Root.AddFirst(new XElement(Ct + "Default", new XAttribute("Extension", ext), new XAttribute("ContentType", "image/" + ext)));
            string id = "rIdImage" + n;
            Rels.Root.Add(new XElement(Rel + "Relationship", new XAttribute("Id", id),
                new XAttribute("Type", "http://schemas.openxmlformats.org/officeDocument/2006/relationships/image"),
                new XAttribute("Target", "media/image" + n + extension)));
            return id;
        }

        /// <summary>The bytes of the part that a relationship id points at.</summary>
        public byte[] Target(string id, out string extension)
        {
            string target = (string)Rels.Root.Elements(Rel + "Relationship").First(r => (string)r.Attribute("Id") == id).Attribute("Target");
            extension = Path.GetExtension(target);
            return Parts["word/" + target];
        }

        public void Save(string file)
        {
            Parts[DocPart] = Bytes(Doc);
            Parts[RelsPart] = Bytes(Rels);
            Parts[TypesPart] = Bytes(Types);
            using (FileStream fs = new FileStream(file, FileMode.Create))
            using (ZipArchive zip = new ZipArchive(fs, ZipArchiveMode.Create))
                foreach (var part in Parts)
                    using (Stream s = zip.CreateEntry(part.Key).Open()) s.Write(part.Value, 0, part.Value.Length);
        }

        private static byte[] Bytes(XDocument x)
        {
            using (MemoryStream m = new MemoryStream()) { x.Save(m); return m.ToArray(); }
        }

        /// <summary>A paragraph holding the text, or an empty one.</summary>
        public static XElement Paragraph(string text)
        {
            XElement p = new XElement(W + "p");
            if (!string.IsNullOrEmpty(text))
                p.Add(new XElement(W + "r", new XElement(W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text)));
            return p;
        }
    }

    internal class WordDocument : Document
    {
        private readonly ApplicationClass m_app;
        internal readonly Package Package;
        internal readonly WordSelection Selection;

        public WordDocument(ApplicationClass app, string file)
        {
            m_app = app;
            Package = new Package(file);
            Selection = new WordSelection(this);
        }

        public Application Application { get { return m_app; } }

        /// <summary>Positions count one per character and one per paragraph mark, as in Word.</summary>
        internal int ContentEnd
        {
            get { return Package.Body.Descendants(Package.W + "t").Sum(t => t.Value.Length) + Package.Body.Descendants(Package.W + "p").Count(); }
        }

        public Range Content { get { return new WordRange(this, null, 0, ContentEnd); } }
        public Tables Tables { get { return new WordTables(this); } }

        public Range Range(ref object Start, ref object End)
        {
            return new WordRange(this, null, Convert.ToInt32(Start), Convert.ToInt32(End));
        }

        public void SaveAs2(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks, ref object CompatibilityMode)
        {
            // FileFormat and the other options are ignored; the package is always written as a
            // .docx zip.
            Package.Save((string)FileName);
        }

        /// <summary>
        /// The body is empty: nothing is saved or released, and the document stays in Documents,
        /// unlike Word's Close.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    /// <summary>
    /// A range over a cell or a table (element set), or a position in the body (element null); only
    /// the end of the body, Content.End - 1, takes text and pasted tables.
    /// </summary>
    internal class WordRange : Range
    {
        private readonly WordDocument m_doc;
        private readonly XElement m_element;
        private readonly int m_start;

        public WordRange(WordDocument doc, XElement element, int start, int end)
        {
            m_doc = doc; m_element = element; m_start = start; End = end;
        }

        public int End { get; set; }

        public string Text
        {
            // Joins the text runs only, with no paragraph marks or end-of-cell marker, whereas
            // Word's Text of a cell ends with a carriage return and a bell character.
            get { return string.Concat((m_element ?? m_doc.Package.Body).Descendants(Package.W + "t").Select(t => t.Value)); }
            set
            {
                if (m_element != null)
                {
                    m_element.Elements(Package.W + "p").Remove();
                    m_element.Add(Package.Paragraph(value));
                    return;
                }
                string[] lines = value.Split(new[] { "\r\n" }, StringSplitOptions.None);
                XElement last = AtEnd().Blocks.Last();
                if (last.Name == Package.W + "p") last.Add(Package.Paragraph(lines[0]).Elements());
                else m_doc.Package.Append(Package.Paragraph(lines[0]));
                foreach (string line in lines.Skip(1)) m_doc.Package.Append(Package.Paragraph(line));
            }
        }

        /// <summary>
        /// A static field stands in for the system clipboard, so nothing leaves this process,
        /// unlike Word's Copy.
        /// </summary>
        public void Copy() { ApplicationClass.Clipboard = new XElement(m_element); }

        public void Paste()
        {
            AtEnd().Append(new XElement(ApplicationClass.Clipboard));
            m_doc.Package.Append(Package.Paragraph(null));
        }

        private Package AtEnd()
        {
            if (m_start != m_doc.ContentEnd - 1) throw new NotSupportedException("Only the end of the document can be edited");
            return m_doc.Package;
        }
    }

    internal class WordSelection : Selection
    {
        private readonly WordDocument m_doc;
        /// <summary>The text found by the last Find, and where in it.</summary>
        internal XElement FoundText;
        internal int FoundStart, FoundLength;
        /// <summary>The body element that inserted files go ahead of.</summary>
        private XElement m_anchor;

        public WordSelection(WordDocument doc)
        {
            m_doc = doc;
            m_anchor = doc.Package.Blocks.FirstOrDefault();
        }

        public Find Find { get { return new WordFind(m_doc); } }
        public InlineShapes InlineShapes { get { return new WordInlineShapes(m_doc); } }

        public void InsertFile(string FileName, ref object Range, ref object ConfirmConversions, ref object Link, ref object Attachment)
        {
            // Range is ignored. The blocks go ahead of the body's first block as it stood when the
            // document was opened, where Word inserts at the current selection.
            Package source = new Package(FileName);
            foreach (XElement block in source.Blocks)
            {
                XElement copy = new XElement(block);
                foreach (XAttribute embed in copy.Descendants(Package.A + "blip").Attributes(Package.R + "embed"))
                {
                    string extension;
                    byte[] data = source.Target(embed.Value, out extension);
                    embed.Value = m_doc.Package.AddImage(data, extension);
                }
                if (m_anchor != null) m_anchor.AddBeforeSelf(copy); else m_doc.Package.Append(copy);
            }
        }
    }

    internal class WordReplacement : Replacement
    {
        public string Text { get; set; }
        public void ClearFormatting() { }
    }

    internal class WordFind : Find
    {
        private readonly WordDocument m_doc;
        public WordFind(WordDocument doc) { m_doc = doc; }
        public string Text { get; set; }
        public Replacement Replacement { get; } = new WordReplacement();
        public void ClearFormatting() { }

        /// <summary>Replace 2 (wdReplaceAll) replaces every occurrence; otherwise the first one becomes the selection.</summary>
        public bool Execute([Optional] ref object FindText, [Optional] ref object MatchCase, [Optional] ref object MatchWholeWord, [Optional] ref object MatchWildcards, [Optional] ref object MatchSoundsLike, [Optional] ref object MatchAllWordForms, [Optional] ref object Forward, [Optional] ref object Wrap, [Optional] ref object Format, [Optional] ref object ReplaceWith, [Optional] ref object Replace, [Optional] ref object MatchKashida, [Optional] ref object MatchDiacritics, [Optional] ref object MatchAlefHamza, [Optional] ref object MatchControl)
        {
            // Matching is a case-sensitive substring test inside single text runs. MatchCase,
            // Wrap, Forward and the other flags are ignored, so text split over runs is not found,
            // which Word would find.
            string find = FindText as string ?? Text;
            string with = ReplaceWith as string ?? Replacement.Text;
            int mode = Replace is IConvertible ? Convert.ToInt32(Replace) : 0;
            List<XElement> hits = m_doc.Package.Body.Descendants(Package.W + "t").Where(t => t.Value.Contains(find)).ToList();
            // Only wdReplaceAll replaces. Any other mode, wdReplaceOne included, just records the
            // first hit as the selection, where Word would replace that hit.
            if (mode == (int)WdReplace.wdReplaceAll)
            {
                foreach (XElement t in hits) { t.Value = t.Value.Replace(find, with); t.SetAttributeValue(XNamespace.Xml + "space", "preserve"); }
            }
            else if (hits.Count > 0)
            {
                m_doc.Selection.FoundText = hits[0];
                m_doc.Selection.FoundStart = hits[0].Value.IndexOf(find);
                m_doc.Selection.FoundLength = find.Length;
            }
            return hits.Count > 0;
        }
    }

    internal class WordInlineShape : InlineShape { }

    internal class WordInlineShapes : InlineShapes
    {
        private readonly WordDocument m_doc;
        public WordInlineShapes(WordDocument doc) { m_doc = doc; }

        public IEnumerator GetEnumerator()
        {
            // Counts every picture in the body, not only those in the selection as Word's
            // Selection.InlineShapes does.
            return m_doc.Package.Body.Descendants(Package.W + "drawing").Select(d => new WordInlineShape()).GetEnumerator();
        }

        /// <summary>Puts the picture, embedded, in place of the selected text.</summary>
        public InlineShape AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            // Range and LinkToFile are ignored. The picture goes in place of the text found by the
            // last Find and gets a fixed extent whatever the picture's own size, whereas Word uses
            // Range and the picture's size.
            WordSelection sel = m_doc.Selection;
            string id = m_doc.Package.AddImage(File.ReadAllBytes(FileName), Path.GetExtension(FileName));
            int n = m_doc.Package.Body.Descendants(Package.W + "drawing").Count() + 1;
            XElement picture = XElement.Parse(string.Format(
                "<w:r xmlns:w='{0}' xmlns:r='{1}' xmlns:a='{2}' xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing' xmlns:pic='http://schemas.openxmlformats.org/drawingml/2006/picture'>" +
                "<w:drawing><wp:inline><wp:extent cx='3657600' cy='2743200'/><wp:docPr id='{3}' name='Picture {3}'/>" +
                "<a:graphic><a:graphicData uri='http://schemas.openxmlformats.org/drawingml/2006/picture'><pic:pic>" +
                "<pic:nvPicPr><pic:cNvPr id='{3}' name='Picture {3}'/><pic:cNvPicPr/></pic:nvPicPr>" +
                "<pic:blipFill><a:blip r:embed='{4}'/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x='0' y='0'/><a:ext cx='3657600' cy='2743200'/></a:xfrm><a:prstGeom prst='rect'><a:avLst/></a:prstGeom></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing></w:r>",
                Package.W, Package.R, Package.A, n, id));
            XElement run = sel.FoundText.Parent;
            string text = sel.FoundText.Value;
            sel.FoundText.Value = text.Substring(0, sel.FoundStart);
            run.AddAfterSelf(picture, new XElement(run.Name, run.Elements(Package.W + "rPr"),
                new XElement(Package.W + "t", new XAttribute(XNamespace.Xml + "space", "preserve"), text.Substring(sel.FoundStart + sel.FoundLength))));
            return new WordInlineShape();
        }
    }

    internal class WordTables : Tables
    {
        private readonly WordDocument m_doc;
        public WordTables(WordDocument doc) { m_doc = doc; }
        private List<XElement> List { get { return m_doc.Package.Body.Elements(Package.W + "tbl").ToList(); } }
        public IEnumerator GetEnumerator() { return List.Select(t => new WordTable(m_doc, t)).GetEnumerator(); }
        public Table this[int Index] { get { return new WordTable(m_doc, WordTable.At(List, Index)); } }
    }

    internal class WordTable : Table
    {
        private readonly WordDocument m_doc;
        internal readonly XElement Element;
        public WordTable(WordDocument doc, XElement tbl) { m_doc = doc; Element = tbl; }

        /// <summary>The one-based item, or the error Word gives for one that does not exist.</summary>
        internal static XElement At(List<XElement> list, int index)
        {
            if (index < 1 || index > list.Count) throw new COMException("The requested member of the collection does not exist.");
            return list[index - 1];
        }

        public Range Range { get { return new WordRange(m_doc, Element, 0, 0); } }
        public Rows Rows { get { return new WordRows(this); } }

        public Cell Cell(int Row, int Column)
        {
            XElement tr = At(Element.Elements(Package.W + "tr").ToList(), Row);
            return new WordCell(m_doc, At(tr.Elements(Package.W + "tc").ToList(), Column));
        }
    }

    internal class WordRow : Row
    {
        internal readonly XElement Element;
        public WordRow(XElement tr) { Element = tr; }
    }

    internal class WordRows : Rows
    {
        private readonly WordTable m_table;
        public WordRows(WordTable table) { m_table = table; }
        private List<XElement> List { get { return m_table.Element.Elements(Package.W + "tr").ToList(); } }
        public IEnumerator GetEnumerator() { return List.Select(r => new WordRow(r)).GetEnumerator(); }
        public Row this[int Index] { get { return new WordRow(WordTable.At(List, Index)); } }

        /// <summary>Inserts an empty row shaped like BeforeRow, ahead of it (at the end without one).</summary>
        public Row Add(ref object BeforeRow)
        {
            WordRow before = BeforeRow as WordRow;
            XElement row = new XElement(before != null ? before.Element : List.Last());
            foreach (XElement tc in row.Elements(Package.W + "tc"))
            {
                tc.Elements(Package.W + "p").Remove();
                tc.Add(Package.Paragraph(null));
            }
            if (before != null) before.Element.AddBeforeSelf(row); else m_table.Element.Add(row);
            return new WordRow(row);
        }
    }

    internal class WordCell : Cell
    {
        private readonly WordDocument m_doc;
        private readonly XElement m_tc;
        public WordCell(WordDocument doc, XElement tc) { m_doc = doc; m_tc = tc; }

        public Range Range { get { return new WordRange(m_doc, m_tc, 0, 0); } }

        private XElement Properties
        {
            get
            {
                XElement pr = m_tc.Element(Package.W + "tcPr");
                if (pr == null) m_tc.AddFirst(pr = new XElement(Package.W + "tcPr"));
                return pr;
            }
        }

        private int Span
        {
            get { return (int?)Properties.Element(Package.W + "gridSpan")?.Attribute(Package.W + "val") ?? 1; }
            set { Properties.SetElementValue(Package.W + "gridSpan", null); Properties.Add(new XElement(Package.W + "gridSpan", new XAttribute(Package.W + "val", value))); }
        }

        /// <summary>Width in points; the file keeps twentieths of a point.</summary>
        public float Width
        {
            get { return ((int?)Properties.Element(Package.W + "tcW")?.Attribute(Package.W + "w") ?? 0) / 20f; }
            set
            {
                Properties.SetElementValue(Package.W + "tcW", null);
                Properties.AddFirst(new XElement(Package.W + "tcW", new XAttribute(Package.W + "w", (int)(value * 20)), new XAttribute(Package.W + "type", "dxa")));
            }
        }

        /// <summary>Removes the cell; the rest of its row shifts left, and a row left with no cell goes.</summary>
        public void Delete(ref object ShiftCells)
        {
            // ShiftCells is ignored and the row always closes up to the left, whereas Word follows
            // the shift it is given.
            XElement tr = m_tc.Parent;
            m_tc.Remove();
            if (!tr.Elements(Package.W + "tc").Any()) tr.Remove();
        }

        /// <summary>Joins MergeTo into this cell, which then spans both.</summary>
        public void Merge(Cell MergeTo)
        {
            // Every merge is treated as side by side in one row, widening this cell through
            // gridSpan, though Word can also merge cells stacked in a column.
            WordCell other = (WordCell)MergeTo;
            float width = Width + other.Width;
            Span = Span + other.Span;
            Width = width;
            m_tc.Add(other.m_tc.Elements(Package.W + "p").Where(p => p.Descendants(Package.W + "t").Any()));
            other.m_tc.Remove();
        }
    }
}
