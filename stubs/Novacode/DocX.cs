// Stand-in for the Novacode DocX library, written for this program: it has only the types and
// members that hstReport/evteVanHstReport.cs uses, and writes real .docx files through
// DocumentFormat.OpenXml.
//
// Units, as the caller uses them: page size and margins in points; Row.Height and picture sizes
// in pixels at 96 dpi; column widths and cell margins in twentieths of a point.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    public enum DocumentTypes
    {
        Document
    }

    /// <summary>Only named by the caller in a using alias.</summary>
    public enum TableDesign
    {
    }

    public class DocX
    {
        private const int PageWidthTwips = 11906;    // A4
        private const int PageHeightTwips = 16838;

        private readonly string _path;
        private readonly W.Body _body = new W.Body();
        private readonly List<Image> _images = new List<Image>();

        private DocX(string path)
        {
            _path = path;
            MarginTop = 72;
            MarginBottom = 72;
            MarginLeft = 90;
            MarginRight = 90;
            Headers = new Headers();
            Footers = new Footers();
        }

        /// <summary>Starts an empty document in memory; nothing is written until Save().</summary>
        public static DocX Create(string filename, DocumentTypes documentType)
        {
            return new DocX(filename);
        }

        public float MarginTop { get; set; }

        public float MarginBottom { get; set; }

        public float MarginLeft { get; set; }

        public float MarginRight { get; set; }

        /// <summary>
        /// Read-only and fixed at A4 in this stub; in DocX, PageWidth and PageHeight also have
        /// setters that change the page size.
        /// </summary>
        public float PageWidth => PageWidthTwips / 20f;

        public float PageHeight => PageHeightTwips / 20f;

        public Headers Headers { get; }

        public Footers Footers { get; }

        public void AddHeaders()
        {
            // Only the odd (default) header is made here, whereas DocX's AddHeaders also creates
            // even-page and first-page headers, which this stub lacks.
            Headers.odd = new Header();
        }

        public void AddFooters()
        {
            // Likewise only the odd footer is made, unlike DocX, which also adds even-page and
            // first-page footers.
            Footers.odd = new Footer();
        }

        public Paragraph InsertParagraph()
        {
            W.Paragraph paragraph = _body.AppendChild(new W.Paragraph());
            return new Paragraph(paragraph);
        }

        public Table InsertTable(int rowCount, int columnCount)
        {
            int textWidth = PageWidthTwips - (int)Math.Round((MarginLeft + MarginRight) * 20);
            Table table = new Table(rowCount, columnCount, Math.Max(textWidth, 20 * columnCount) / columnCount);
            _body.Append(table.Xml);
            return table;
        }

        /// <summary>
        /// Reads the picture file now (the caller reuses one file name for every picture). The caller
        /// adds only the EMF pictures it draws.
        /// </summary>
        public Image AddImage(string filename)
        {
            // The content type is always image/x-emf whatever the file's extension, whereas DocX
            // picks it from the extension.
            return AddImage(File.ReadAllBytes(filename), "image/x-emf", Path.GetFileName(filename));
        }

        /// <summary>
        /// Copies the body of another document, with its pictures, to the end of this one (the caller
        /// only appends). The other document's headers, footers and page settings are not copied.
        /// </summary>
        public void InsertDocument(DocX remote_document, bool append)
        {
            Dictionary<string, string> ids = new Dictionary<string, string>();
            foreach (Image image in remote_document._images)
            {
                ids[image.Id] = AddImage(image.Data, image.ContentType, image.Name).Id;
            }
            List<OpenXmlElement> elements = remote_document._body.ChildElements.Select(e => e.CloneNode(true)).ToList();
            foreach (A.Blip blip in elements.SelectMany(e => e.Descendants<A.Blip>()))
            {
                blip.Embed = ids[blip.Embed.Value];
            }
            // append is ignored, so the copied body always goes at the end; in DocX, append false
            // puts it before the existing content.
            _body.Append(elements);
        }

        /// <summary>Ends the current section; the next content starts a new section on a new page.</summary>
        public void InsertSectionPageBreak(bool trackChanges)
        {
            // The section properties are filled in by Save(), from the final page settings.
            _body.Append(new W.Paragraph(new W.ParagraphProperties(new W.SectionProperties())));
        }

        public void Save()
        {
            W.Document document = new W.Document((W.Body)_body.CloneNode(true));
            document.AddNamespaceDeclaration("w", "http://schemas.openxmlformats.org/wordprocessingml/2006/main");
            document.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
            document.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
            document.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
            document.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");

            using (WordprocessingDocument package = WordprocessingDocument.Create(_path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = package.AddMainDocumentPart();
                W.SectionProperties section = new W.SectionProperties();
                if (Headers.odd != null)
                {
                    HeaderPart part = main.AddNewPart<HeaderPart>("rIdHeader1");
                    part.Header = (W.Header)Headers.odd.Xml.CloneNode(true);
                    section.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = "rIdHeader1" });
                }
                if (Footers.odd != null)
                {
                    FooterPart part = main.AddNewPart<FooterPart>("rIdFooter1");
                    part.Footer = (W.Footer)Footers.odd.Xml.CloneNode(true);
                    section.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = "rIdFooter1" });
                }
                foreach (Image image in _images)
                {
                    using (MemoryStream stream = new MemoryStream(image.Data))
                    {
                        main.AddImagePart(image.ContentType, image.Id).FeedData(stream);
                    }
                }

                int top = Twips(MarginTop);
                int bottom = Twips(MarginBottom);
                section.Append(
                    new W.PageSize { Width = (uint)PageWidthTwips, Height = (uint)PageHeightTwips },
                    new W.PageMargin
                    {
                        Top = top,
                        Bottom = bottom,
                        Left = (uint)Twips(MarginLeft),
                        Right = (uint)Twips(MarginRight),
                        Header = (uint)Math.Min(720, top / 2),
                        Footer = (uint)Math.Min(720, bottom / 2),
                        Gutter = 0U
                    });

                // Every section gets the same page settings, headers and footers.
                foreach (W.ParagraphProperties properties in document.Body.Descendants<W.ParagraphProperties>())
                {
                    if (properties.SectionProperties != null)
                    {
                        W.SectionProperties breakSection = (W.SectionProperties)section.CloneNode(true);
                        breakSection.InsertBefore(new W.SectionType { Val = W.SectionMarkValues.NextPage }, breakSection.GetFirstChild<W.PageSize>());
                        properties.SectionProperties = breakSection;
                    }
                }
                document.Body.Append(section);

                uint drawingId = 1;
                foreach (DW.DocProperties properties in document.Descendants<DW.DocProperties>())
                {
                    properties.Id = drawingId++;
                }
                main.Document = document;
            }
        }

        private Image AddImage(byte[] data, string contentType, string name)
        {
            Image image = new Image("rIdImage" + (_images.Count + 1), data, contentType, name);
            _images.Add(image);
            return image;
        }

        private static int Twips(float points)
        {
            return Math.Max(0, (int)Math.Round(points * 20));
        }
    }

    public class Headers
    {
        public Header odd { get; internal set; }
    }

    public class Footers
    {
        public Footer odd { get; internal set; }
    }

    public class Header
    {
        internal readonly W.Header Xml = new W.Header(new W.Paragraph());

        public List<Paragraph> Paragraphs => Paragraph.ListOf(Xml);
    }

    public class Footer
    {
        internal readonly W.Footer Xml = new W.Footer(new W.Paragraph());

        public List<Paragraph> Paragraphs => Paragraph.ListOf(Xml);

        public Paragraph InsertParagraph()
        {
            return new Paragraph(Xml.AppendChild(new W.Paragraph()));
        }
    }

    /// <summary>A picture file stored in the document (an image part).</summary>
    public class Image
    {
        internal readonly string Id;
        internal readonly byte[] Data;
        internal readonly string ContentType;
        internal readonly string Name;

        internal Image(string id, byte[] data, string contentType, string name)
        {
            Id = id;
            Data = data;
            ContentType = contentType;
            Name = name;
        }

        /// <summary>A view of this image, sized in pixels (96 dpi).</summary>
        public Picture CreatePicture(int height, int width)
        {
            return new Picture(this, height, width);
        }
    }

    /// <summary>An image placed in the text, inline.</summary>
    public class Picture
    {
        private const long EmuPerPixel = 9525;

        private readonly Image _image;
        private readonly int _height;
        private readonly int _width;

        internal Picture(Image image, int height, int width)
        {
            _image = image;
            _height = height;
            _width = width;
        }

        internal W.Drawing ToDrawing()
        {
            long cx = Math.Max(1, _width) * EmuPerPixel;
            long cy = Math.Max(1, _height) * EmuPerPixel;
            A.Graphic graphic = new A.Graphic(
                new A.GraphicData(
                    new PIC.Picture(
                        new PIC.NonVisualPictureProperties(
                            new PIC.NonVisualDrawingProperties { Id = 0U, Name = _image.Name },
                            new PIC.NonVisualPictureDrawingProperties()),
                        new PIC.BlipFill(
                            new A.Blip { Embed = _image.Id },
                            new A.Stretch(new A.FillRectangle())),
                        new PIC.ShapeProperties(
                            new A.Transform2D(new A.Offset { X = 0L, Y = 0L }, new A.Extents { Cx = cx, Cy = cy }),
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" });
            return new W.Drawing(
                new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                    new DW.DocProperties { Id = 1U, Name = _image.Name },   // numbered by DocX.Save()
                    new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                    graphic)
                {
                    DistanceFromTop = 0U,
                    DistanceFromBottom = 0U,
                    DistanceFromLeft = 0U,
                    DistanceFromRight = 0U
                });
        }
    }
}
