// Tables of the Novacode DocX stand-in (see DocX.cs).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum TableBorderType
    {
        Top,
        Bottom,
        Left,
        Right,
        InsideH,
        InsideV
    }

    /// <summary>
    /// Only left and right exist here. Novacode's TableCellMarginType also has top and bottom.
    /// </summary>
    public enum TableCellMarginType
    {
        left,
        right
    }

    /// <summary>
    /// Only the single style exists here, and ToXml writes a single line whatever the style.
    /// Novacode's BorderStyle has many more.
    /// </summary>
    public enum BorderStyle
    {
        Tcbs_single
    }

    /// <summary>The value is the line width in eighths of a point.</summary>
    public enum BorderSize
    {
        two = 4
    }

    /// <summary>
    /// Only Center exists here. Novacode's VerticalAlignment also has Top and Bottom.
    /// </summary>
    public enum VerticalAlignment
    {
        Center
    }

    public class Border
    {
        internal readonly BorderStyle Tcbs;
        internal readonly BorderSize Size;
        internal readonly int Space;
        internal readonly Color Color;

        public Border(BorderStyle tcbs, BorderSize size, int space, Color color)
        {
            Tcbs = tcbs;
            Size = size;
            Space = space;
            Color = color;
        }

        internal T ToXml<T>() where T : W.BorderType, new()
        {
            return new T
            {
                Val = W.BorderValues.Single,
                Size = (uint)Size,
                Space = (uint)Math.Max(0, Space),
                Color = string.Format("{0:X2}{1:X2}{2:X2}", Color.R, Color.G, Color.B)
            };
        }
    }

    public class Table
    {
        internal readonly W.Table Xml;
        private readonly W.TableProperties _properties;
        private readonly W.TableGrid _grid = new W.TableGrid();

        internal Table(int rowCount, int columnCount, int columnWidth)
        {
            _properties = new W.TableProperties(new W.TableLayout { Type = W.TableLayoutValues.Fixed });
            for (int i = 0; i < columnCount; i++)
            {
                _grid.Append(new W.GridColumn { Width = columnWidth.ToString() });
            }
            Xml = new W.Table(_properties, _grid);
            Rows = new List<Row>();
            for (int i = 0; i < rowCount; i++)
            {
                Row row = new Row(columnCount, columnWidth);
                Rows.Add(row);
                Xml.Append(row.Xml);
            }
            UpdateTableWidth();
        }

        public List<Row> Rows { get; }

        public void SetBorder(TableBorderType borderType, Border border)
        {
            W.TableBorders borders = _properties.TableBorders ?? (_properties.TableBorders = new W.TableBorders());
            switch (borderType)
            {
                case TableBorderType.Top:
                    borders.TopBorder = border.ToXml<W.TopBorder>();
                    break;
                case TableBorderType.Bottom:
                    borders.BottomBorder = border.ToXml<W.BottomBorder>();
                    break;
                case TableBorderType.Left:
                    borders.LeftBorder = border.ToXml<W.LeftBorder>();
                    break;
                case TableBorderType.Right:
                    borders.RightBorder = border.ToXml<W.RightBorder>();
                    break;
                case TableBorderType.InsideH:
                    borders.InsideHorizontalBorder = border.ToXml<W.InsideHorizontalBorder>();
                    break;
                case TableBorderType.InsideV:
                    borders.InsideVerticalBorder = border.ToXml<W.InsideVerticalBorder>();
                    break;
            }
        }

        /// <summary>The default inner margin of the cells, in twentieths of a point.</summary>
        public void SetTableCellMargin(TableCellMarginType type, double margin)
        {
            W.TableCellMarginDefault margins = _properties.TableCellMarginDefault
                ?? (_properties.TableCellMarginDefault = new W.TableCellMarginDefault());
            short width = (short)Math.Max(0, Math.Min(short.MaxValue, Math.Round(margin)));
            if (type == TableCellMarginType.left)
                margins.TableCellLeftMargin = new W.TableCellLeftMargin { Width = width, Type = W.TableWidthValues.Dxa };
            else
                margins.TableCellRightMargin = new W.TableCellRightMargin { Width = width, Type = W.TableWidthValues.Dxa };
        }

        /// <summary>The width of one column, in twentieths of a point.</summary>
        public void SetColumnWidth(int index, double width)
        {
            List<W.GridColumn> columns = _grid.Elements<W.GridColumn>().ToList();
            columns[index].Width = ((int)Math.Max(0, Math.Round(width))).ToString();
            List<int> widths = columns.Select(c => int.Parse(c.Width.Value)).ToList();
            foreach (Row row in Rows)
            {
                int column = 0;
                foreach (Cell cell in row.Cells)
                {
                    int span = cell.Span;
                    cell.Width = widths.Skip(column).Take(span).Sum();
                    column += span;
                }
            }
            UpdateTableWidth();
        }

        private void UpdateTableWidth()
        {
            int width = _grid.Elements<W.GridColumn>().Sum(c => int.Parse(c.Width.Value));
            _properties.TableWidth = new W.TableWidth { Width = width.ToString(), Type = W.TableWidthUnitValues.Dxa };
        }
    }

    public class Row
    {
        internal readonly W.TableRow Xml = new W.TableRow();

        internal Row(int columnCount, int columnWidth)
        {
            Cells = new List<Cell>();
            for (int i = 0; i < columnCount; i++)
            {
                Cell cell = new Cell(columnWidth);
                Cells.Add(cell);
                Xml.Append(cell.Xml);
            }
        }

        public List<Cell> Cells { get; }

        /// <summary>The least height of the row, in pixels (96 dpi).</summary>
        public double Height
        {
            set
            {
                W.TableRowProperties properties = Xml.TableRowProperties ?? Xml.PrependChild(new W.TableRowProperties());
                properties.RemoveAllChildren<W.TableRowHeight>();
                properties.Append(new W.TableRowHeight
                {
                    Val = (uint)Math.Max(0, Math.Round(value * 15)),
                    HeightType = W.HeightRuleValues.AtLeast
                });
            }
        }

        /// <summary>Merges the cells startIndex..endIndex into the first; their paragraphs move into it.</summary>
        public void MergeCells(int startIndex, int endIndex)
        {
            Cell first = Cells[startIndex];
            int span = first.Span;
            int width = first.Width;
            for (int i = startIndex + 1; i <= endIndex; i++)
            {
                Cell cell = Cells[i];
                span += cell.Span;
                width += cell.Width;
                foreach (OpenXmlElement content in cell.Xml.ChildElements.Where(e => !(e is W.TableCellProperties)).ToList())
                {
                    content.Remove();
                    first.Xml.Append(content);
                }
                cell.Xml.Remove();
            }
            Cells.RemoveRange(startIndex + 1, endIndex - startIndex);
            first.Span = span;
            first.Width = width;
        }
    }

    public class Cell
    {
        internal readonly W.TableCell Xml;
        private readonly W.TableCellProperties _properties = new W.TableCellProperties();

        internal Cell(int width)
        {
            Xml = new W.TableCell(_properties, new W.Paragraph());
            Width = width;
        }

        public List<Paragraph> Paragraphs => Paragraph.ListOf(Xml);

        /// <summary>The caller only centres.</summary>
        public VerticalAlignment VerticalAlignment
        {
            // The value given is never read, so the cell is always centred. Novacode applies the
            // value passed.
            set
            {
                _properties.TableCellVerticalAlignment = new W.TableCellVerticalAlignment { Val = W.TableVerticalAlignmentValues.Center };
            }
        }

        /// <summary>Removes the paragraph at index; false when there is none. A cell keeps at least one paragraph.</summary>
        public bool RemoveParagraphAt(int index)
        {
            W.Paragraph paragraph = Xml.Elements<W.Paragraph>().ElementAtOrDefault(index);
            if (paragraph == null)
                return false;
            paragraph.Remove();
            if (!Xml.Elements<W.Paragraph>().Any())
                Xml.Append(new W.Paragraph());
            return true;
        }

        internal int Span
        {
            get { return _properties.GridSpan?.Val?.Value ?? 1; }
            set { _properties.GridSpan = value > 1 ? new W.GridSpan { Val = value } : null; }
        }

        internal int Width
        {
            get { return int.Parse(_properties.TableCellWidth?.Width?.Value ?? "0"); }
            set { _properties.TableCellWidth = new W.TableCellWidth { Width = value.ToString(), Type = W.TableWidthUnitValues.Dxa }; }
        }
    }
}
