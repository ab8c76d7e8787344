/*
 * Builds a multi-page borehole sonic-test report from the controller's data and sends it to a
 * printer, a preview window, per-page bitmap or EMF files, a Word document or an Excel sheet.
 * calPageCount fills dataSeq with one page-type code per page (curve chart, wave list, result
 * table, data table) and rewinds the per-type cursors. Every output path then walks that sequence
 * and calls the matching _print* drawer, which uses its own cursor to pick the depth slice or row
 * block for the page. All drawers share three things: LayoutArgs for geometry, the controller for
 * data, and zoomRatio as a scale factor, so bitmap export raises zoomRatio and must restore it.
 * The Word path draws each page body into a temporary metafile and embeds it under a table that
 * replaces the drawn info header. Layout templates are saved and loaded with binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using DocX = Novacode.DocX;
using Image = System.Drawing.Image;
using Alignment = Novacode.Alignment;
using TableDesign = Novacode.TableDesign;
using drawType = ZenroRia.report.evteVanReportDs.drawType;
using System.Text;
using ZenroRia.report;
using ZenroRia.hstForm;
using ZenroRia.hstWave;
using WelteRel;
using Novacode;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using System.Diagnostics;
using NPOI.SS.UserModel;
using static WelteRel.ylHstDs;
using static WelteRel.lanveVexCConfig;
using ZenroRia.Properties;
using PaperSize = System.Drawing.Printing.PaperSize;

namespace ZenroRia.hstReport
{
    /// <summary>
    /// Instances are stateful: the page list, page count and cursors live in fields, so one
    /// instance runs one print, preview or export pass at a time.
    /// </summary>
    class evteVanHstReport
    {
        /// <summary>
        /// 报告布局参数
        /// </summary>
        public evteVanReportDs.YLHstReportLayoutArgs LayoutArgs;

        /// <summary>
        /// Drives both printing and preview: every rendered page raises PrintPage, whose handler
        /// draws the page selected by curPageIndex and reports whether more follow. The same
        /// instance is attached to the preview dialog and, on demand, to the print dialog.
        /// </summary>
        private PrintDocument printDoc;                     //整体的打印与预览功能利用PrintDocument类实现
        private printPreviewDlg printPrevDlg;
        private PrintDialog printDlg;
        private PageSetupDialog pageSetDlg;
        private PageSettings pageSetting;

        /// <summary>
        /// Position in dataSeq of the page being drawn; advanced after each page and rewound to 0
        /// by calPageCount and after the last page has been drawn.
        /// </summary>
        private int curPageIndex;                            // 当前页码
        /// <summary>
        /// Per-type page cursors: each counts how many pages of its own type were already drawn in
        /// the current pass, so that type's drawer can compute its depth slice or row block, e.g.
        /// curWaveListIndex 2 with 10 m per page selects 20 to 30 m.
        /// </summary>
        private int curWaveListIndex;
        private int curSummaryIndex;
        private int curVHistogramIndex;
        private int curSrcDataIndex;
        /// <summary>
        /// Data rows on one data-table page, set by calPageCount as the rows that fit below the
        /// title and info header minus two for the column heading; _printSourceData divides the
        /// body height by this value plus two.
        /// </summary>
        private int srcDataPageRowCnt;                  // 数据表每页行数
        private int pageCount;                          //总页数
        /// <summary>
        /// One code per output page, in print order: 1 curve chart, 2 wave list, 3 result table, 4
        /// data table. Built only by calPageCount, which keeps its Count equal to pageCount.
        /// </summary>
        private List<int> dataSeq;                 // 输出的数据序列，1为曲线图,2为波列图，3为结果表，4位数据表
        /// <summary>
        /// Source of the job settings, sections, points and derived velocities that every drawer
        /// reads; the reference passed by the caller is stored as is.
        /// </summary>
        private lanveVexCCtrl _ctrl = null;
        /// <summary>
        /// Text appended to the report title for the current page; set just before
        /// _printReportTitle and reused in exported file names.
        /// </summary>
        private string titleSuffix;

        /// <summary>
        /// 获取显示分辨率
        /// </summary>
        private float dpi;
        /// <summary>
        /// Reads the vertical DPI of the display through a temporary panel's window handle; the
        /// second constructor and AppendReportBindingLine use it to turn millimetres into pixels.
        /// </summary>
        private void _getDpi()
        {
            using (Panel p = new Panel())
            {
                Graphics graph = Graphics.FromHwnd(p.Handle);
                dpi = graph.DpiY;
                graph.Dispose();
            }
        }

        /// <summary>
        /// Preview magnification; the double-click handler cycles it through 1.5, 2.0 and 1.0, and
        /// it is reapplied each time a preview opens.
        /// </summary>
        private double zoom = 1.0;
        /// <summary>
        /// Shrink factor for page bodies embedded in Word: both the frame height drawn by the
        /// ExportWord branches and the metafile height are multiplied by it, so a 1000 px body
        /// becomes 950 px.
        /// </summary>
        private float adjust = 0.95f;
        /// <summary>
        /// Multiplier applied to every coordinate, font size and pen width in the drawers. It stays
        /// 1 for printing, preview and Word; ExportPicMode1 sets it to 4 for each page and returns
        /// it to 1 afterwards.
        /// </summary>
        private int zoomRatio = 1;
        /// <summary>
        /// Unit conversion constants; the pixel-based ones assume 96 px per inch until initFactor
        /// replaces them with the screen's DPI before a Word export.
        /// </summary>
        public float _mmPerInch = 25.4f;
        public float _ptPerInch = 72f;
        public float _mmPerPt = 0.352778f;
        public float _ptPerMm = 2.83465f;
        public float _pxPerInch = 96f;
        public float _mmPerPx = 0.2645f;
        public float _pxPerPt = 1.33333f;
        public float _ptPerPx = 0.75f;

        /// <summary>
        /// Takes a layout whose sizes are already in pixels. Only this constructor marks the paper
        /// as A4 and wires the preview's double-click zoom and mouse-wheel paging.
        /// </summary>
        public evteVanHstReport(evteVanReportDs.YLHstReportLayoutArgs args,ref lanveVexCCtrl  controller)
        {
            LayoutArgs = args;
            _ctrl = controller;
            dataSeq = new List<int>();
            _getDpi();
            printDoc = new PrintDocument();
            printPrevDlg = new printPreviewDlg();
            printDlg = new PrintDialog();
            pageSetDlg = new PageSetupDialog();
            pageSetting = new PageSettings();
            printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", LayoutArgs.PaperWidth, LayoutArgs.PaperHeight);
            printDoc.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;
            // Every page of a print or preview pass is produced by PrintDocument_PrintPage, which
            // depends on calPageCount having filled dataSeq first.
            printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            printPrevDlg.Document = printDoc;
            // The double-click handler cycles the preview magnification; the wheel handler pages
            // through the preview with wrap-around.
            printPrevDlg.PrintPreviewControl.DoubleClick += new EventHandler(PrintPreviewDialog_Zoom);
            printPrevDlg.PrintPreviewControl.MouseWheel += new MouseEventHandler(PrintPreviewControl_MouseWheel);
        }

        /// <summary>
        /// 传入参数报告页宽度，高度(单位毫米)
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public evteVanHstReport(int width, int height, int mLeft, int mRight, int mTop, int mBottom, int titleSize, int bodySize, int style, ref lanveVexCCtrl controller)
        {
            LayoutArgs = new evteVanReportDs.YLHstReportLayoutArgs();
            _ctrl = controller;
            dataSeq = new List<int>();
            _getDpi();
            // Pixels per millimetre, dpi / 25.4. At 96 DPI a 210 × 297 mm page becomes 794 × 1123
            // px and a 20 mm margin becomes 76 px.
            float factor = dpi * 10.0f / 254;
            LayoutArgs.PaperWidth = Convert.ToInt32(width * factor);
            LayoutArgs.PaperHeight = Convert.ToInt32(height * factor);
            LayoutArgs.MarginLeft = Convert.ToInt32(mLeft * factor);
            LayoutArgs.MarginRight = Convert.ToInt32(mRight * factor);
            LayoutArgs.MarginTop = Convert.ToInt32(mTop * factor);
            LayoutArgs.MarginBottom = Convert.ToInt32(mBottom * factor);
            printDoc = new PrintDocument();
            printPrevDlg = new printPreviewDlg();
            printDlg = new PrintDialog();
            pageSetDlg = new PageSetupDialog();
            pageSetting = new PageSettings();

            printDoc.DefaultPageSettings.PaperSize = new PaperSize("PaperA4", LayoutArgs.PaperWidth, LayoutArgs.PaperHeight);
            printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
            printPrevDlg.Document = printDoc;

            // The report area is the paper minus the margins; all drawers place content inside
            // this rectangle, starting at (MarginLeft, MarginTop).
            int reportWidth = LayoutArgs.PaperWidth - LayoutArgs.MarginLeft - LayoutArgs.MarginRight;
            int reportHeight = LayoutArgs.PaperHeight -LayoutArgs.MarginTop- LayoutArgs.MarginBottom;
            // The layout is sized to the report area; twice titleSize is passed as its title
            // argument, and style later decides whether the info header gets its extended borehole
            // rows (style 1).
            LayoutArgs.Layout = new evteVanReportDs.YLHstReportLayout(reportWidth,reportHeight,style,titleSize*2,bodySize);
        }

        /// <summary>
        /// 添加报告标题
        /// </summary>
        /// <param name="text"></param>
        public void AppendReportTitle(string text, int size)
        {
            LayoutArgs.Title = new evteVanReportDs.YLHstReportTitle(text, size);
        }

        /// <summary>
        /// 添加报告页眉
        /// </summary>
        /// <param name="text"></param>
        /// <param name="align"></param>
        public void AppendReportHeader(string text, evteVanReportDs.ETextAlign align,int size,bool show)
        {
            LayoutArgs.Header = new evteVanReportDs.YLHstReportHeaderBottom(text, align, size, show);
        }

        public void AppendReportFooter(string text, evteVanReportDs.ETextAlign align, int size, bool show)
        {
            LayoutArgs.Footer = new evteVanReportDs.YLHstReportHeaderBottom(text, align, size, show);
        }

        /// <summary>
        /// Style selects the page-number text: 0 a plain number, 1 the number between dashes, 2 the
        /// "page n" form, any other value "page n of m"; the Word export handles only 0 to 3.
        /// </summary>
        public void AppendReportPageNum(evteVanReportDs.ETextAlign align, int style, bool show)
        {
            LayoutArgs.PageNum = new evteVanReportDs.YLHstReportPageNum(align, style, show);
        }

        /// <summary>
        /// The margin arrives in millimetres and is converted to pixels like the second
        /// constructor's margins, e.g. 10 mm at 96 DPI is 38 px. Location 1 later gives a
        /// horizontal line, any other value a vertical one.
        /// </summary>
        public void AppendReportBindingLine(int margin, int location, int style, bool show)
        {
            _getDpi();
            float factor = dpi * 10.0f / 254;
            LayoutArgs.bindingLine =
                new evteVanReportDs.YLHstReportBindingLine(Convert.ToInt32(margin * factor), location,
                    style, show);
        }

        /// <summary>
        /// 在窗体中打印预览图
        /// </summary>
        public void ShowPreviewDlg()
        {
            // pageCount is filled only by calPageCount, so nothing is shown until Output or an
            // export has computed the pages.
            if (pageCount == 0)
                return;
            try
            {
                printDlg.Document = this.printDoc;
                // The print dialog's result is not checked; the preview opens whether the user
                // confirms or cancels it.
                printDlg.ShowDialog();
                printPrevDlg.PrintPreviewControl.Zoom = zoom;
                printPrevDlg.ShowDialog();
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 是否打印
        /// </summary>
        /// <param name="print"></param>
        public void Output(bool print)
        {
            // Recomputes the page list and rewinds every cursor so the pass starts at the first
            // page; with no section enabled nothing is shown.
            calPageCount();
            if (pageCount == 0)
                return;
            // Errors from the dialogs or the printer are shown in a message box and not passed to
            // the caller.
            try
            {
                if (print)
                {
                    printDlg.Document = this.printDoc;
                    DialogResult result = printDlg.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        printDoc.Print();
                    }
                }
                else
                {
                    // The preview dialog is shown modally and maximised; its control renders the
                    // pages by raising PrintPage repeatedly.
                    Form formPreview = printPrevDlg;
                    formPreview.WindowState = FormWindowState.Maximized;
                    formPreview.MinimizeBox = true;
                    printPrevDlg.PrintPreviewControl.Zoom = zoom;
                    printPrevDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("打印失败！" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Maps the wave view type to metres per page: index 1 to 4 give 5, 10, 20 and 30, while
        /// index 0 or any other value gives 0, meaning the whole depth on one page. A span at least
        /// as long as the section's sourStartDepth also becomes 0, e.g. 30 for a 25 m section.
        /// </summary>
        private int getMperPage(evteVanReportDs.YLHstReportLayoutArgs Layout,int sectIndex)
        {
            int fMperPage = 0;
            switch (Layout.option.WaveViewTypeIndex)
            {
                case 0:
                    fMperPage = 0;
                    break;
                case 1:
                    fMperPage = 5;
                    break;
                case 2:
                    fMperPage = 10;
                    break;
                case 3:
                    fMperPage = 20;
                    break;
                case 4:
                    fMperPage = 30;
                    break;
            }
            if (fMperPage >= _ctrl.m_sectData[sectIndex].sourStartDepth)
                fMperPage = 0;
            return fMperPage;
        }

        /// <summary>
        /// Pages per chart type: the rounded section depth divided by the page span, rounded up, or
        /// 1 when the span is 0. For a depth of 47.3 and 10 m pages, 47 / 10 = 4 remainder 7, so 5
        /// pages.
        /// </summary>
        private int GetwavePageCnt()
        {
            int result = 1;
            if (getMperPage(LayoutArgs,0)==0) return result;
            result = Convert.ToInt32(_ctrl.m_sectData[0].sourStartDepth) / getMperPage(LayoutArgs,0);
            if (Convert.ToInt32(_ctrl.m_sectData[0].sourStartDepth) % getMperPage(LayoutArgs,0) != 0)
                result++;
            return result;
        }

        //计算打印页数
        private void calPageCount()
        {

            pageCount = 0;
            dataSeq.Clear();
            curPageIndex = 0;
            curSrcDataIndex = 0;
            curSummaryIndex = 0;
            curVHistogramIndex = 0;
            curWaveListIndex = 0;
            // Number of move steps over the section, rounded up; the move value is divided by 1000
            // to match the depth units. A 20 m section with move 250 gives 80 rows.
            int dataCnt = Convert.ToInt32(Math.Ceiling(_ctrl.m_sectData[0].sourStartDepth /  (_ctrl.m_JobSetting.move / 1000.0f)));
            

            // Sections are appended in fixed order: curve charts, wave lists, result tables, data
            // tables. Each of the first three gets GetwavePageCnt pages, so with 10 m pages over
            // 47 m each enabled type adds five codes.
            if (LayoutArgs.dataVHistogram.show)
            {
                for (int i = 0; i < GetwavePageCnt(); i++)
                {
                    pageCount++;
                    dataSeq.Add(1);
                }
            }
            if (LayoutArgs.dataWaveList.show)
            {
                for (int i = 0; i < GetwavePageCnt(); i++)
                {
                    pageCount++;
                    dataSeq.Add(2);
                }
            }
            if (LayoutArgs.dataSummary.show)
            {
                for (int i = 0; i < GetwavePageCnt(); i++)
                {
                    pageCount++;
                    dataSeq.Add(3);
                }
            }
            if (LayoutArgs.dataSrcTable.show)
            {
                // Rows left below the title and the ReportRows info rows; two are kept for the
                // column heading. With a report height of 1000, 5 rows of 20 and a title of 40,
                // (1000 − 100 − 40) / 20 = 43, so 41 data rows per page and 80 rows need 2 pages.
                int rowAvailable = (LayoutArgs.Layout.ReportHeight - LayoutArgs.Layout.ReportRows * LayoutArgs.Layout.RowHeight - LayoutArgs.Layout.TitleHeight) / LayoutArgs.Layout.RowHeight;
                srcDataPageRowCnt = rowAvailable - 2;
                for (int i = 0; i < Math.Ceiling(dataCnt* 1.0f / (rowAvailable - 2)); i++)
                {
                    pageCount++;
                    dataSeq.Add(4);
                }
            }
        }

        /// <summary>
        /// 读取报告模板
        /// </summary>
        public static bool ReadReportLayout(out evteVanReportDs.YLHstReportLayoutArgs layoutArgs, string fname)
        {
            // The template name is resolved against the application base directory; a missing file
            // returns false with a null layout.
            string fullFileName = AppDomain.CurrentDomain.BaseDirectory + fname;
            if (!File.Exists(fullFileName))
            {
                layoutArgs = null;
                return false;
            }

            try
            {
                // Binary deserialization; a file holding another type yields a null layout through
                // the as cast while the method still returns true, and any read or format error
                // returns false.
                IFormatter formatter = new BinaryFormatter();
                using (FileStream fstream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
                    layoutArgs = formatter.Deserialize(fstream) as evteVanReportDs.YLHstReportLayoutArgs;
            }
            catch (Exception)
            {
                layoutArgs = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存报告模板
        /// </summary>
        public static bool SaveReportLayout(evteVanReportDs.YLHstReportLayoutArgs layoutArgs, string fname)
        {
            string fullFileName = AppDomain.CurrentDomain.BaseDirectory + fname;
            try
            {
                IFormatter formatter = new BinaryFormatter();
                // FileMode.Create replaces an existing template; any I/O or serialization error is
                // reported only through the false return.
                using (FileStream fstream = new FileStream(fullFileName, FileMode.Create, FileAccess.Write))
                    formatter.Serialize(fstream, layoutArgs);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #region ---- PrintPage ----

        //打印文档事件响应函数
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Draws one page per call: the page type comes from dataSeq[curPageIndex], that type's
            // cursor is advanced after drawing, and HasMorePages tells PrintDocument whether to
            // call again. The quality settings are applied first because they affect every later
            // draw on this page.
            Graphics graph = e.Graphics;
            graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graph.SmoothingMode = SmoothingMode.HighQuality;
            // Header and binding line do not depend on the page type and are drawn before the
            // title, body, footer and page number.
            _printReportHeader(ref graph);
            _printBindingLine(ref graph);
            string titleSeparator = "";

            // The separator is only added when a report title exists, so an empty title yields
            // just the section name as the heading.
            if (!string.IsNullOrEmpty(LayoutArgs.Title.Text))
            {
                titleSeparator = " - ";
            }
            // Exactly one of these four branches matches because dataSeq holds only codes 1 to 4;
            // each sets the title suffix, draws the title, delegates the body and advances its own
            // cursor.
            if (dataSeq[curPageIndex] == 1)
            {
                titleSuffix = titleSeparator + "曲线图";
                _printReportTitle(ref graph);
                _printVHistogram(ref graph);
                curVHistogramIndex++;
            }
            if (dataSeq[curPageIndex] == 2)
            {
                titleSuffix = titleSeparator + "波列图";
                _printReportTitle(ref graph);
                _printWaveList(ref graph);
                curWaveListIndex++;
            }
            if (dataSeq[curPageIndex] == 3)
            {
                titleSuffix = titleSeparator + "结果表";
                _printReportTitle(ref graph);
                _printSummary(ref graph);
                curSummaryIndex++;
            }
            if (dataSeq[curPageIndex] == 4)
            {
                titleSuffix = titleSeparator + "数据表";
                _printReportTitle(ref graph);
                _printSourceData(ref graph);
                curSrcDataIndex++;
            }
            _printReportFooter(ref graph);
            // Incremented before the page number is drawn, so page numbers are 1-based: the first
            // page prints 1.
            curPageIndex++;
            _printReportPage(ref graph);

            // After the last page every cursor is rewound, so the next preview or print pass,
            // which raises PrintPage again from the start, repeats the same pages.
            if (curPageIndex == pageCount)
            {
                curPageIndex = 0;
                curSrcDataIndex = 0;
                curSummaryIndex = 0;
                curVHistogramIndex = 0;
                curWaveListIndex = 0;
                e.HasMorePages = false;
            }
            else
                e.HasMorePages = true;
        }

        /// <summary>
        /// 双击打印预览窗口使其以放大的方式打印出来
        /// </summary>
        private void PrintPreviewDialog_Zoom(object sender, EventArgs e)
        {
            // Cycles 1.0 → 1.5 → 2.0 → 1.0: the step after 2.0 reaches 2.5, which is reset. Halves
            // are exact in binary, so the equality check matches.
            zoom += 0.5;
            if (zoom == 2.5)
                zoom = 1;
            printPrevDlg.PrintPreviewControl.Zoom = zoom;
        }

        /// <summary>
        /// 滚动的时候翻页
        /// </summary>
        private void PrintPreviewControl_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!SystemInformation.MouseWheelPresent)
                return;
            // Wheel up moves to the previous page and wraps from the first to the last; wheel down
            // moves forward and wraps from the last to the first, e.g. with 4 pages, down on page
            // index 3 shows index 0.
            int pageIndex = printPrevDlg.PrintPreviewControl.StartPage;
            if (e.Delta > 0)      //往前滚
            {
                if (pageIndex == 0)
                    pageIndex = pageCount - 1;
                else
                    pageIndex--;
            }
            else                   //往后滚
            {
                pageIndex++;
                if (pageIndex == pageCount)
                    pageIndex = 0;
            }
            printPrevDlg.PrintPreviewControl.StartPage = pageIndex;
        }

        /// <summary>
        /// 打印或预览报告页眉
        /// </summary>
        private void _printReportHeader(ref Graphics graph)
        {
            // Skipped entirely when the header is hidden; otherwise the text sits in a band
            // directly above the top margin.
            if (!LayoutArgs.Header.Show) return;
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            // The alignment value is cast straight to StringAlignment, so ETextAlign's numeric
            // values are read as Near, Center and Far.
            fmt.Alignment = (StringAlignment)LayoutArgs.Header.Align;
            int height = (LayoutArgs.Header.Size + 10) * zoomRatio;
            // The band is the font size plus 10 tall and ends at MarginTop, so a size-12 header on
            // a 76 px margin spans y 54 to 76 at zoomRatio 1.
            RectangleF rect = new RectangleF(
                LayoutArgs.MarginLeft * zoomRatio,
                LayoutArgs.MarginTop * zoomRatio - height,
                LayoutArgs.Layout.ReportWidth * zoomRatio, height);
            graph.DrawString(LayoutArgs.Header.Text,
                new Font("宋体", LayoutArgs.Header.Size * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black,
                rect, fmt);
        }

        private void _printReportFooter(ref Graphics graph)
        {
            if (!LayoutArgs.Footer.Show) return;
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = (StringAlignment)LayoutArgs.Footer.Align;
            // The footer band starts at the bottom margin line and is the footer size plus 10
            // tall; the page-number band sits directly below it.
            RectangleF rect = new RectangleF(LayoutArgs.MarginLeft * zoomRatio,
                LayoutArgs.PaperHeight * zoomRatio - LayoutArgs.MarginBottom * zoomRatio,
                LayoutArgs.Layout.ReportWidth * zoomRatio, (LayoutArgs.Footer.Size + 10) * zoomRatio);
            graph.DrawString(LayoutArgs.Footer.Text,
                new Font("宋体", LayoutArgs.Footer.Size * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black,
                rect, fmt);
        }

        private void _printReportPage(ref Graphics graph)
        {
            if (!LayoutArgs.PageNum.Show) return;
            string pageNum = "";
            // curPageIndex has already been advanced, so these strings show the 1-based number of
            // the page just drawn.
            switch (LayoutArgs.PageNum.Style)
            {
                case 0:
                    pageNum = curPageIndex.ToString();
                    break;
                case 1:
                    pageNum = string.Format("-{0}-", curPageIndex);
                    break;
                case 2:
                    pageNum = string.Format("第{0}页", curPageIndex);
                    break;
                default:
                    pageNum = string.Format("第{0}页 共{1}页",curPageIndex, pageCount);
                    break;
            }

            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = (StringAlignment)LayoutArgs.PageNum.Align;
            // Placed one footer band below the bottom margin line, using the footer size even when
            // the footer is hidden, so the number's position does not move when the footer is
            // toggled.
            RectangleF rect = new RectangleF(LayoutArgs.MarginLeft * zoomRatio,
               LayoutArgs.PaperHeight * zoomRatio - LayoutArgs.MarginBottom * zoomRatio + (LayoutArgs.Footer.Size + 10) * zoomRatio,
               LayoutArgs.Layout.ReportWidth * zoomRatio, 20 * zoomRatio);
            graph.DrawString(pageNum,
                new Font("宋体", 10 * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel), Brushes.Black,
                rect, fmt);
        }

        private void _printReportTitle(ref Graphics graph)
        {
            StringFormat fmt = new StringFormat();
            fmt.Alignment = StringAlignment.Center;
            // The title fills the first TitleHeight pixels of the report area, centred
            // horizontally; every body drawer starts below it.
            RectangleF rect = new RectangleF(LayoutArgs.MarginLeft * zoomRatio, LayoutArgs.MarginTop * zoomRatio,
                LayoutArgs.Layout.ReportWidth * zoomRatio, LayoutArgs.Layout.TitleHeight * zoomRatio);
            graph.DrawString(LayoutArgs.Title.Text + titleSuffix,
                new Font("宋体", LayoutArgs.Title.Size * zoomRatio, FontStyle.Bold, GraphicsUnit.Pixel), Brushes.Black, rect,
                fmt);
        }

        private void _printBindingLine(ref Graphics graph)
        {
            if (!LayoutArgs.bindingLine.Show)
                return;
            // Style 1 gives a dashed line, any other style a solid one.
            Pen pen = new Pen(Color.Black, 1 * zoomRatio);
            if (LayoutArgs.bindingLine.Style == 1)
                pen.DashStyle = DashStyle.Dash;
            //横行
            float x1, x2, y1, y2;
            // Location 1 draws a horizontal line at y = Margin across the report width; otherwise
            // a vertical line at x = Margin spanning the report height. Both ends are scaled by
            // zoomRatio at the end.
            if (LayoutArgs.bindingLine.bindingLineLocaltion == 1)
            {
                x1 = LayoutArgs.MarginLeft;
                y1 = LayoutArgs.bindingLine.Margin;
                x2 = LayoutArgs.Layout.ReportWidth + x1;
                y2 = y1;
            }
            else
            {
                x1 = LayoutArgs.bindingLine.Margin;
                y1 = LayoutArgs.MarginTop;
                x2 = x1;
                y2 = y1 + LayoutArgs.Layout.ReportHeight;
            }
            graph.DrawLine(pen, x1 * zoomRatio, y1 * zoomRatio, x2 * zoomRatio, y2 * zoomRatio);
        }

        private void _printGeneralHeader(ref Graphics graph)
        {
            // Draws the frame around the page body and fills the job-information rows at its top.
            // Row 1 holds project name and test date and row 2 company and tester. Style 1 adds
            // three rows with borehole number, date, instrument, elevation, depth and X/Y
            // coordinates, while other styles add one row. The body drawers skip ReportRows rows
            // after the title, so that count is expected to equal the rows drawn here.
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight;
            width = width * zoomRatio;
            height = height * zoomRatio;
            float x, y;
            RectangleF rect = new RectangleF();
            Font fdef = new Font("宋体", layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 1 * zoomRatio);
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = StringAlignment.Near;

            //绘制外框
            x = LayoutArgs.MarginLeft * zoomRatio;
            // The frame starts below the title and runs to the bottom of the report area, so it
            // encloses these info rows and the body drawn afterwards.
            y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio;
            graph.DrawRectangle(pen, x, y, width, height);
            //填写基本信息
            WelteRel.ylHstDs.CPstJobParam jobinfo = this._ctrl.m_JobSetting;
            // Each row follows one pattern: a horizontal line at the row's bottom, then cells
            // whose text starts 10 px inside the cell and whose right edge gets a vertical
            // divider.
            rect.X = x + 10 * zoomRatio;
            rect.Y = y;
            rect.Height = layout.RowHeight * zoomRatio;
            graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width, y + layout.RowHeight * zoomRatio);
            rect.Width = width / 2;
            graph.DrawString("工程名称:" + jobinfo.jobInfo.prjName, fdef, Brushes.Black, rect, fmt);
            x += rect.Width;
            graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);
            rect.X = x + 10 * zoomRatio;
            rect.Width = width / 2;
            graph.DrawString("测试日期:" + jobinfo.jobInfo.testDate.ToString("yyyy-MM-dd"), fdef, Brushes.Black, rect, fmt);
            x += rect.Width;
            graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);

            x = LayoutArgs.MarginLeft * zoomRatio;
            y = y + layout.RowHeight * zoomRatio;
            rect.X = x + 10 * zoomRatio;
            rect.Y = y;
            rect.Height = layout.RowHeight * zoomRatio;
            graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width, y + layout.RowHeight * zoomRatio);
            rect.Width = width / 2;
            graph.DrawString("测试单位:" + jobinfo.jobInfo.company, fdef, Brushes.Black, rect, fmt);
            x += rect.Width;
            graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);
            rect.X = x + 10 * zoomRatio;
            rect.Width = width / 2;
            graph.DrawString("测试人员:" + jobinfo.jobInfo.person, fdef, Brushes.Black, rect, fmt);

            x = LayoutArgs.MarginLeft * zoomRatio;
            y = y + layout.RowHeight * zoomRatio;
            // Style 1 splits the remaining rows into three columns of width / 3.
            if (layout.ReportStyle == 1)
            {
                rect.X = x + 10 * zoomRatio;
                rect.Y = y;
                rect.Height = layout.RowHeight * zoomRatio;
                graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width, y + layout.RowHeight * zoomRatio);
                rect.Width = width / 3;
                graph.DrawString("钻孔编号:" + jobinfo.pileInfo.pileNO, fdef, Brushes.Black, rect, fmt);
                x += rect.Width;
                graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);
                rect.X = x + 10 * zoomRatio;
                rect.Width = width / 3;
                graph.DrawString("钻孔日期：" + jobinfo.pileInfo.buildingDate.ToString("yyyy-MM-dd"), fdef, Brushes.Black, rect, fmt);
                x += rect.Width;
                graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);
                rect.X = x + 10 * zoomRatio;
                rect.Width = width / 3;
                graph.DrawString("测试仪器：EX-HST", fdef, Brushes.Black, rect, fmt);

                x = LayoutArgs.MarginLeft * zoomRatio;
                y += layout.RowHeight * zoomRatio;
                rect.X = x + 10 * zoomRatio;
                rect.Y = y;
                rect.Height = layout.RowHeight * zoomRatio;
                // Rows 4 and 5 are irregular: the left third holds elevation above depth, the
                // middle third is one cell spanning both rows for the coordinate label, and the
                // right third holds X above Y. This row-4 line covers only the left third.
                graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width / 3, y + layout.RowHeight * zoomRatio);
                rect.Width = width / 3;
                graph.DrawString("孔口高程:" + jobinfo.pileInfo.orificeHeight.ToString("f2") + "m", fdef, Brushes.Black, rect, fmt);
                y += layout.RowHeight * zoomRatio;
                rect.X = x + 10 * zoomRatio;
                rect.Y = y;
                rect.Height = layout.RowHeight * zoomRatio;
                graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width, y + layout.RowHeight * zoomRatio);
                rect.Width = width / 3;
                graph.DrawString("钻孔深度:" + jobinfo.pileInfo.pileLen.ToString("f2") + "m", fdef, Brushes.Black, rect, fmt);
                x += rect.Width;
                // y steps back to row 4 so the coordinate label and value cells can span rows 4
                // and 5.
                y = y - layout.RowHeight * zoomRatio;
                rect.Y = y;
                rect.X = x + 10 * zoomRatio;
                rect.Height = layout.RowHeight * zoomRatio * 2;
                graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio * 2);
                rect.Width = width / 3;
                graph.DrawString("坐标（m）", fdef, Brushes.Black, rect, fmt);
                x += rect.Width;
                rect.X = x + 10 * zoomRatio;
                rect.Height = layout.RowHeight * zoomRatio;
                graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio * 2);
                graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width / 3, y + layout.RowHeight * zoomRatio);
                rect.Width = width / 3;
                graph.DrawString("X=" + jobinfo.pileInfo.holeXpos.ToString("f2"), fdef, Brushes.Black, rect, fmt);
                rect.Y += layout.RowHeight * zoomRatio;
                graph.DrawString("Y=" + jobinfo.pileInfo.holeYpos.ToString("f2"), fdef, Brushes.Black, rect, fmt);
            }
            else
            {
                // Other styles add a single row with borehole number and instrument in two
                // half-width cells.
                rect.X = x + 10 * zoomRatio;
                rect.Y = y;
                rect.Height = layout.RowHeight * zoomRatio;
                graph.DrawLine(pen, x, y + layout.RowHeight * zoomRatio, x + width, y + layout.RowHeight * zoomRatio);
                rect.Width = width / 2;
                graph.DrawString("钻孔编号:" + jobinfo.pileInfo.pileNO, fdef, Brushes.Black, rect, fmt);
                x += rect.Width;
                graph.DrawLine(pen, x, y, x, y + layout.RowHeight * zoomRatio);
                rect.X = x + 10 * zoomRatio;
                rect.Width = width / 2;
                graph.DrawString("测试仪器：EX-HST", fdef, Brushes.Black, rect, fmt);

                x = LayoutArgs.MarginLeft * zoomRatio;
                y += layout.RowHeight * zoomRatio;
            }
            fdef.Dispose();
            pen.Dispose();
            fmt.Dispose();

        }

        /// <summary>
        /// Draws the velocity-versus-depth chart for the current depth slice. Printing and image
        /// exports draw the info header and start below it, while Word export draws into a
        /// standalone metafile at (0, 0) because the info header is a Word table there. Depth runs
        /// down the left scale and velocity along the bottom scale. Up to three curves, the
        /// getDiffVelocity series and the two channel velocities, are drawn according to the layout
        /// flags.
        /// </summary>
        private void _printVHistogram(ref Graphics grap, drawType type = drawType.ExportPrint)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            float width = LayoutArgs.Layout.ReportWidth;
            float height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight;
            float x = 0.0f;
            float y = 0.0f;
            width = width * zoomRatio;
            height = height * zoomRatio;
            Font fdef = new Font("宋体", layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * zoomRatio);
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = StringAlignment.Center;
            // The print, bitmap and EMF cases are identical; only the Word case differs.
            switch (type)
            {
                case drawType.ExportPrint:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportBmp:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWmf:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                // Word bodies get the same adjust reduction as the metafile that receives them,
                // and draw their own outer frame since no info-header frame encloses them.
                case drawType.ExportWord:
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    height = (int)(height * adjust);
                    grap.DrawRectangle(pen, x, y, width, height);
                    break;
            }
            //绘制垂向速度曲线
            float hCoord = 40 * zoomRatio, hCtn = 20 * zoomRatio;
            // Axis allowances: 40 px left for the depth scale, 20 px right, 20 px top and 40 px at
            // the bottom for the velocity scale; the plot rectangle is what remains.
            float vCoord = 20 * zoomRatio, vCtn = 40 * zoomRatio;

            y += vCoord;
            height -= vCtn + vCoord;
            RectangleF grapctn = new RectangleF(x + hCoord, y, width - hCoord - hCtn, height);
            RectangleF scaleH = new RectangleF(x + hCoord, y + height, width - hCoord - hCtn, vCtn);
            RectangleF scaleV = new RectangleF(x, y, hCoord, height);
            // Depth slice for this page: cursor × span up to the next multiple, e.g. the third
            // curve page with 10 m pages shows 20 to 30 m. A span of 0 shows 0 to destStartDepth
            // of the first section on one page.
            int range = getMperPage(LayoutArgs,0);//获取设置每波类图显示的深度
            float startVal = curVHistogramIndex*range;
            float endVal = curVHistogramIndex*range+range;
            if(range==0)
            {
                startVal = 0.0f;
                endVal = _ctrl.m_hstData.sectData[0].destStartDepth;
            }
            ylHstPublicDrawing graphPub = new ylHstPublicDrawing();
            graphPub.drawScale(grap, scaleV, startVal, endVal, System.Drawing.Color.Black, "", WelteRel.ylHstDs.eScaleDirect.eScaleDirectLeft);
            graphPub.drawScale(grap, scaleH, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, System.Drawing.Color.Black, "km/s", WelteRel.ylHstDs.eScaleDirect.eScaleDirectDown);

            List<float> VDiff = new List<float>();
            List<float> CH12V = new List<float>();
            List<float> CH13V = new List<float>();
            List<float> VDepth = new List<float>();
            // Only points whose destDepth falls inside the slice are collected; the four lists
            // stay index-aligned so each velocity pairs with its depth.
            for (int i = 0; i < _ctrl.m_hstData.sectData[0].points.Count; i++)
            {
                if (_ctrl.m_hstData.sectData[0].points[i].destDepth < startVal || _ctrl.m_hstData.sectData[0].points[i].destDepth > endVal)
                    continue;
                VDiff.Add(_ctrl.getDiffVelocity(i));
                CH12V.Add(_ctrl.getVelocity(0, i));
                CH13V.Add(_ctrl.getVelocity(1, i));
                VDepth.Add(_ctrl.m_hstData.sectData[0].points[i].destDepth);
            }
            // Smoothing runs on the filtered lists, so it only sees the points of this page.
            if (_ctrl.isCurveSmooth)
            {
                ylHstCAlgorithm.CurveSmooth(ref VDiff);
                ylHstCAlgorithm.CurveSmooth(ref CH12V);
                ylHstCAlgorithm.CurveSmooth(ref CH13V);
            }
            // Each curve is drawn only if enabled in the curve-chart settings, and all share the
            // velocity range from the result widget properties.
            if (LayoutArgs.dataVHistogram.showVPH)
                graphPub.drawWave(grap, grapctn, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startVal, endVal, VDiff, VDepth, _ctrl.m_localCfg.ColorAndFont.waveVdiffColor);
            if (LayoutArgs.dataVHistogram.showCH12V)
                graphPub.drawWave(grap, grapctn, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startVal, endVal, CH12V, VDepth, _ctrl.m_localCfg.ColorAndFont.TColor12);
            if (LayoutArgs.dataVHistogram.showCH13V)
                graphPub.drawWave(grap, grapctn, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startVal, endVal, CH13V, VDepth, _ctrl.m_localCfg.ColorAndFont.TColor13);
        }

        /// <summary>
        /// Draws the wave-list page: for one or two channels, a column holding every trace in the
        /// depth slice, stacked by depth with a depth scale on the left and a time scale below.
        /// Amplitude is scaled so pnum traces share the column height. Optional gain and delay
        /// normalisation from the list widget settings change the amplitude and the horizontal
        /// start of each trace.
        /// </summary>
        private void _printWaveList(ref Graphics grap, drawType type = drawType.ExportPrint)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = layout.ReportWidth;
            int height = layout.ReportHeight - layout.TitleHeight;
            width = width * zoomRatio;
            height = height * zoomRatio;
            float x = 0.0f;
            float y = 0.0f;
            Font fdef = new Font("宋体", layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Font fscale = new Font("宋体", 10 * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * zoomRatio);
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = StringAlignment.Center;
            switch (type)
            {
                case drawType.ExportPrint:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportBmp:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWmf:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWord:
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    height = (int)(height * adjust);
                    grap.DrawRectangle(pen, x, y, width, height);
                    break;
            }
            ylHstFileDataStructure data = _ctrl.m_hstData;
            // Two columns only when both channel lists are enabled; otherwise one column showing
            // the enabled channel, or the second channel when neither is enabled.
            int showChCnt = 1;
            if (LayoutArgs.dataWaveList.showCH12List && LayoutArgs.dataWaveList.showCH13List)
                showChCnt = 2;
            float gridWidth = width / showChCnt;
            // Per column: 30 px left for depth labels and 20 px right; 40 px on top and 30 px at
            // the bottom for the time scale. waveHeight is the trace area height.
            float hCoord = 30 * zoomRatio, hCtn = 20 * zoomRatio;
            float vCoord = 40 * zoomRatio, vCtn = 30 * zoomRatio;
            y += vCoord;
            float waveHeight = height - vCtn - vCoord;
            // The depth window is the page span plus one move step so the trace at the bottom edge
            // is drawn, e.g. page 1 with 10 m pages and move 250 covers 10 to 20.25. A span of 0
            // covers 0 to destStartDepth plus one step.
            int mPerPage = getMperPage(LayoutArgs,0);//获取设置每波类图显示的深度
            float startDepth=curWaveListIndex*mPerPage;
            float endDepth = curWaveListIndex * mPerPage + mPerPage+(_ctrl.m_hstData.config.jobSetting.move / 1000.0f);
            if(mPerPage==0)
            {
                startDepth = 0.0f;
                endDepth = _ctrl.m_hstData.sectData[0].destStartDepth + (_ctrl.m_hstData.config.jobSetting.move / 1000.0f);
            }
            
            //绘制波列图
            for (int i = 0; i < showChCnt; i++)
            {
                int showCH = i;
                if (showChCnt == 1)
                {
                    if (LayoutArgs.dataWaveList.showCH12List)
                        showCH = 0;
                    else
                        showCH = 1;
                }
                grap.DrawRectangle(pen, x + gridWidth * i + hCoord, y, gridWidth - hCoord - hCtn, waveHeight);

                float minDelayVal = 0, minDelayNormalized = 0;
                // Fetches the smallest delay and its normalised value for channel 0; with delay
                // normalisation on, the time axis is lengthened by their difference in samples,
                // e.g. a difference of 40 with interval 0.5 adds 80 samples.
                _ctrl.getDelayNormalizedMax(0, ref minDelayVal, ref minDelayNormalized);
                float range = endDepth - startDepth;
                float interval = _ctrl.m_hstData.config.jobSetting.interval;
                int sampleLength = _ctrl.m_hstData.config.jobSetting.sampleLength;
                if (_ctrl.m_localCfg.ListWigetProperties.bDelayNormalized)
                    sampleLength += (int)((minDelayNormalized - minDelayVal) / interval);
                // Pixels per depth unit on this page.
                float px = (waveHeight) / range;
                //绘制标尺
                int pnum = Convert.ToInt32(  Math.Ceiling(getMperPage(LayoutArgs, 0) / (_ctrl.m_hstData.config.jobSetting.move / 1000.0f)));
                // Traces expected per page: span divided by the move step, rounded up, e.g. 10 /
                // 0.25 = 40. For a span of 0 it is the first point's depth divided by the step,
                // rounded down.
                if (pnum == 0) pnum = Convert.ToInt32(Math.Floor(_ctrl.m_hstData.sectData[0].points[0].destDepth / (_ctrl.m_hstData.config.jobSetting.move / 1000.0f)));
                // Time per horizontal pixel: the whole record length (samples × interval) spread
                // over the plot width.
                float pScale = ((sampleLength * interval)) / (gridWidth - hCoord - hCtn);
               // Amplitude scale: the height divided by the maximum sample value and by pnum, so a
               // full-scale sample spans about one trace spacing.
               float vScale = (height - vCtn) / PSTConstant.maxPointVal/pnum;
                float xScaleOffset = 15 * zoomRatio, xSizeO = 8 * zoomRatio;
                int minStep = 5;
                int dStep = 1;
                // Label spacing grows with the depth range: 20 or more labels every 5, 10 or more
                // every 4, 5 or more every 2, else every 1; minStep is the number of minor
                // divisions between labels.
                if (range >= 20)
                {
                    dStep = 5;
                    minStep = 5;
                }
                else if (range >= 10)
                {
                    dStep = 4;
                    minStep = 5;
                }
                else if (range >= 5)
                {
                    dStep = 2;
                    minStep = 5;
                }
                else
                {
                    dStep = 1;
                    minStep = 10;
                }
                float y1 = y;
                int j = 0;
                int k = 0;
                // The loop walks the depth axis in thousandths of a depth unit, so each iteration
                // moves px / 1000 pixels and j counts those steps.
                float valstep = px / 1000.0f;//每个刻度在绘图上代表的长度
                RectangleF r = new RectangleF(0, 0, 20*zoomRatio, 15*zoomRatio);
                while (y1 < y + waveHeight)
                {
                    // A label and long tick every 1000 × dStep steps and a short tick every 1000 ×
                    // dStep / minStep, e.g. dStep 4 and minStep 5 give labels every 4 and short
                    // ticks every 0.8.
                    if ((j + k) % (1000 * dStep) == 0)
                    {
                        r.X = x + gridWidth * i + hCoord - 20*zoomRatio;
                        r.Y = y1;
                        // (j + k) / 1000 is integer division, so labels show whole depth offsets
                        // added to startDepth; k stays 0.
                        grap.DrawString(string.Format("{0}", startDepth + (j + k) / 1000), fscale, brush, r, fmt);
                        grap.DrawLine(pen, x + gridWidth * i + hCoord - xScaleOffset, y1, x + gridWidth * i + hCoord, y1);
                    }
                    else if ((j + k) % (1000 * dStep / minStep) == 0)
                    {
                            grap.DrawLine(pen, x + gridWidth * i + hCoord - xSizeO, y1, x + gridWidth * i + hCoord, y1);
                    }
                    j++;
                    y1 += valstep;
                }
                
                //绘制波形
                float y2 = y;
                // One trace per move step from startDepth; y2 is its baseline and advances by the
                // step's pixel height.
                float deltaDepth = _ctrl.m_config.jobSetting.move / 1000.0f;
                float yScaleSample = deltaDepth * px;
                // The depth is rounded to five decimals after each step so float steps do not
                // drift; stopping 0.001 short of endDepth keeps rounding from adding an extra
                // trace.
                for (float d = startDepth; d < endDepth - 1e-3 ; d = (float)Math.Round(d + deltaDepth, 5))
                {
                    if (y2 > y + waveHeight)
                        break;
                    // A negative index means no record at this depth; such rows get a flat line
                    // across the column.
                    int idx = _ctrl.depthTransToIdx(d);
                    if (idx >= 0)
                    {
                        ylHstSectDataStructure sect = data.sectData[showCH];
                        CPstPointData point = sect.points[idx];
                        float gain = point.gain;
                        float gap = 0;
                        float delay = point.delay;
                        // Gain normalisation scales amplitude by the configured value over the
                        // point's gain, so traces recorded at different gains become comparable.
                        if (_ctrl.m_localCfg.ListWigetProperties.bGapNormalized)
                            gap = _ctrl.m_localCfg.ListWigetProperties.iGapNormalizedVal / gain;
                        float xScale = interval / pScale;
                        // Negative because screen y grows downward: positive samples are drawn
                        // above the baseline.
                        float vGration = gap * vScale * -1;
                        float sampleX = interval / pScale;
                        // The trace starts one sample in, or, with delay normalisation, at its
                        // delay relative to the smallest delay, so traces line up in time.
                        if (_ctrl.m_localCfg.ListWigetProperties.bDelayNormalized)
                            sampleX = (delay - minDelayVal + interval) / pScale;
                        sampleX = sampleX + x + gridWidth * i + hCoord;
                        // A lead-in line from the column's left plot edge to the first sample
                        // keeps the baseline visible before the waveform starts.
                        float sampleY = point.data[0] * vGration + y2;
                        //绘制首部
                        if (sampleX > 0)
                            grap.DrawLine(pen, x + gridWidth * i + hCoord, y2, sampleX, y2);
                        List<PointF> list = new List<PointF>();
                        PointF p = new PointF(0, 0);
                        for (int n = 0; n < point.data.Count; n++)
                        {
                            sampleX += xScale;
                            sampleY = point.data[n] * vGration + y2;
                            // Samples outside the vertical plot range are skipped, not clipped.
                            if (sampleY < 0 || sampleY > waveHeight + y)
                                continue;
                            p.X = sampleX;
                            p.Y = sampleY;
                            list.Add(p);
                        }
                        // DrawCurve needs at least two points; the tail line then continues at the
                        // last sample's level to the column's right plot edge.
                        if (list.Count >= 2)
                            grap.DrawCurve(pen, list.ToArray());
                        if (sampleX < x + gridWidth * (i + 1))
                            grap.DrawLine(pen, sampleX, sampleY, x + gridWidth * (i + 1) - hCtn, sampleY);
                    }
                    else
                    {
                         grap.DrawLine(pen, x + gridWidth * i + hCoord, y2, x + gridWidth * (i + 1) - hCtn, y2);
                    }
                    y2 += yScaleSample;
                }
                //绘制刻度
                float deltaXOffset = 8 * zoomRatio, deltaWidth = 5 * zoomRatio;
                // The major label interval l follows the record length t: over 1000 gives 200,
                // over 500 gives 100, over 200 gives 50, else 10; s = 5 minor divisions, e.g. t =
                // 400 gives labels every 50 and ticks every 10.
                int s = 5, l = 10;//非经整刻度大小，经整刻度大小
                float t = sampleLength * interval;
                if (t > 1000)
                    l = 200;
                else if (t > 500)
                    l = 100;
                else if (t > 200)
                    l = 50;
                else
                    l = 10;
                // Time labels start at the channel's configured delay, or at the smallest delay
                // when delay normalisation is on.
                float startNum = _ctrl.m_config.jobSetting.sectInfo[showCH].delay;
                if (_ctrl.m_localCfg.ListWigetProperties.bDelayNormalized)
                    startNum = minDelayVal;
                RectangleF fNum = new RectangleF(0, deltaXOffset, 30 * zoomRatio, 15 * zoomRatio);
                // hScale is pixels per time unit; hScaleCtn is the pixel spacing of minor ticks, l
                // / s units apart.
                float hScale = 1 / pScale;
                float hScaleCtn = l *1.0f/ s * hScale;
                int j1 = 0, k1 = 0;
                float preHScale = 0.0f;
                int lastVal=0;
                float x1 = x + gridWidth * i + hCoord;
                fNum.Y = y + waveHeight + 15 * zoomRatio;
                // Steps one time unit per iteration. At each multiple of l, and at the first
                // value, it draws a long tick and label, then back-fills the minor ticks between
                // this tick and the previous one; j1 counts units since the last major tick.
                while (x1 <= x + gridWidth * (i + 1) - hCtn)
                {
                    fmt.Alignment = StringAlignment.Center;
                    if ((lastVal+startNum)%l==0f||lastVal==0)
                    {
                        if (x1 > 0)
                            grap.DrawLine(pen, x1, y + waveHeight, x1, y + waveHeight + xScaleOffset);
                        preHScale = x1;
                        fNum.X = x1 - 15 * zoomRatio;
                        if (fNum.X >= 0)
                        {
                            // Skips the second label when it would sit within 20 px of the first,
                            // which happens when the start value is not a multiple of l.
                            if (!(lastVal>0 && lastVal<l && lastVal * hScale < 20 * zoomRatio))
                            {
                                    // The first label is left-aligned at the axis start, middle
                                    // labels are centred, and a label too close to the right edge
                                    // is right-aligned inside the column.
                                    if (lastVal == 0)
                                    {
                                        fNum.X = x1 - 5 * zoomRatio;
                                        fmt.Alignment = StringAlignment.Near;
                                        grap.DrawString(string.Format("{0}", lastVal+startNum), fscale, brush, fNum, fmt);
                                    }
                                    else if (x1 + 15 * zoomRatio <= (x + gridWidth * (i + 1)))
                                    {
                                        grap.DrawString(string.Format("{0}", lastVal + startNum), fscale, brush, fNum, fmt);
                                    }
                                    else
                                    {
                                        fNum.X = x + gridWidth * (i + 1) - 30 * zoomRatio;
                                        fmt.Alignment = StringAlignment.Far;
                                        grap.DrawString(string.Format("{0}", lastVal + startNum), fscale, brush, fNum, fmt);
                                    }
                            }
                        }

                        // Back-fills j1 / (l / s) minor ticks to the left of this major tick at
                        // hScaleCtn spacing.
                        k1 = 1;
                        for (; k1 <= j1 / (l / s); k1++)
                        {
                            if (x1 - k1 * hScaleCtn > 0)
                                grap.DrawLine(pen, x1 - k1 * hScaleCtn, y + waveHeight, x1 - k1 * hScaleCtn, y + waveHeight + deltaWidth);
                        }
                        j1 = 0;
                    }
                    j1++;
                    lastVal++;
                    x1 = x1 + hScale;
                }
                    // Minor ticks after the last major tick are drawn forward from it up to the
                    // right plot edge.
                    x1 = preHScale;
                while (x1 <= x + gridWidth * (i + 1) - hCtn)
                {
                    grap.DrawLine(pen, x1, y + waveHeight, x1, y + waveHeight + deltaWidth);
                    x1 = x1 + hScaleCtn;
                }
            }
            fdef.Dispose();
            pen.Dispose();
            fmt.Dispose();

        }

        /// <summary>
        /// Draws the result-table page: the body is split into colCnt equal columns, the first four
        /// for the drilling log and the rest for sonic results. Both halves get the same depth
        /// slice and waveHeight, so their layer rows line up.
        /// </summary>
        private void _printSummary(ref Graphics grap, drawType type = drawType.ExportPrint)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight;
            width = width * zoomRatio;
            height = height * zoomRatio;
            int x = 0;
            int y = 0;
            Font fdef = new Font("宋体", layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * zoomRatio);
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = StringAlignment.Center;
            switch (type)
            {
                case drawType.ExportPrint:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportBmp:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWmf:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWord:
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    height = (int)(height * adjust);
                    grap.DrawRectangle(pen, x, y, width, height);
                    break;
            }

            int colCnt = calSummaryColCnt();
            float wgap = width * 1.0f / colCnt;
            // Body height minus one section-heading row and four column-heading rows.
            float waveHeight = height - 5 * layout.RowHeight * zoomRatio;
            int range = getMperPage(LayoutArgs,0);//获取设置每波类图显示的深度
            float startDepth = curSummaryIndex * range;
            float endDepth = curSummaryIndex * range + range;
            if(range==0)
            {
                startDepth = 0.0f;
                endDepth = _ctrl.m_hstData.sectData[0].destStartDepth;
            }
            // E.g. 16 columns over 800 px give wgap 50, so the drilling log is 200 px wide and the
            // results 600 px.
            RectangleF rect1 = new RectangleF(x, y, wgap * 4, height);
            RectangleF rect2 = new RectangleF(x + 4 * wgap, y, wgap * (colCnt - 4), height);
            //绘制钻探资料
            drawMiseringInfo(grap, rect1, waveHeight, startDepth, endDepth, layout.RowHeight);
            //绘制测试结果
            drawWaveResult(grap, rect2, waveHeight, startDepth, endDepth, layout.RowHeight);
            return;

        }
        /// <summary>
        /// 绘制钻探信息区域
        /// </summary>
        /// <param name="grap"></param>
        /// <param name="rect"></param>
        private void drawMiseringInfo(Graphics grap, RectangleF rect, float waveHeight, float startdepth, float endDepth, int rowHeight)
        {
            // Draws the drilling-log half: a heading row, a four-row column heading (lithology
            // half width, pattern column and layer-bottom depth each a quarter), then one band per
            // soil layer scaled to the page's depth slice.
            float x = rect.X, y = rect.Y, width = rect.Width, height = rect.Height;
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat fmt = new StringFormat();
            Font fdef = new Font("宋体", LayoutArgs.Layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 1 * zoomRatio);
            fmt.Alignment = StringAlignment.Center;
            fmt.LineAlignment = StringAlignment.Center;
            Rectangle rect1 = new Rectangle((int)x, (int)y, (int)width, (int)height);
            grap.DrawRectangle(pen, rect1);
            // Heading row: one row tall with the section label centred.
            rect1.Height = rowHeight * zoomRatio;
            grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
            grap.DrawString("钻探资料", fdef, brush, rect1, fmt);
            rect1.Y += rect1.Height;
            rect1.Height = 4 * rowHeight * zoomRatio;
            rect1.X = (int)x;
            rect1.Width = (int)width;
            grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
            rect1.Width = (int)(width / 2.0f);
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString("岩性", fdef, brush, rect1, fmt);
            rect1.X += rect1.Width;
            rect1.Width = (int)(width / 4.0f);
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString("柱图", fdef, brush, rect1, fmt);
            rect1.X += rect1.Width;
            rect1.Width = (int)(width / 4.0f);
            grap.DrawString("层底深度(m)", fdef, brush, rect1, fmt);
            // The body starts five rows down; its two inner dividers run the full body height.
            rect1.Y += rect1.Height;
            rect1.X = (int)x;
            rect1.Width = (int)(width / 2.0f);
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            rect1.X += rect1.Width;
            rect1.Width = (int)(width / 4.0f);
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            //绘制钻孔信息

            //分段绘制，避免层数过多，打印显示超出页面
            List<CMiseringSoilLayer> miseringSoilLayer = ylHstCAlgorithm.Clone(_ctrl.m_hstData.miseringSoilLayer);
            // Pixels per depth unit; layers are clipped to the slice, so a layer from 8 to 14 on a
            // 10 to 20 page is drawn 4 units tall. Bands are stacked by accumulating y, so the
            // list is expected in depth order.
            float t = waveHeight / (endDepth - startdepth);
            for (int i = 0; i < miseringSoilLayer.Count; i++)
            {
                if (miseringSoilLayer[i].endDepth < startdepth)
                    continue;
                if (miseringSoilLayer[i].startDepth > endDepth)
                    continue;
                rect1.X = (int)x;
                rect1.Width = (int)width;
                rect1.Height = (int)((Math.Min(endDepth, miseringSoilLayer[i].endDepth) - Math.Max(startdepth, miseringSoilLayer[i].startDepth)) * t);
                // A separator is drawn only under a layer that ends inside the slice and is not
                // the last; the frame closes the rest.
                if (miseringSoilLayer[i].endDepth < endDepth && i != miseringSoilLayer.Count - 1)
                    grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
                rect1.Width = (int)(width / 2.0f);
                grap.DrawString(miseringSoilLayer[i].desc, fdef, brush, rect1, fmt);
                rect1.X += rect1.Width;
                rect1.Width = (int)(width / 4.0f);
                if (!string.IsNullOrEmpty(miseringSoilLayer[i].sketchFilename))
                {
                    // The pattern image is tiled down the band in tiles about 40 px tall, at least
                    // one: a 130 px band gives 128 / 40 = 3 tiles of 42 px. The image is looked up
                    // by name in the project resources.
                    int repeatImageNum = (rect1.Height - 2) / 40;
                    if (repeatImageNum == 0)
                        repeatImageNum++;
                    float repeatImageHeight = (rect1.Height - 2) / repeatImageNum;
                    for (int ii = 0; ii < repeatImageNum; ii++)
                        grap.DrawImage((Image)ZenroRia.Properties.Resources.ResourceManager.GetObject(miseringSoilLayer[i].sketchFilename), rect1.X + 1, rect1.Y + 1 + ii * repeatImageHeight, rect1.Width - 2, repeatImageHeight);
                }
                rect1.X += rect1.Width;
                rect1.Width = (int)(width / 4.0f);
                grap.DrawString(miseringSoilLayer[i].endDepth.ToString("f2"), fdef, brush, rect1, fmt);
                // Bands stack by adding each band's height to y.
                rect1.Y += rect1.Height;
            }
        }

        /// <summary>
        /// Draws the sonic-results half. Columns in wgap units: depth scale (1), velocity curve
        /// (5), layer depth (1), average velocity (1), then the optional columns chosen by output
        /// and calculation mode; mode 2 instead has one explanation column colCnt − 12 wide.
        /// Headings use four rows, which the curve heading splits into a title and a velocity axis.
        /// </summary>
        private void drawWaveResult(Graphics grap, RectangleF rect, float waveHeight, float startdepth, float endDepth, int rowHeight)
        {
            float x = rect.X, y = rect.Y, width = rect.Width, height = rect.Height;
            int colCnt = calSummaryColCnt();
            int maincolCnt = colCnt - 4;
            // maincolCnt excludes the four drilling-log columns, so wgap equals the summary page's
            // column width.
            float wgap = width / maincolCnt;
            float totalDepth = endDepth - startdepth;
            ylHstPublicDrawing graphPub = new ylHstPublicDrawing();
            SolidBrush brush = new SolidBrush(Color.Black);
            StringFormat fmt = new StringFormat();
            Font fdef = new Font("宋体", LayoutArgs.Layout.BodySize*zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 1 * zoomRatio);
            fmt.Alignment = StringAlignment.Center;
            fmt.LineAlignment = StringAlignment.Center;
            Rectangle rect1 = new Rectangle((int)x, (int)y, (int)width, (int)height);
            rect1.Height = rowHeight * zoomRatio;
            grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
            grap.DrawString("声波测试结果", fdef, brush, rect1, fmt);
            rect1.Y += rect1.Height;
            rect1.X = (int)x;
            rect1.Width = (int)width;
            rect1.Height = 4 * rowHeight * zoomRatio;
            grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
            // The scale column heading shows the output scale ratio from the output settings.
            rect1.Width = (int)wgap;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString(string.Format("标尺（m）1：{0}", _ctrl.m_localCfg.OutputWigetProperties.waveScale), fdef, brush, rect1, fmt);

            // The curve heading spans five columns: the upper two rows hold its title, the lower
            // two the velocity axis.
            rect1.X += rect1.Width;
            rect1.Width = (int)(wgap * 5);
            rect1.Height = 2 * rowHeight * zoomRatio;
            grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString("Vp-H曲线", fdef, brush, rect1, fmt);
            rect1.Y += rect1.Height;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            graphPub.drawScale(grap, rect1, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, System.Drawing.Color.Black, "km/s", WelteRel.ylHstDs.eScaleDirect.eScaleDirectTop);
            // Back to the heading's top so the following columns span all four heading rows.
            rect1.Y -= 2 * rowHeight * zoomRatio;
            rect1.X += rect1.Width;
            rect1.Width = (int)wgap;
            rect1.Height = 4 * rowHeight * zoomRatio;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString("深度(m)", fdef, brush, rect1, fmt);
            rect1.X += rect1.Width;
            rect1.Width = (int)wgap;
            rect1.Height = 4 * rowHeight * zoomRatio;
            // A divider is drawn only if another full column still fits to its right, so the last
            // column's right edge is left to the outer frame.
            if (rect1.Right + (int)wgap <= rect.Right)
                grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            grap.DrawString("平均波速（km/s）", fdef, brush, rect1, fmt);
            // Heading columns appear in the same order and under the same conditions as the
            // per-layer values below and as counted in calSummaryColCnt; the Ed column needs both
            // of its inputs shown.
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
            {
                if (_ctrl.m_localCfg.OutputWigetProperties.calMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("换算容量(kg/m3)", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("动泊松比Ud", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1 && _ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("动弹模量Ed（GPa）", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("完整性指数KV", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                }
                else
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("换算容量(kg/m3)", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("动泊松比Ud", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2 && _ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("动弹模量Ed（GPa）", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                    {
                        rect1.X += rect1.Width;
                        rect1.Width = (int)wgap;
                        rect1.Height = 4 * rowHeight * zoomRatio;
                        grap.DrawString("完整性指数KV", fdef, brush, rect1, fmt);
                        if (rect1.Right + (int)wgap <= rect.Right)
                            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                    }
                }
            }
            else if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
            {
                // Mode 2 replaces the optional columns with one explanation column colCnt − 12
                // wide, e.g. 4 when colCnt is 16.
                rect1.X += rect1.Width;
                rect1.Width = (int)(wgap * (colCnt - 12));
                rect1.Height = 4 * rowHeight * zoomRatio;
                grap.DrawString("声波解释", fdef, brush, rect1, fmt);
            }
            // The body area begins below the four heading rows.
            rect1.Y += 4 * rowHeight*zoomRatio;
            rect1.X = (int)x;
            rect1.Width = (int)wgap;
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            //绘制标尺
            graphPub.drawScale(grap, rect1, startdepth, endDepth, System.Drawing.Color.Black, "", WelteRel.ylHstDs.eScaleDirect.eScaleDirectLeft);
            //绘制波速曲线
            List<float> VDiff = new List<float>();
            List<float> CH12V = new List<float>();
            List<float> CH13V = new List<float>();
            List<float> VDepth = new List<float>();
            // All points are collected here, and drawWave receives the slice's start and end
            // depths.
            for (int i = 0; i < _ctrl.m_hstData.sectData[0].points.Count; i++)
            {
                VDiff.Add(_ctrl.getDiffVelocity(i));
                CH12V.Add(_ctrl.getVelocity(0, i));
                CH13V.Add(_ctrl.getVelocity(1, i));
                VDepth.Add(_ctrl.m_hstData.sectData[0].points[i].destDepth);
            }
            if (_ctrl.isCurveSmooth)
            {
                ylHstCAlgorithm.CurveSmooth(ref VDiff);
                ylHstCAlgorithm.CurveSmooth(ref CH12V);
                ylHstCAlgorithm.CurveSmooth(ref CH13V);
            }

            rect1.X += rect1.Width;
            rect1.Width = (int)(wgap * 5);
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            // The getDiffVelocity curve is always drawn here; the channel curves follow the
            // curve-chart flags.
            graphPub.drawWave(grap, rect1, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startdepth, endDepth, VDiff, VDepth, _ctrl.m_localCfg.ColorAndFont.waveVdiffColor);
            if (LayoutArgs.dataVHistogram.showCH12V)
                graphPub.drawWave(grap, rect1, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startdepth, endDepth, CH12V, VDepth, _ctrl.m_localCfg.ColorAndFont.TColor12);
            if (LayoutArgs.dataVHistogram.showCH13V)
                graphPub.drawWave(grap, rect1, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateStart, _ctrl.m_localCfg.ResultWigetProperties.VHCoordinateEnd, startdepth, endDepth, CH13V, VDepth, _ctrl.m_localCfg.ColorAndFont.TColor13);

            rect1.X += rect1.Width;
            rect1.Width = (int)wgap;
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            rect1.X += rect1.Width;
            rect1.Width = (int)wgap;
            rect1.Height = (int)waveHeight;
            grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
            //绘制结果信息
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
            {
                // In mode 1, one extra divider per optional column beyond the first, matching the
                // heading; colCnt − 12 is the number of optional columns.
                for (int i = 0; i < colCnt - 12 - 1; i++)
                {
                    rect1.X += rect1.Width;
                    rect1.Width = (int)wgap;
                    rect1.Height = (int)waveHeight;
                    grap.DrawLine(pen, rect1.Right, rect1.Top, rect1.Right, rect1.Bottom);
                }
            }
            rect1.X += rect1.Width;
            rect1.Width = (int)wgap;
            rect1.Height = (int)waveHeight;
            // Result layers are clipped and stacked like the drilling log so the two halves align
            // row for row.
            List<CHstResultSoilLayer> hstResultSoilLayer = ylHstCAlgorithm.Clone(_ctrl.m_hstData.hstResultSoilLayer);
            float yScale1 = waveHeight / totalDepth;
            for (int i = 0; i < hstResultSoilLayer.Count; i++)
            {
                if (hstResultSoilLayer[i].endDepth < startdepth)
                    continue;
                if (hstResultSoilLayer[i].startDepth > endDepth)
                    continue;
                // Each layer row starts six columns in, past the depth scale and the five-wide
                // curve; its separator spans the remaining width.
                rect1.X = (int)(x + wgap * 6);
                rect1.Width = (int)(width - 6 * wgap);
                rect1.Height = (int)((Math.Min(endDepth, hstResultSoilLayer[i].endDepth) - Math.Max(startdepth, hstResultSoilLayer[i].startDepth)) * yScale1);
                if (hstResultSoilLayer[i].endDepth < endDepth && i != hstResultSoilLayer.Count - 1)
                    grap.DrawLine(pen, rect1.Left, rect1.Bottom, rect1.Right, rect1.Bottom);

                rect1.Width = (int)(wgap);
                grap.DrawString(hstResultSoilLayer[i].endDepth.ToString("f2"), fdef, brush, rect1, fmt);

                rect1.X += rect1.Width;
                rect1.Width = (int)(wgap);
                grap.DrawString(hstResultSoilLayer[i].pSpeed.ToString("f2"), fdef, brush, rect1, fmt);

                if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
                {

                    if (_ctrl.m_localCfg.OutputWigetProperties.calMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                    {
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(hstResultSoilLayer[i].capacity.ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(hstResultSoilLayer[i].poissonRatio.ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1 && _ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(ylHstCAlgorithm.calEd(hstResultSoilLayer[i].poissonRatio, hstResultSoilLayer[i].capacity, hstResultSoilLayer[i].pSpeed).ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            // The integrity index is (pSpeed / rockSpeed)², e.g. 3.6 over 4.5
                            // gives 0.64; the cell stays blank when rockSpeed is not above 1e-5.
                            if (hstResultSoilLayer[i].rockSpeed > 0.00001)
                                grap.DrawString((hstResultSoilLayer[i].pSpeed / hstResultSoilLayer[i].rockSpeed * hstResultSoilLayer[i].pSpeed / hstResultSoilLayer[i].rockSpeed).ToString("f2"), fdef, brush, rect1, fmt);
                        }
                    }
                    else
                    {
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(hstResultSoilLayer[i].capacity.ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(hstResultSoilLayer[i].poissonRatio.ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio && _ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            grap.DrawString(ylHstCAlgorithm.calEd(hstResultSoilLayer[i].poissonRatio, hstResultSoilLayer[i].capacity, hstResultSoilLayer[i].pSpeed).ToString("f2"), fdef, brush, rect1, fmt);
                        }
                        if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                        {
                            rect1.X += rect1.Width;
                            rect1.Width = (int)(wgap);
                            if (hstResultSoilLayer[i].rockSpeed > 0.00001)
                                grap.DrawString((hstResultSoilLayer[i].pSpeed / hstResultSoilLayer[i].rockSpeed * hstResultSoilLayer[i].pSpeed / hstResultSoilLayer[i].rockSpeed).ToString("f2"), fdef, brush, rect1, fmt);
                        }
                    }
                }
                else if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
                {
                    // Mode 2 prints the layer's explanation text across the wide explanation
                    // column.
                    rect1.X += rect1.Width;
                    rect1.Width = (int)(wgap * (colCnt - 12));
                    grap.DrawString(hstResultSoilLayer[i].waveExplain, fdef, brush, rect1, fmt);
                }
                rect1.Y += rect1.Height;
            }

        }

        /// <summary>
        /// 计算结果表中的列数
        /// </summary>
        /// <returns></returns>
        private int calSummaryColCnt()
        {
            // Base of 12 columns: 4 for the drilling log plus 8 results, the scale, the 5-wide
            // curve, depth and average velocity. Mode 1 adds one per enabled optional value and
            // one more for Ed when both its inputs are enabled; mode 2 adds 4 for the explanation.
            // E.g. mode 1 with capacity, Poisson ratio and integrity index gives 16.
            int cnt = 12;
            if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode1)
            {
                if (_ctrl.m_localCfg.OutputWigetProperties.calMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1)
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity1 && _ctrl.m_localCfg.OutputWigetProperties.eShowSSpeed)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed1)
                        cnt++;
                }
                else
                {
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowPoissonRatio && _ctrl.m_localCfg.OutputWigetProperties.eShowCapacity2)
                        cnt++;
                    if (_ctrl.m_localCfg.OutputWigetProperties.eShowRockSpeed2)
                        cnt++;
                }
            }
            else if (_ctrl.m_localCfg.OutputWigetProperties.outputMode == WelteRel.lanveVexCConfig.COutputWigetProperties.eOutputMode.eOutputMode2)
            {
                cnt += 4;
            }
            return cnt;
        }

        /// <summary>
        /// Draws one page of the measurement data table: a two-row heading of the standard column
        /// names, then srcDataPageRowCnt rows, one per move step. Rows with a record show computed
        /// values, rows without one above the section end show zeros, and rows past it show empty
        /// cells.
        /// </summary>
        private void _printSourceData(ref Graphics grap, drawType type = drawType.ExportPrint)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = LayoutArgs.Layout.ReportWidth;
            int height = LayoutArgs.Layout.ReportHeight - layout.TitleHeight;
            width = width * zoomRatio;
            height = height * zoomRatio;
            int x = 0;
            int y = 0;
            Font fdef = new Font("宋体", layout.BodySize * zoomRatio, FontStyle.Regular, GraphicsUnit.Pixel);
            Pen pen = new Pen(Color.Black, 0.1f * zoomRatio);
            StringFormat fmt = new StringFormat();
            fmt.LineAlignment = StringAlignment.Center;
            fmt.Alignment = StringAlignment.Center;
            switch (type)
            {
                case drawType.ExportPrint:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportBmp:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWmf:
                    _printGeneralHeader(ref grap);
                    x = LayoutArgs.MarginLeft * zoomRatio;
                    y = LayoutArgs.MarginTop * zoomRatio + layout.TitleHeight * zoomRatio + layout.RowHeight * layout.ReportRows * zoomRatio;
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    break;

                case drawType.ExportWord:
                    height -= layout.RowHeight * layout.ReportRows * zoomRatio;
                    height = (int)(height * adjust);
                    grap.DrawRectangle(pen, x, y, width, height);
                    break;
            }
            //绘制表头
            ylHstFileDataStructure data = _ctrl.m_hstData;
            // Column headings come from the standard name list; its count sets the column number,
            // and the value switch below fills columns 0 to 6.
            CDataWigetProperties.StandardNameList StandardListNames = new CDataWigetProperties.StandardNameList();
            int colCnt = StandardListNames.ht.Count;
            float wgap = width * 1.0f / colCnt;
            // Row height divides the body into the data rows plus two heading rows, so the heading
            // is twice a data row's height.
            float hgap = height * 1.0f / (srcDataPageRowCnt + 2);
            RectangleF rect = new RectangleF();
            rect.X = x;
            rect.Y = y;
            rect.Width = wgap;
            rect.Height = hgap * 2;
            for (int i = 0; i < StandardListNames.ht.Count; i++)//绘制表头
            {
                string colName = StandardListNames.ht[i].ToString();
                grap.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                grap.DrawString(colName, fdef, Brushes.Black, rect, fmt);
                rect.X += wgap;
            }//绘制表头
            rect.Width = wgap;
            rect.Height = hgap;
            int moveGap = (int)data.config.jobSetting.move;
            // Depth offset of this page: e.g. the second page with 40 rows and move 100 starts 4.0
            // below the theoretical top depth. The move value is truncated to an int first.
            float startData = curSrcDataIndex * srcDataPageRowCnt * moveGap / 1000f;
            float startDepth = _ctrl.getTheoreticTopDepth(0);
            float endDepth = data.sectData[0].sourStartDepth;
            float startData2 = startDepth + startData;
            float t = moveGap / 1000f;
            for (int i = 0; i < srcDataPageRowCnt; i++)
            {
                // The depth is advanced before each row, so a page's first row is one step below
                // its start.
                startData2 += t;
                // Drawing stops once the depth passes the first point's destDepth by more than
                // half a step; the page's remaining rows stay blank.
                if (startData2 > _ctrl.m_sectData[0].points[0].destDepth + t / 2f)
                    return;
                int idx = _ctrl.depthTransToIdx(startData2);
                string cellText = "";
                if (idx >= 0)
                {

                    for (int j = 0; j < StandardListNames.ht.Count; j++)
                    {
                        rect.X = x + j * wgap;
                        rect.Y = y + (i + 2) * hgap;
                        switch (j)
                        {
                            case 0:
                                // Column mapping: 0 running number across pages, 1 depth, 2
                                // getDiffVelocity, 3 and 4 the two channel velocities, 5
                                // getDiffTime, 6 getDiffLength.
                                cellText = (1 + i + curSrcDataIndex * srcDataPageRowCnt).ToString();
                                break;
                            case 1:
                                cellText = string.Format("{0:F2}", startData2);
                                break;
                            case 2:
                                cellText = string.Format("{0:F3}", _ctrl.getDiffVelocity(idx));
                                break;
                            case 3:
                                cellText = string.Format("{0:F3}", _ctrl.getVelocity(0, idx));
                                break;
                            case 4:
                                cellText = string.Format("{0:F3}", _ctrl.getVelocity(1, idx));
                                break;
                            case 6:
                                cellText = string.Format("{0:F2}", _ctrl.getDiffLength(idx));
                                break;
                            case 5:
                                cellText = string.Format("{0:F1}", _ctrl.getDiffTime(idx));
                                break;
                        }
                        grap.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                        grap.DrawString(cellText, fdef, Brushes.Black, rect, fmt);
                    }
                }
                else if (startData2 < endDepth)//未到基桩边界，数据赋值为0，,到基桩边界，数据赋值为空
                {
                    // No record at this depth but still above the section end: the row is kept
                    // with zero values.
                    for (int j = 0; j < StandardListNames.ht.Count; j++)
                    {
                        rect.X = x + j * wgap;
                        rect.Y = y + (i + 2) * hgap;
                        switch (j)
                        {
                            case 0:
                                cellText = (1 + i + curSrcDataIndex * srcDataPageRowCnt).ToString();
                                break;
                            case 1:
                                cellText = string.Format("{0:F2}", startData2);
                                break;
                            case 2:
                                cellText = string.Format("{0:F3}", 0);
                                break;
                            case 3:
                                cellText = string.Format("{0:F3}", 0);
                                break;
                            case 4:
                                cellText = string.Format("{0:F3}", 0);
                                break;
                            case 6:
                                cellText = string.Format("{0:F2}", 0);
                                break;
                            case 5:
                                cellText = string.Format("{0:F1}", 0);
                                break;
                        }
                        grap.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                        grap.DrawString(cellText, fdef, Brushes.Black, rect, fmt);
                    }
                }
                else
                {
                    // Past the section end only empty cell borders are drawn.
                    for (int j = 0; j < StandardListNames.ht.Count; j++)
                    {
                        rect.X = x + j * wgap;
                        rect.Y = y + (i + 2) * hgap;
                        grap.DrawRectangle(pen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
            }
        }

        /// <summary>
        /// 生成excel报表文件
        /// </summary>
        /// <returns></returns>
        public bool ExportExcel(string filename)
        {
            // Writes the whole data table, without paging, to an HSSF workbook in .xls format with
            // the same columns and depth walk as the printed table, then tries to open the file.
            // Returns false and shows a message on any error.
            bool result = true;
            HSSFWorkbook workbook = new HSSFWorkbook();
            try
            {
                DocumentSummaryInformation info = PropertySetFactory.CreateDocumentSummaryInformation();
                info.Company = "Example Corp";
                workbook.DocumentSummaryInformation = info;
                SummaryInformation si1 = PropertySetFactory.CreateSummaryInformation();
                si1.Subject = "Example Corp Excel报表";
                workbook.SummaryInformation = si1;
                var worksheet = workbook.CreateSheet("sheet1");
                CDataWigetProperties.StandardNameList StandardListNames = new CDataWigetProperties.StandardNameList();
                int colCnt = StandardListNames.ht.Count;
                var row = worksheet.CreateRow(0);
                for (int i = 0; i < colCnt; i++)
                {
                    var cell = row.CreateCell(i);
                    cell.SetCellValue(StandardListNames.ht[i].ToString());
                }
                ylHstFileDataStructure data = _ctrl.m_hstData;
                int moveGap = (int)data.config.jobSetting.move;
                float startDepth = _ctrl.getTheoreticTopDepth(0);
                float endDepth = data.sectData[0].sourStartDepth;
                // The walk starts at the theoretical top depth and adds one move step before each
                // row, like the printed table.
                float currDepth = startDepth;
                int lastRow = 1;
                int seq = 0;

                // Comparing the depth rounded to two decimals keeps float error from adding a row:
                // a value like 19.99998 formats as 20.00 and ends the loop at a 20 m end depth.
                while (Convert.ToSingle(currDepth.ToString("f2")) < endDepth)
                {
                    currDepth += moveGap / 1000f;
                    int idx = _ctrl.depthTransToIdx(currDepth);
                    string cellText = "";
                    if (idx >= 0)
                    {

                        row = worksheet.CreateRow(lastRow);
                        for (int j = 0; j < StandardListNames.ht.Count; j++)
                        {
                            switch (j)
                            {
                                case 0:
                                    // The running number adds the current table-page offset, which
                                    // is 0 after a print or export pass has rewound the cursors.
                                    cellText = (1   + seq + curSrcDataIndex * srcDataPageRowCnt).ToString();
                                    break;
                                case 1:
                                    cellText = string.Format("{0:F2}", currDepth);
                                    break;
                                case 2:
                                    cellText = string.Format("{0:F3}", _ctrl.getDiffVelocity(idx));
                                    break;
                                case 3:
                                    cellText = string.Format("{0:F3}", _ctrl.getVelocity(0, idx));
                                    break;
                                case 4:
                                    cellText = string.Format("{0:F3}", _ctrl.getVelocity(1, idx));
                                    break;
                                case 6:
                                    cellText = string.Format("{0:F2}", _ctrl.getDiffLength(idx));
                                    break;
                                case 5:
                                    cellText = string.Format("{0:F1}", _ctrl.getDiffTime(idx));
                                    break;
                            }
                            var cell = row.CreateCell(j);
                            cell.SetCellValue(cellText);
                        }
                    }
                    else
                    {
                        // Depths without a record get zero values until the section end; the first
                        // such depth at or past the end stops the walk.
                        if (currDepth < endDepth)
                        {
                            row = worksheet.CreateRow(lastRow);
                            for (int j = 0; j < StandardListNames.ht.Count; j++)
                            {
                                switch (j)
                                {
                                    case 0:
                                        cellText = (1   + seq + curSrcDataIndex * srcDataPageRowCnt).ToString();
                                        break;
                                    case 1:
                                        cellText = string.Format("{0:F2}", currDepth);
                                        break;
                                    case 2:
                                        cellText = string.Format("{0:F3}", 0);
                                        break;
                                    case 3:
                                        cellText = string.Format("{0:F3}", 0);
                                        break;
                                    case 4:
                                        cellText = string.Format("{0:F3}", 0);
                                        break;
                                    case 6:
                                        cellText = string.Format("{0:F2}", 0);
                                        break;
                                    case 5:
                                        cellText = string.Format("{0:F1}", 0);
                                        break;
                                }
                                var cell = row.CreateCell(j);
                                cell.SetCellValue(cellText);
                            }
                        }
                        else
                            break;
                    }
                    lastRow++;
                    seq++;

                }
                //获得一个数据流，要保存的的路径
                FileStream fs = new FileStream(filename, FileMode.Create);
                try
                {
                    // The stream is closed after writing and disposed in finally even if Write
                    // throws; the outer catch then reports the error.
                    workbook.Write(fs);
                    fs.Close();
                }
                finally
                {
                    if (fs != null) fs.Dispose();
                }
            }
            catch (Exception ex)
            {
                result = false;
                MessageBox.Show("导出Excel出错！" + "错误原因：" + ex.Message, "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Opening is best effort: if no program is associated with the file, the exception is
            // ignored.
            if (result)
                try { Process.Start(filename); } catch (Exception) { } // 本机没有打开它的程序时不打开
            return result;
        }


        /// <summary>
        /// Renders each page into a bitmap at four times the 794 × 1123 px page size and saves one
        /// file per page, named with the title suffix and the 1-based page number. 794 × 1123 is
        /// what the second constructor yields for A4 at 96 DPI. It follows the same dispatch as
        /// PrintDocument_PrintPage and rewinds the cursors at the end.
        /// </summary>
        public bool ExportPicMode1(string fileName)
        {
            calPageCount();
            YLHstFrmProgress f = new YLHstFrmProgress(0,pageCount);
            f.Show();
            for (int i = 0; i < pageCount; i++)
            {
                zoomRatio = 4;
                // 3176 × 4492 pixels at zoomRatio 4; the drawers scale all geometry by the same
                // factor.
                Image img = new Bitmap(794 * zoomRatio, 1123 * zoomRatio, PixelFormat.Format24bppRgb);
                Graphics graph = Graphics.FromImage(img);
                graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit; 
                graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graph.InterpolationMode = InterpolationMode.HighQualityBicubic;

                graph.SmoothingMode = SmoothingMode.HighQuality;
                f.SetProgressBarPos(i);
                graph.Clear(Color.White);
                string titleSeparator = "";
                if (!string.IsNullOrEmpty( LayoutArgs.Title.Text))
                {
                    titleSeparator = " - ";
                }
                _printReportHeader(ref graph);
                _printBindingLine(ref graph);
                if (dataSeq[curPageIndex] == 1)
                {
                    titleSuffix = titleSeparator+"曲线图";
                    _printReportTitle(ref graph);
                    _printVHistogram(ref graph, drawType.ExportBmp);
                    curVHistogramIndex++;
                }
                if (dataSeq[curPageIndex] == 2)
                {
                    titleSuffix = titleSeparator + "波列图";
                    _printReportTitle(ref graph);
                    _printWaveList(ref graph, drawType.ExportBmp);
                    curWaveListIndex++;
                }
                if (dataSeq[curPageIndex] == 3)
                {
                    titleSuffix = titleSeparator + "结果表";
                    _printReportTitle(ref graph);
                    _printSummary(ref graph, drawType.ExportBmp);
                    curSummaryIndex++;
                }
                if (dataSeq[curPageIndex] == 4)
                {
                    titleSuffix = titleSeparator + "数据表";
                    _printReportTitle(ref graph);
                    _printSourceData(ref graph, drawType.ExportBmp);
                    curSrcDataIndex++;
                }
                _printReportFooter(ref graph);
                curPageIndex++;
                _printReportPage(ref graph);

                ImageCodecInfo myImageCodecInfo;
                System.Drawing.Imaging.Encoder myEncoder;
                EncoderParameter myEncoderParameter;
                EncoderParameters myEncoderParameters;
                // The first registered image encoder is used with a quality parameter of 95, and
                // the file name ends in .bmp.
                myImageCodecInfo = ImageCodecInfo.GetImageEncoders()[0];
                myEncoder = System.Drawing.Imaging.Encoder.Quality;
                myEncoderParameters = new EncoderParameters(1);
                myEncoderParameter=new EncoderParameter(myEncoder,95L);
                myEncoderParameters.Param[0] = myEncoderParameter;
                img.Save(fileName+titleSuffix+"-" +Convert.ToString(i + 1)+".bmp",myImageCodecInfo,myEncoderParameters);
                  
                graph.Dispose();
                img.Dispose();
                // zoomRatio goes back to 1 after each page so printing and the other exports keep
                // their normal scale.
                zoomRatio = 1;
            }
            f.Close();
            // Rewinding here lets the next print or export start at the first page.
            curPageIndex = 0;
            curSrcDataIndex = 0;
            curSummaryIndex = 0;
            curVHistogramIndex = 0;
            curWaveListIndex = 0;
            return true;
        }


        /// <summary>
        /// Writes each page as an EMF file, using a bitmap of the page size only as the reference
        /// device for the metafile. The title suffix is chosen from dataSeq before the file is
        /// created because it is part of the file name. The cursors advanced here are rewound by
        /// calPageCount at the start of the next pass.
        /// </summary>
        public bool ExportPicMode2(string fileName)
        {
            bool result = true;
            calPageCount();
            YLHstFrmProgress f = new YLHstFrmProgress(0,pageCount);
            f.Show();
                // With no pages the progress window is closed and true is still returned.
                if (pageCount == 0)
                {
                    f.Close();
                    return result;
                }
                 for (int i = 0; i < pageCount; i++)
                {
                    Image img = new Bitmap(794 * zoomRatio, 1123 * zoomRatio, PixelFormat.Format24bppRgb);
                    Graphics imgGraph = Graphics.FromImage(img);
                    f.SetProgressBarPos(i);
                    string titleSeparator = "";
                    if (!string.IsNullOrEmpty( LayoutArgs.Title.Text))
                    {
                        titleSeparator = " - ";
                    }
                        switch (dataSeq[i])
                        {
                            case 1:
                                titleSuffix = titleSeparator + "曲线图";
                                break;
                            case 2:
                                titleSuffix = titleSeparator + "波列图";
                                break;
                            case 3:
                                titleSuffix = titleSeparator + "结果表";
                                break;
                            case 4:
                                titleSuffix = titleSeparator + "数据表";
                                break;
                        }
                        // The metafile takes its reference resolution from the bitmap's device
                        // context; the handle is released before drawing begins.
                        Metafile metaFile = new Metafile(fileName + titleSuffix + "-" + Convert.ToString(i + 1) + ".emf", imgGraph.GetHdc());
                        imgGraph.ReleaseHdc();
                        Graphics graph = Graphics.FromImage(metaFile);
                    graph.Clear(Color.White);

                        graph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        graph.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graph.InterpolationMode = InterpolationMode.HighQualityBicubic;

                        graph.SmoothingMode = SmoothingMode.HighQuality;
                        _printReportHeader(ref graph);
                        _printBindingLine(ref graph);
                    _printReportTitle(ref graph);
                        if (dataSeq[i] == 1)
                        {
                            _printVHistogram(ref graph, drawType.ExportWmf);
                            curVHistogramIndex++;
                        }
                        else if (dataSeq[i] == 2)
                        {
                            _printWaveList(ref graph, drawType.ExportWmf);
                            curWaveListIndex++;
                        }
                        else if (dataSeq[i] == 3)
                        {
                            _printSummary(ref graph, drawType.ExportWmf);
                            curSummaryIndex++;
                        }
                        else if (dataSeq[i] == 4)
                        {
                            _printSourceData(ref graph, drawType.ExportWmf);
                            curSrcDataIndex++;
                        }
                        _printReportFooter(ref graph);
                        curPageIndex++;
                        _printReportPage(ref graph);

                    // graph.Save() only stores the graphics state; disposing graph and then
                    // metaFile completes the recording on disk.
                    graph.Save();
                    graph.Dispose();
                    metaFile.Dispose();
                    imgGraph.Dispose();
                    img.Dispose();
                }
                f.Close();
                return result;
        }

        /// <summary>
        /// Recomputes the pixel conversion factors from a measured DPI, e.g. 120 DPI gives _mmPerPx
        /// 0.2117, _pxPerPt 1.667 and _ptPerPx 0.6.
        /// </summary>
        private void initFactor(float dpi)
        {
            _pxPerInch = dpi;
            _mmPerPx = _mmPerInch / dpi;
            _pxPerPt = dpi / _ptPerInch;
            _ptPerPx = _ptPerInch / dpi;
        }

        /// <summary>
        /// Builds a Word document page by page: margins, header, footer and page number come from
        /// the layout. Each report page becomes a title paragraph and a table that holds the info
        /// header, with the page body embedded as a metafile picture in its last row, followed by a
        /// section break. Conversion factors are refreshed from the screen DPI first because sizes
        /// and margins are converted between pixels and points.
        /// </summary>
        public bool ExportWordMode2(string filename)
        {
            bool result = false;
            using (Panel p = new Panel())
            {
                Graphics graph = Graphics.FromHwnd(p.Handle);
                initFactor(graph.DpiY);
                graph.Dispose();
            }
            // calPageCount also rewinds the cursors that the insert methods read.
            calPageCount();
            if (pageCount == 0)
                return result;
            YLHstFrmProgress f = new YLHstFrmProgress(0, pageCount);
            f.Show();
            try
            {
                // The document is created for the target file name and written by Save at the end.
                DocX document = Novacode.DocX.Create(filename, DocumentTypes.Document);
                insertHeaderFooter(document);
                string titleSeparator = "";
                if (!string.IsNullOrEmpty( LayoutArgs.Title.Text))
                    titleSeparator = " - ";
                for (int i = 0; i < pageCount; i++)
                {
                    // curPageIndex is set from the loop, while each type's own cursor still
                    // advances after its page.
                    curPageIndex = i;
                    f.SetProgressBarPos(i);
                    if (dataSeq[curPageIndex] == 1)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + titleSeparator + "曲线图");
                        insertVHistogram(document);
                        // Every page ends with insertBreak, so the last page is also followed by a
                        // section break.
                        insertBreak(document, filename);
                        curVHistogramIndex++;
                    }
                    if (dataSeq[curPageIndex] == 2)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + titleSeparator + "波列图");
                        insertWaveList(document);
                        insertBreak(document, filename);
                        curWaveListIndex++;
                    }
                    if (dataSeq[curPageIndex] == 3)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + titleSeparator + "结果表");
                        insertSummary(document);
                        insertBreak(document, filename);
                        curSummaryIndex++;
                    }
                    if (dataSeq[curPageIndex] == 4)
                    {
                        insertTitle(document, LayoutArgs.Title.Text + titleSeparator + "数据表");
                        insertSourceData(document);
                        insertBreak(document, filename);
                        curSrcDataIndex++;
                    }
                }
                curPageIndex = 0;
                // result becomes true only after Save succeeds; an exception leaves it false and
                // the file is not opened.
                document.Save();
                result = true;
            }
            catch (Exception ex)
            {
                result = false;
                MessageBox.Show(ex.Message, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                f.Close();
            }
            if (result)
                try { Process.Start(filename); } catch (Exception) { } // 本机没有打开它的程序时不打开
            return result;
        }

        /// <summary>
        /// 生成word模式1的页眉，页脚，页码，页边距
        /// </summary>
        private void insertHeaderFooter(DocX document)
        {

            // Header and footer text are always centred here, regardless of their configured
            // alignment, and both go into the odd-page header and footer.
            System.Drawing.FontFamily fontDef = new System.Drawing.FontFamily("宋体");
            setPageMargin(document);
            //插入页眉页脚
            if (LayoutArgs.Header.Show)
            {
                document.AddHeaders();
                Paragraph P1 = document.Headers.odd.Paragraphs[0];
                P1.Append(LayoutArgs.Header.Text);
                P1.Font(fontDef);
                P1.FontSize(LayoutArgs.Header.Size);
                P1.Alignment = Alignment.center;
            }
            if (LayoutArgs.Footer.Show)
            {
                document.AddFooters();
                Footer footer_odd = document.Footers.odd;
                Paragraph P1 = footer_odd.Paragraphs[0];
                P1.Append(LayoutArgs.Footer.Text);
                P1.Font(fontDef);
                P1.FontSize(LayoutArgs.Footer.Size);
                P1.Alignment = Alignment.center;
            }
            if (LayoutArgs.PageNum.Show)
            {
                // The page number shares the footer; footers are created here when the footer text
                // itself is hidden.
                if (document.Footers.odd == null)
                    document.AddFooters();
                Footer footer_odd = document.Footers.odd;
                Paragraph P1 = footer_odd.InsertParagraph();

                // Styles 0 to 3 mirror the printed page-number formats using Word page-number and
                // page-count fields; any other style leaves the paragraph empty.
                if (LayoutArgs.PageNum.Style == 0)
                {
                    P1.AppendPageNumber(PageNumberFormat.normal);
                }
                else if (LayoutArgs.PageNum.Style==1)
                {                     
                    P1.Append("-");
                    P1.AppendPageNumber(PageNumberFormat.normal);
                    P1.Append("-");
                }
                else if (LayoutArgs.PageNum.Style==2)
                {
                    P1.Append("第");
                    P1.AppendPageNumber(PageNumberFormat.normal);
                    P1.Append("页");
                }
                else if (LayoutArgs.PageNum.Style==3)
                {
                    P1.Append("第");
                    P1.AppendPageNumber(PageNumberFormat.normal);
                    P1.Append("页 ");
                    P1.Append("共");
                    P1.AppendPageCount(PageNumberFormat.normal);
                    P1.Append("页 ");
                }
                P1.Alignment = Alignment.center;
                P1.Font(fontDef);
                P1.FontSize(11);
            }
        }

        private void setPageMargin(DocX document)
        {
            //设置页边距
            if (LayoutArgs != null)
            {
                // Layout margins are in pixels and converted to points with _ptPerPx, e.g. 76 px ×
                // 0.75 = 57 pt at 96 DPI.
                document.MarginTop = LayoutArgs.MarginTop * _ptPerPx;
                document.MarginBottom = LayoutArgs.MarginBottom * _ptPerPx;
                document.MarginLeft = LayoutArgs.MarginLeft * _ptPerPx;
                document.MarginRight = LayoutArgs.MarginRight * _ptPerPx;
            }
        }

        /// <summary>
        /// 在文档插入标题
        /// </summary>
        /// <param name="document"></param>
        /// <param name="title"></param>
        private void insertTitle(DocX document, string title)
        {
            Paragraph p1 = document.InsertParagraph();
            p1.Append(title);
            p1.Font(new System.Drawing.FontFamily("宋体"));
            // Falls back to size 20 when no layout is set.
            if (LayoutArgs != null)
                p1.FontSize(LayoutArgs.Title.Size);
            else
                p1.FontSize(20);
            p1.Bold();
            p1.Alignment = Alignment.center;
        }

        /// <summary>
        /// 插入分页符
        /// </summary>
        private void insertBreak(DocX document, string filename)
        {
            // Creates an empty document with the same margins and inserts it, then adds a section
            // page break, so the next report page starts on a new page with the same margins. The
            // temporary document itself is never saved.
            DocX doc1 = DocX.Create(filename, DocumentTypes.Document);
            setPageMargin(doc1);
            document.InsertDocument(doc1, true);
            document.InsertSectionPageBreak(true);
        }

        /// <summary>
        /// Inserts the per-page table: ReportRows rows in two columns for the info header, plus a
        /// last row merged into one cell that later receives the page-body picture. Header rows are
        /// twice the body font size in pixels, and the last row takes the remaining page height
        /// after the title allowance. Style 1 also fills rows 3 and 4, so it needs ReportRows of at
        /// least 5.
        /// </summary>
        private void WordMode1EditTableHead(DocX document, out Table newTable)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int rowCnt = layout.ReportRows + 1;
            int colCnt = 2;
            Border border = new Border(Novacode.BorderStyle.Tcbs_single, BorderSize.two, 0, System.Drawing.Color.Black);
            //按页设计的表头
            newTable = document.InsertTable(rowCnt, colCnt);
            newTable.SetBorder(TableBorderType.InsideH, border);
            newTable.SetBorder(TableBorderType.InsideV, border);
            newTable.SetBorder(TableBorderType.Top, border);
            newTable.SetBorder(TableBorderType.Bottom, border);
            newTable.SetBorder(TableBorderType.Left, border);
            newTable.SetBorder(TableBorderType.Right, border);
            newTable.SetTableCellMargin(TableCellMarginType.left, 2);
            newTable.SetTableCellMargin(TableCellMarginType.right, 2);

            // Usable page height and width are the document's page size minus its margins; the
            // title is allowed twice its font size.
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            pageHeight = pageHeight - LayoutArgs.Title.Size * 2;
            double rowHeight = layout.BodySize * 2 * _pxPerPt;
            for (int i = 0; i < rowCnt - 1; i++)//设置表头每行的高度，宽度，内容对齐方式
            {
                newTable.Rows[i].Height = rowHeight;
                for (int j = 0; j < colCnt; j++)
                {
                    newTable.Rows[i].Cells[j].VerticalAlignment = Novacode.VerticalAlignment.Center;
                }
            }
            //以下与设计时相互转换
            pageHeight = pageHeight * 1.0f * _pxPerPt;
            // The last row gets whatever height remains after the header rows, so the picture cell
            // fills the rest of the page.
            pageHeight = pageHeight - (rowCnt - 1) * rowHeight;
            newTable.Rows[rowCnt - 1].Height = pageHeight;

            // The usable width is multiplied by 20 before being split evenly over the two columns.
            pageWidth = pageWidth * 20;
            double width = pageWidth / colCnt;
            for (int i = 0; i < colCnt; i++)
            {
                newTable.SetColumnWidth(i, width);
            }

            // After merging, the single cell keeps a paragraph from each merged cell; the loop
            // removes the extra one so the cell holds one paragraph for the picture.
            newTable.Rows[rowCnt - 1].MergeCells(0, colCnt - 1);
            for (int i = 0; i < colCnt - 1; i++)
            {
                newTable.Rows[rowCnt - 1].Cells[0].RemoveParagraphAt(1);
            }
            System.Drawing.FontFamily fontDef = new System.Drawing.FontFamily("宋体");
            int fontsize = 10;
            int irow = 0;
            Paragraph P1 = newTable.Rows[irow].Cells[0].Paragraphs[0];
            P1.Append(string.Format("工程名称：{0}", _ctrl.m_hstData.config.jobSetting.jobInfo.prjName));
            P1.Font(fontDef);
            P1.FontSize(fontsize);
            P1.Alignment = Alignment.left;
            Paragraph P2 = newTable.Rows[irow].Cells[1].Paragraphs[0];
            P2.Append(string.Format("测试日期：{0}", _ctrl.m_hstData.config.jobSetting.jobInfo.testDate.ToString("yyyy-MM-dd")));
            P2.Font(fontDef);
            P2.FontSize(fontsize);
            P2.Alignment = Alignment.left;
            irow = 1;
            Paragraph P3 = newTable.Rows[irow].Cells[0].Paragraphs[0];
            P3.Append(string.Format("测试单位：{0}", _ctrl.m_hstData.config.jobSetting.jobInfo.company));
            P3.Font(fontDef);
            P3.FontSize(fontsize);
            P3.Alignment = Alignment.left;
            Paragraph P4 = newTable.Rows[irow].Cells[1].Paragraphs[0];
            P4.Append(string.Format("测试人员：{0}", _ctrl.m_hstData.config.jobSetting.jobInfo.person));
            P4.Font(fontDef);
            P4.FontSize(fontsize);
            P4.Alignment = Alignment.left;
            irow = 2;
            Paragraph P5 = newTable.Rows[irow].Cells[0].Paragraphs[0];
            P5.Append(string.Format("测孔编号：{0}", _ctrl.m_hstData.config.jobSetting.pileInfo.pileNO));
            P5.Font(fontDef);
            P5.FontSize(fontsize);
            P5.Alignment = Alignment.left;
            Paragraph P6 = newTable.Rows[irow].Cells[1].Paragraphs[0];
            P6.Append(string.Format("测试仪器：{0}", "EX-HST"));
            P6.Font(fontDef);
            P6.FontSize(fontsize);
            P6.Alignment = Alignment.left;
            // Rows 3 and 4 are filled only for style 1 layouts; other styles stop after three
            // rows.
            if (layout.ReportStyle == 1)
            {
                irow = 3;
                Paragraph P7 = newTable.Rows[irow].Cells[0].Paragraphs[0];
                P7.Append(string.Format("钻孔深度：{0}m", _ctrl.m_hstData.config.jobSetting.pileInfo.pileLen.ToString("f2")));
                P7.Font(fontDef);
                P7.FontSize(fontsize);
                P7.Alignment = Alignment.left;
                Paragraph P8 = newTable.Rows[irow].Cells[1].Paragraphs[0];
                P8.Append(string.Format("孔口高程：{0}m", _ctrl.m_hstData.config.jobSetting.pileInfo.orificeHeight.ToString("f2")));
                P8.Font(fontDef);
                P8.FontSize(fontsize);
                P8.Alignment = Alignment.left;
                irow = 4;
                Paragraph P9 = newTable.Rows[irow].Cells[0].Paragraphs[0];
                P9.Append(string.Format("钻孔日期：{0}", _ctrl.m_hstData.config.jobSetting.pileInfo.buildingDate.ToString("yyyy-MM-dd")));
                P9.Font(fontDef);
                P9.FontSize(fontsize);
                P9.Alignment = Alignment.left;
                Paragraph P10 = newTable.Rows[irow].Cells[1].Paragraphs[0];
                P10.Append(string.Format("坐标：X={0}m,Y={1}m", _ctrl.m_hstData.config.jobSetting.pileInfo.holeXpos.ToString("f2"), _ctrl.m_hstData.config.jobSetting.pileInfo.holeYpos.ToString("f2")));
                P10.Font(fontDef);
                P10.FontSize(fontsize);
                P10.Alignment = Alignment.left;
            }
        }

        /// <summary>
        /// Draws the curve body into tmp.emf in the current directory, then embeds it in the
        /// table's last cell, sized to the usable width and to the remaining height computed as in
        /// WordMode1EditTableHead. The same file is rewritten for every page, so drawing must
        /// finish before AddImage reads it.
        /// </summary>
        private void insertVHistogram(DocX document)
        {
            Table newTable;
            WordMode1EditTableHead(document, out newTable);
            string imgname1 = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "tmp.emf"); // libgdiplus 不认 MONO_IOMAP
            drawVHistogram(imgname1);
            int rowCnt = LayoutArgs.Layout.ReportRows + 1;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            pageHeight = pageHeight - LayoutArgs.Title.Size * 2;
            double rowHeight = LayoutArgs.Layout.BodySize * 2 * _pxPerPt;
            pageHeight = pageHeight * 1.0f * _pxPerPt;
            pageHeight = pageHeight - (rowCnt - 1) * rowHeight;
            Cell newCell = newTable.Rows[rowCnt - 1].Cells[0];
            Paragraph p = newCell.Paragraphs[0];
            Novacode.Image image = document.AddImage(imgname1);
            int width = (int)(pageWidth * _pxPerPt);
            int height = (int)(pageHeight);
            // CreatePicture takes the height first, then the width.
            Picture pic = image.CreatePicture(height, width);
            p.AppendPicture(pic);

        }

        /// <summary>
        /// Renders the curve body at zoomRatio 1 into a metafile one pixel wider than the report,
        /// so the right frame line falls inside it, and as tall as the body reduced by adjust,
        /// matching the Word case of _printVHistogram.
        /// </summary>
        private void drawVHistogram(string fileName)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * layout.ReportRows;
            height = (int)(height * adjust);
            Image image1 = new System.Drawing.Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = System.Drawing.Graphics.FromImage(image1);
            Metafile metaFile = new Metafile(fileName, graph.GetHdc());
            graph.ReleaseHdc();
            Graphics graph1 = Graphics.FromImage(metaFile);
            graph1.Clear(Color.White);
            graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph1.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graph1.SmoothingMode = SmoothingMode.HighQuality;
            _printVHistogram(ref graph1, drawType.ExportWord);

            graph1.Save();
            // Disposing the metafile graphics and the metafile completes the file before
            // insertVHistogram adds it to the document.
            graph1.Dispose();
            metaFile.Dispose();
            graph.Dispose();
            image1.Dispose();
        }

        /// <summary>
        /// Same steps as insertVHistogram, for the wave-list body.
        /// </summary>
        private void insertWaveList(DocX document)
        {
            Table newTable;
            WordMode1EditTableHead(document, out newTable);
            string imgname1 = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "tmp.emf"); // libgdiplus 不认 MONO_IOMAP
            drawWaveList(imgname1);
            int rowCnt = LayoutArgs.Layout.ReportRows + 1;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            pageHeight = pageHeight - LayoutArgs.Title.Size * 2;
            double rowHeight = LayoutArgs.Layout.BodySize * 2 * _pxPerPt;
            pageHeight = pageHeight * 1.0f * _pxPerPt;
            pageHeight = pageHeight - (rowCnt - 1) * rowHeight;
            Cell newCell = newTable.Rows[rowCnt - 1].Cells[0];
            Paragraph p = newCell.Paragraphs[0];
            Novacode.Image image = document.AddImage(imgname1);
            int width = (int)(pageWidth * _pxPerPt);
            int height = (int)(pageHeight);
            Picture pic = image.CreatePicture(height, width);
            p.AppendPicture(pic);

        }
        /// <summary>
        /// Same as drawVHistogram but renders the wave-list body through _printWaveList's Word
        /// case.
        /// </summary>
        private void drawWaveList(string fileName)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * layout.ReportRows;
            height = (int)(height * adjust);
            Image image1 = new System.Drawing.Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = System.Drawing.Graphics.FromImage(image1);
            Metafile metaFile = new Metafile(fileName, graph.GetHdc());
            graph.ReleaseHdc();
            Graphics graph1 = Graphics.FromImage(metaFile);
            graph1.Clear(Color.White);
            graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph1.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graph1.SmoothingMode = SmoothingMode.HighQuality;
            _printWaveList(ref graph1, drawType.ExportWord);

            graph1.Save();
            graph1.Dispose();
            metaFile.Dispose();
            graph.Dispose();
            image1.Dispose();
        }

        /// <summary>
        /// Same steps as insertVHistogram, for the result-table body.
        /// </summary>
        private void insertSummary(DocX document)
        {
            Table newTable;
            WordMode1EditTableHead(document, out newTable);
            string imgname1 = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "tmp.emf"); // libgdiplus 不认 MONO_IOMAP
            drawSummary(imgname1);
            int rowCnt = LayoutArgs.Layout.ReportRows + 1;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            pageHeight = pageHeight - LayoutArgs.Title.Size * 2;
            double rowHeight = LayoutArgs.Layout.BodySize * 2 * _pxPerPt;
            pageHeight = pageHeight * 1.0f * _pxPerPt;
            pageHeight = pageHeight - (rowCnt - 1) * rowHeight;
            Cell newCell = newTable.Rows[rowCnt - 1].Cells[0];
            Paragraph p = newCell.Paragraphs[0];
            Novacode.Image image = document.AddImage(imgname1);
            int width = (int)(pageWidth * _pxPerPt);
            int height = (int)(pageHeight);
            Picture pic = image.CreatePicture(height, width);
            p.AppendPicture(pic);

        }
        /// <summary>
        /// Same as drawVHistogram but renders the result-table body through _printSummary's Word
        /// case.
        /// </summary>
        private void drawSummary(string fileName)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * layout.ReportRows;
            height = (int)(height * adjust);
            Image image1 = new System.Drawing.Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = System.Drawing.Graphics.FromImage(image1);
            Metafile metaFile = new Metafile(fileName, graph.GetHdc());
            graph.ReleaseHdc();
            Graphics graph1 = Graphics.FromImage(metaFile);
            graph1.Clear(Color.White);
            graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph1.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graph1.SmoothingMode = SmoothingMode.HighQuality;
            _printSummary(ref graph1, drawType.ExportWord);

            graph1.Save();
            graph1.Dispose();
            metaFile.Dispose();
            graph.Dispose();
            image1.Dispose();
        }

        /// <summary>
        /// Same steps as insertVHistogram, for the data-table body.
        /// </summary>
        private void insertSourceData(DocX document)
        {
            Table newTable;
            WordMode1EditTableHead(document, out newTable);
            string imgname1 = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "tmp.emf"); // libgdiplus 不认 MONO_IOMAP
            drawSrcData(imgname1);
            int rowCnt = LayoutArgs.Layout.ReportRows + 1;
            double pageWidth = document.PageWidth - document.MarginLeft - document.MarginRight;
            double pageHeight = document.PageHeight - document.MarginTop - document.MarginBottom;
            pageHeight = pageHeight - LayoutArgs.Title.Size * 2;
            double rowHeight = LayoutArgs.Layout.BodySize * 2 * _pxPerPt;
            pageHeight = pageHeight * 1.0f * _pxPerPt;
            pageHeight = pageHeight - (rowCnt - 1) * rowHeight;
            Cell newCell = newTable.Rows[rowCnt - 1].Cells[0];
            Paragraph p = newCell.Paragraphs[0];
            Novacode.Image image = document.AddImage(imgname1);
            int width = (int)(pageWidth * _pxPerPt);
            int height = (int)(pageHeight);
            Picture pic = image.CreatePicture(height, width);
            p.AppendPicture(pic);

        }
        /// <summary>
        /// Same as drawVHistogram but renders the data-table body through _printSourceData's Word
        /// case.
        /// </summary>
        private void drawSrcData(string fileName)
        {
            evteVanReportDs.YLHstReportLayout layout = LayoutArgs.Layout;
            int width = layout.ReportWidth + 1;
            int height = layout.ReportHeight - layout.TitleHeight - layout.RowHeight * layout.ReportRows;
            height = (int)(height * adjust);
            Image image1 = new System.Drawing.Bitmap(width, height, PixelFormat.Format24bppRgb);
            Graphics graph = System.Drawing.Graphics.FromImage(image1);
            Metafile metaFile = new Metafile(fileName, graph.GetHdc());
            graph.ReleaseHdc();
            Graphics graph1 = Graphics.FromImage(metaFile);
            graph1.Clear(Color.White);
            graph1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            graph1.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graph1.InterpolationMode = InterpolationMode.HighQualityBicubic;

            graph1.SmoothingMode = SmoothingMode.HighQuality;
            _printSourceData(ref graph1, drawType.ExportWord);

            graph1.Save();
            graph1.Dispose();
            metaFile.Dispose();
            graph.Dispose();
            image1.Dispose();
        }

        #endregion

    }

}
