/*
 * Nested in evteVanReportDs are serializable settings classes that together describe a printed
 * report: paper size and margins, title, header and footer, page number, binding line, page
 * layout, and which data sections and options to include. YLHstReportLayoutArgs groups one
 * reference of each settings class into a single object. The enums supply A4 dimensions, text
 * alignment and export targets. YLHstReportLayout's second constructor is the only one that
 * derives values; every other constructor copies its arguments or sets fixed defaults.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZenroRia.report
{
    class evteVanReportDs
    {
        /// <summary>
        /// The outer class has no fields, so an instance carries no state; the nested types are
        /// used through the class name.
        /// </summary>
        public evteVanReportDs()
        {

        }

        /// <summary>
        /// These are the A4 sheet dimensions in millimetres, 210 wide by 297 high, kept as enum
        /// values, so they must be cast to int before arithmetic.
        /// </summary>
        public enum EA4Paper
        {
            Width = 210,
            Height = 297
        };

        /// <summary>
        /// Shared by the header, footer and page number settings to place their text horizontally.
        /// </summary>
        public enum ETextAlign
        {
            Left,
            Center,
            Right
        }

        //声明导出对象类型
        public enum drawType
        {
            ExportPrint,
            ExportBmp,
            ExportWmf,
            ExportWord
        }

        //报表标题设置
        [Serializable]
        public class YLHstReportTitle
        {
            public string Text;
            public int Size;
            /// <summary>
            /// The parameterless constructor leaves Text null and Size 0.
            /// </summary>
            public YLHstReportTitle() { }
            public YLHstReportTitle(string text, int size)
            {
                this.Text = text;
                this.Size = size;
            }
        }
        //页眉页脚设置
        [Serializable]
        public class YLHstReportHeaderBottom
        {
            public string Text;
            public ETextAlign Align;
            public int Size;
            public bool Show;
            public YLHstReportHeaderBottom() { }
            public YLHstReportHeaderBottom(string text, ETextAlign align, int size, bool show)
            {
                this.Text = text;
                this.Align = align;
                this.Size = size;
                this.Show = show;
            }
            /// <summary>
            /// Builds a hidden or visible header or footer with defaults: empty text, centred, size
            /// 12.
            /// </summary>
            public YLHstReportHeaderBottom(bool show)
            {
                this.Text = "";
                this.Align = ETextAlign.Center;
                this.Size = 12;
                this.Show = show;
            }

        }
        //页码设置
        [Serializable]
        public class YLHstReportPageNum
        {
            //对齐方式
            public ETextAlign Align;
            //样式
            public int Style;
            //是否显示
            public bool Show;

            /// <summary>
            /// All fields stay at their defaults: Align is Left (the first enum member), Style is 0
            /// and Show is false.
            /// </summary>
            public YLHstReportPageNum() { }
            public YLHstReportPageNum(ETextAlign align, int style, bool show)
            {
                this.Align = align;
                this.Style = style;
                this.Show = show;
            }
        }
        //装订线设置
        [Serializable]
        public class YLHstReportBindingLine
        {
            public int bindingLineLocaltion;
            public int Style;
            public bool Show;
            public int Margin;

            public YLHstReportBindingLine() { }
            /// <summary>
            /// The argument order (margin, location, style, show) differs from the field order
            /// above, so callers must pass margin first.
            /// </summary>
            public YLHstReportBindingLine(int margin, int location, int style, bool show)
            {
                this.Margin = margin;
                this.bindingLineLocaltion = location;
                this.Style = style;
                this.Show = show;
            }
        }

        //版面设置
        [Serializable]
        public class YLHstReportLayout
        {
            //报表宽度
            public int ReportWidth;
            //报表高度
            public int ReportHeight;
            //报表模板
            public int ReportStyle;
            //制作报表行数，代表新单页开始行
            public int ReportRows;
            //行高
            public int RowHeight;
            //表格与图表标题的间距
            public int TitleHeight;
            //表格数据与图表的字体大小
            public int BodySize;

            /// <summary>
            /// With this constructor every value stays 0, including ReportRows and RowHeight, which
            /// the other constructor derives.
            /// </summary>
            public YLHstReportLayout() { }
            /// <summary>
            /// RowHeight is derived as twice the body size, so bodySize 10 gives RowHeight 20.
            /// ReportRows comes from the style: style 1 gives 5, while style 0 or any other value,
            /// such as 2 or -1, gives 3.
            /// </summary>
            public YLHstReportLayout(int width, int height,int style,int titleHeight, int bodySize)
            {
                this.ReportWidth = width;
                this.ReportHeight = height;
                this.BodySize = bodySize;
                this.RowHeight = bodySize * 2;
                this.TitleHeight = titleHeight;
                this.ReportStyle = style;
                switch (style)
                {
                    case 0:
                        this.ReportRows = 3;
                        break;
                    case 1:
                        this.ReportRows = 5;
                        break;
                    default:
                        this.ReportRows = 3;
                        break;

                }
            }

        }

        /// <summary>
        /// Each nested settings reference starts null, and nothing here creates them, so callers
        /// must assign every part before use.
        /// </summary>
        [Serializable]
        public class YLHstReportLayoutArgs
        {
            public int PaperWidth;                  //设置纸张宽
            public int PaperHeight;                 //设置纸张高
            public int MarginLeft;                  //设置左边距
            public int MarginRight;                 //设置右边距
            public int MarginTop;                   //设置上边距
            public int MarginBottom;                //设置下边距

            public YLHstReportTitle Title;              //报表名称
            public YLHstReportHeaderBottom Header;             //页眉设置
            public YLHstReportHeaderBottom Footer;             //页脚设置
            public YLHstReportPageNum PageNum;                   //页码设置

            public YLHstReportBindingLine bindingLine;

            public YLHstReportLayout Layout;                //版面排版设置

            public YLHstWaveList dataWaveList;
            public YLHstVHistogram dataVHistogram;
            public YLHstSummaryTable dataSummary;           //数据段表格
            public YLHstSrcTable dataSrcTable;              //原始数据表格

            public YLHstOption option;

        }
        /// <summary>
        /// Like the other flag classes below, every bool defaults to false, so a newly created
        /// section is hidden until show is set.
        /// </summary>
        [Serializable]
        public class YLHstWaveList
        {
            public bool show;
            public bool showCH12List;
            public bool showCH13List;
        }
        [Serializable]
        public class YLHstVHistogram
        {
            public bool show;
            public bool showCH12V;
            public bool showCH13V;
            public bool showVPH;
        }
        [Serializable]
        public class YLHstSummaryTable
        {
            public bool show;
        }
        [Serializable]
        public class YLHstSrcTable
        {
            public bool show;
        }
        [Serializable]
        public class YLHstOption
        {
            /// <summary>
            /// printerType is a free string with no checked set of values, and WaveViewTypeIndex is
            /// a plain index that nothing here checks against a range.
            /// </summary>
            public String printerType;
            public int WaveViewTypeIndex;
        }
    }
}
