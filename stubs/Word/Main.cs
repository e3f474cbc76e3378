// Stand-in for Word's automation API (Microsoft.Office.Interop.Word): the interfaces WordUtil calls.
// Word does not run here; WordDocx.cs implements them over .docx files.
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Only the members this program uses are declared.
    /// </summary>
    [Guid("DB697253-EFC0-3AE8-818D-308F530CD32F")]
    public enum WdAlertLevel
    {
        wdAlertsNone,
        wdAlertsMessageBox = -2,
        wdAlertsAll = -1
    }
    /// <summary>
    /// Word's Documents collection also offers Add, Close, Count and Item; this stub declares only
    /// Open, so code built on it can open a file but not create or count documents.
    /// </summary>
    [ComImport, Guid("0002096C-0000-0000-C000-000000000046")]
    [DefaultMember("Item")]
    public interface Documents : System.Collections.IEnumerable
    {
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Document Open([In, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnly, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object PasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Revert, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePasswordTemplate, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Visible, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OpenAndRepair, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object DocumentDirection, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object NoEncodingDialog, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object XMLTransform);
    }
    [ComImport, Guid("000209B0-0000-0000-C000-000000000046")]
    public interface Find
    {
        [DispId(22)]
        string Text
        {
            [DispId(22)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(22)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(25)]
        Microsoft.Office.Interop.Word.Replacement Replacement
        {
            [DispId(25)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(31)]
        void ClearFormatting();
        [DispId(444)]
        bool Execute([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FindText, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchCase, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchWholeWord, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchWildcards, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchSoundsLike, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchAllWordForms, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Forward, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Wrap, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Format, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReplaceWith, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Replace, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchKashida, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchDiacritics, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchAlefHamza, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object MatchControl);
    }
    [ComImport, DefaultMember("Item"), Guid("000209A9-0000-0000-C000-000000000046")]
    public interface InlineShapes : System.Collections.IEnumerable
    {
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Word.InlineShape AddPicture([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LinkToFile, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveWithDocument, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Range);
    }
    /// <summary>
    /// Word's Range has many more members, such as Start, Find and Tables; this stub gives only
    /// Text, End, Copy and Paste.
    /// </summary>
    [ComImport, Guid("0002095E-0000-0000-C000-000000000046"), DefaultMember("Text")]
    public interface Range
    {
        [DispId(0)]
        string Text
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(0)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(4)]
        int End
        {
            [DispId(4)]
            get;
            [DispId(4)]
            [param: In]
            set;
        }

        [DispId(120)]
        void Copy();

        [DispId(121)]
        void Paste();
    }
    [ComImport, Guid("000209B1-0000-0000-C000-000000000046")]
    public interface Replacement
    {
        [DispId(15)]
        string Text { 
            [DispId(15)]
            [return: MarshalAs(UnmanagedType.BStr)] 
            get;
            [DispId(15)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(20)]
        void ClearFormatting();
    }
    /// <summary>
    /// Word's Tables also has Add and Count; here only the indexer is declared, so a table can be
    /// fetched but not created or counted.
    /// </summary>
    [ComImport, Guid("0002094D-0000-0000-C000-000000000046")]
    public interface Tables : System.Collections.IEnumerable
    {
        Microsoft.Office.Interop.Word.Table this[[In] int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    [ComImport, Guid("0002094C-0000-0000-C000-000000000046")]
    public interface Rows : System.Collections.IEnumerable
    {
        Microsoft.Office.Interop.Word.Row this[[In] int Index]
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Row Add([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object BeforeRow);
    }
    [ComImport, Guid("00020951-0000-0000-C000-000000000046"), DefaultMember("Range")]
    public interface Table
    {
        [DispId(0)]
        Microsoft.Office.Interop.Word.Range Range
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(101)]
        Microsoft.Office.Interop.Word.Rows Rows
        {
            [DispId(101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Word.Cell Cell([In] int Row, [In] int Column);
    }
    /// <summary>
    /// Word's Selection also carries members such as Range, Start and TypeText; this stub gives
    /// only Find, InlineShapes and InsertFile.
    /// </summary>
    [Guid("00020975-0000-0000-C000-000000000046"), DefaultMember("Text"), ComImport]
    public interface Selection
    {
        [DispId(262)]
        Microsoft.Office.Interop.Word.Find Find {
            [DispId(262)]
            [return: MarshalAs(UnmanagedType.Interface)] 
            get;
        }
        [DispId(411)]
        Microsoft.Office.Interop.Word.InlineShapes InlineShapes
        {
            [DispId(411)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(123)]
        void InsertFile([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Range, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ConfirmConversions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Link, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Attachment);
    }
    [ComImport, Guid("0002094E-0000-0000-C000-000000000046"), DefaultMember("Range")]
    public interface Cell
    {
        [DispId(0)]
        Microsoft.Office.Interop.Word.Range Range
        {
            [DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        float Width
        {
            [DispId(6)]
            get;
            [param: In]
            [DispId(6)]
            set;
        }
        [DispId(200)]
        void Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ShiftCells);
        [DispId(204)]
        void Merge([In, MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Word.Cell MergeTo);
    }
    [ComImport, Guid("00020970-0000-0000-C000-000000000046"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        [DispId(1000)]
        Microsoft.Office.Interop.Word.Application Application
        {
            [DispId(1000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(23)]
        bool Visible { [DispId(23)] get; [DispId(23)] [param: In] set; }
        [DispId(94)]
        WdAlertLevel DisplayAlerts { [DispId(94)] get; [DispId(94)] [param: In] set; }
        [DispId(6)]
        Microsoft.Office.Interop.Word.Documents Documents
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(5)]
        Microsoft.Office.Interop.Word.Selection Selection
        {
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1105)]
        void Quit([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }
    [ComImport, Guid("0002096B-0000-0000-C000-000000000046")]
    public interface Document
    {
        [DispId(1000)]
        Microsoft.Office.Interop.Word.Application Application
        {
            [DispId(1000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(9)]
        Microsoft.Office.Interop.Word.Range Content
        {
            [DispId(9)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(6)]
        Microsoft.Office.Interop.Word.Tables Tables
        {
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(2000)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Word.Range Range([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Start, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object End);
        [DispId(568)]
        void SaveAs2([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileName, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object FileFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LockComments, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Password, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddToRecentFiles, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object WritePassword, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object ReadOnlyRecommended, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object EmbedTrueTypeFonts, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveNativePictureFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveFormsData, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveAsAOCELetter, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object Encoding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object InsertLineBreaks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AllowSubstitutions, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object LineEnding, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object AddBiDiMarks, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object CompatibilityMode);
        [DispId(1105)]
        void Close([In, Optional, MarshalAs(UnmanagedType.Struct)] ref object SaveChanges, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object OriginalFormat, [In, Optional, MarshalAs(UnmanagedType.Struct)] ref object RouteDocument);
    }
    /// <summary>
    /// Word's Row has members such as Cells, Delete and Range; this stub's Row has none, so a row
    /// returned by Rows.Add or the indexer can only be held.
    /// </summary>
    [ComImport, Guid("00020950-0000-0000-C000-000000000046")]
    public interface Row
    {
    }
    /// <summary>
    /// Word's InlineShape exposes Width, Height and Range; this stub's is empty, so the result of
    /// AddPicture offers nothing to adjust.
    /// </summary>
    [ComImport, Guid("000209A8-0000-0000-C000-000000000046")]
    public interface InlineShape
    {
    }
    [Guid("739A8B0A-D71D-3C99-84FF-1E3440263312")]
    public enum WdReplace
    {
        wdReplaceNone,
        wdReplaceOne,
        wdReplaceAll
    }
}
