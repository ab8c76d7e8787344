// Paragraphs of the Novacode DocX stand-in (see DocX.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// Only left and center exist here. Novacode's Alignment also has right and both.
    /// </summary>
    public enum Alignment
    {
        left,
        center
    }

    public enum PageNumberFormat
    {
        normal
    }

    /// <summary>
    /// A paragraph. Font(), FontSize() and Bold() format the text appended since the last
    /// formatting call that followed an Append (so "Append a, Append b, Font, FontSize" formats a and b).
    /// </summary>
    public class Paragraph
    {
        internal readonly W.Paragraph Xml;
        private readonly List<W.Run> _runs = new List<W.Run>();
        private bool _runsFormatted;

        internal Paragraph(W.Paragraph xml)
        {
            Xml = xml;
        }

        internal static List<Paragraph> ListOf(OpenXmlElement parent)
        {
            return parent.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList();
        }

        /// <summary>
        /// This property is set-only in this stub, so the alignment cannot be read back. Novacode's
        /// Paragraph.Alignment has a getter as well.
        /// </summary>
        public Alignment Alignment
        {
            set
            {
                W.ParagraphProperties properties = Xml.ParagraphProperties ?? Xml.PrependChild(new W.ParagraphProperties());
                properties.Justification = new W.Justification
                {
                    Val = value == Alignment.center ? W.JustificationValues.Center : W.JustificationValues.Left
                };
            }
        }

        public Paragraph Append(string text)
        {
            AddRuns(new W.Run(new W.Text(text ?? "") { Space = SpaceProcessingModeValues.Preserve }));
            return this;
        }

        public Paragraph AppendPageNumber(PageNumberFormat pnf)
        {
            return AppendField("PAGE");
        }

        public Paragraph AppendPageCount(PageNumberFormat pnf)
        {
            return AppendField("NUMPAGES");
        }

        public Paragraph AppendPicture(Picture p)
        {
            AddRuns(new W.Run(p.ToDrawing()));
            return this;
        }

        public Paragraph Font(System.Drawing.FontFamily fontFamily)
        {
            string name = fontFamily.Name;
            return Format(properties => properties.RunFonts = new W.RunFonts
            {
                Ascii = name,
                HighAnsi = name,
                EastAsia = name,
                ComplexScript = name
            });
        }

        public Paragraph FontSize(double fontSize)
        {
            string halfPoints = ((int)Math.Round(fontSize * 2)).ToString();
            return Format(properties =>
            {
                properties.FontSize = new W.FontSize { Val = halfPoints };
                properties.FontSizeComplexScript = new W.FontSizeComplexScript { Val = halfPoints };
            });
        }

        public Paragraph Bold()
        {
            return Format(properties => properties.Bold = new W.Bold());
        }

        private Paragraph AppendField(string instruction)
        {
            AddRuns(
                new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Begin }),
                new W.Run(new W.FieldCode(" " + instruction + " ") { Space = SpaceProcessingModeValues.Preserve }),
                new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.Separate }),
                new W.Run(new W.Text("1")),
                new W.Run(new W.FieldChar { FieldCharType = W.FieldCharValues.End }));
            return this;
        }

        private void AddRuns(params W.Run[] runs)
        {
            if (_runsFormatted)
            {
                _runs.Clear();
                _runsFormatted = false;
            }
            Xml.Append(runs);
            _runs.AddRange(runs);
        }

        private Paragraph Format(Action<W.RunProperties> apply)
        {
            _runsFormatted = true;
            foreach (W.Run run in _runs)
            {
                apply(run.RunProperties ?? run.PrependChild(new W.RunProperties()));
            }
            return this;
        }
    }
}
