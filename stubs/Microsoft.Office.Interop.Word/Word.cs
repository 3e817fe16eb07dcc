// Stand-in for Microsoft Word's interop (Microsoft.Office.Interop.Word); Word is a host program and
// is not rebuilt here. Just the members WordPages calls. A document keeps its paragraphs and tables
// in order; positions count those blocks, not characters, so a range at position 0 inserts at the
// document's start. Formatting is kept but not used. SaveAs writes the text, a line a paragraph and
// a table row by row, to the named file.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter }
    public enum WdLineStyle { wdLineStyleSingle }
    public enum WdLineWidth { wdLineWidth050pt }
    public enum WdCellVerticalAlignment { wdCellAlignVerticalCenter }
    public enum WdPreferredWidthType { wdPreferredWidthPoints }
    public enum WdRowHeightRule { wdRowHeightAtLeast }
    public enum WdColor { wdColorAutomatic, wdColorGray15 }

    public class _Application
    {
        public Documents Documents { get; } = new Documents();

        /// <summary>
        /// Does nothing in this stub, whereas Word's Quit closes the Word application.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public class ApplicationClass : _Application { }

    public class Documents
    {
        /// <summary>
        /// Ignores the template and every other argument and returns an empty document, whereas
        /// Word bases the new document on the named template.
        /// </summary>
        public _Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return new _Document();
        }
    }

    public class _Document
    {
        /// <summary>Paragraphs (as their Range's Block) and tables, in document order.</summary>
        internal readonly List<object> Blocks = new List<object>();

        public _Document() { Content = new Range(this, null, 0); }

        public Range Content { get; }

        public Tables Tables { get { return new Tables(this); } }

        /// <summary>
        /// End is ignored here and the result is an empty point at Start, whereas in Word both
        /// Start and End are character positions bounding the range.
        /// </summary>
        public Range Range(ref object Start, ref object End) { return new Range(this, null, (int)Start); }

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat and the other options are ignored and plain text is always written,
            // whereas Word saves in the format that FileFormat names.
            File.WriteAllLines((string)FileName, Blocks.SelectMany(b => b is Table table
                ? table.Cells.Select(row => string.Join("\t", row.Select(cell => cell.Text)))
                : new[] { ((Block)b).Text }));
        }

        /// <summary>
        /// Does nothing in this stub, whereas Word closes the document.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    /// <summary>The text of one paragraph or table cell.</summary>
    internal class Block
    {
        public string Text = "";
    }

    public class Font
    {
        public string Name { get; set; }
        public float Size { get; set; }
        public int Bold { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class Borders
    {
        public WdLineStyle OutsideLineStyle { get; set; }
        public WdLineWidth OutsideLineWidth { get; set; }
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineWidth InsideLineWidth { get; set; }
    }

    public class Cells
    {
        public Borders Borders { get; } = new Borders();
        public WdCellVerticalAlignment VerticalAlignment { get; set; }
    }

    public class Shading
    {
        public WdColor ForegroundPatternColor { get; set; }
        public WdColor BackgroundPatternColor { get; set; }
    }

    /// <summary>A paragraph or cell (Block set), or a place between blocks (Block null, at position).</summary>
    public class Range
    {
        private readonly _Document document;
        private readonly Paragraph paragraph;
        internal Block Block;
        private int position;

        internal Range(_Document document, Block block, int position, Paragraph paragraph = null)
        {
            this.document = document;
            Block = block;
            this.position = position;
            this.paragraph = paragraph;
        }

        public string Text
        {
            get { return Block == null ? "" : Block.Text; }
            set
            {
                if (Block == null)
                    InsertBefore("");
                Block.Text = value;
            }
        }

        public Font Font { get; } = new Font();
        public Borders Borders { get; } = new Borders();
        public Cells Cells { get; } = new Cells();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public Paragraphs Paragraphs { get { return new Paragraphs(document); } }
        public Tables Tables { get { return new Tables(document); } }

        /// <summary>The position after this range.</summary>
        public int End { get { return Block == null ? position : document.Blocks.IndexOf(Block) + 1; } }

        public void InsertBefore(string text)
        {
            if (Block == null)
                document.Blocks.Insert(position, Block = new Block());
            Block.Text = text + Block.Text;
        }

        /// <summary>Starts a new empty paragraph after this one; the range, and its paragraph, go on there.</summary>
        public void InsertParagraphAfter()
        {
            int at = End;
            document.Blocks.Insert(at, Block = new Block());
            if (paragraph != null)
                paragraph.Block = Block;
        }

        public void SetRange(int Start, int End)
        {
            // End is ignored and the range becomes an empty point, whereas Word's SetRange sets
            // both ends.
            Block = null;
            position = Start;
        }

        internal int Position { get { return position; } }
    }

    public class Paragraph
    {
        internal Block Block;
        private readonly _Document document;

        internal Paragraph(_Document document, Block block)
        {
            this.document = document;
            Block = block;
        }

        public Range Range { get { return new Range(document, Block, 0, this); } }
        public float LeftIndent { get; set; }
        public ParagraphFormat Format { get; } = new ParagraphFormat();
    }

    public class Paragraphs
    {
        private readonly _Document document;

        internal Paragraphs(_Document document) { this.document = document; }

        /// <summary>A new empty paragraph at the end of the document.</summary>
        public Paragraph Add(ref object Range)
        {
            // The Range argument is ignored and the paragraph always goes last, whereas Word adds
            // the new paragraph before the given range.
            Block block = new Block();
            document.Blocks.Add(block);
            return new Paragraph(document, block);
        }
    }

    public class Tables
    {
        private readonly _Document document;

        internal Tables(_Document document) { this.document = document; }

        /// <summary>The Index-th table of the document, counted from 1 in document order.</summary>
        public Table this[int Index] { get { return document.Blocks.OfType<Table>().ElementAt(Index - 1); } }

        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            Table table = new Table(NumRows, NumColumns);
            document.Blocks.Insert(Range.Block == null ? Range.Position : Range.End, table);
            return table;
        }
    }

    public class Table
    {
        internal readonly Block[][] Cells;

        internal Table(int rows, int columns)
        {
            Cells = Enumerable.Range(0, rows).Select(r => Enumerable.Range(0, columns).Select(c => new Block()).ToArray()).ToArray();
        }

        /// <summary>
        /// This range belongs to no document and does not cover the cells, unlike Word's
        /// Table.Range, which spans the whole table.
        /// </summary>
        public Range Range { get; } = new Range(null, null, 0);
        public Columns Columns { get; } = new Columns();
        public Rows Rows { get; } = new Rows();

        public Cell Cell(int Row, int Column) { return new Cell(Cells[Row - 1][Column - 1]); }
    }

    public class Cell
    {
        internal Cell(Block block) { Range = new Range(null, block, 0); }

        public Range Range { get; }
    }

    public class Column
    {
        public float PreferredWidth { get; set; }
        public Shading Shading { get; } = new Shading();
    }

    public class Columns
    {
        private readonly Dictionary<int, Column> columns = new Dictionary<int, Column>();

        public WdPreferredWidthType PreferredWidthType { get; set; }
        public float PreferredWidth { get; set; }
        public Column this[int Index] { get { return columns.TryGetValue(Index, out Column c) ? c : columns[Index] = new Column(); } }
    }

    public class Row
    {
        public Shading Shading { get; } = new Shading();
    }

    public class Rows
    {
        private readonly Dictionary<int, Row> rows = new Dictionary<int, Row>();

        public WdRowHeightRule HeightRule { get; set; }
        public float Height { get; set; }
        public Row this[int Index] { get { return rows.TryGetValue(Index, out Row r) ? r : rows[Index] = new Row(); } }
    }
}
