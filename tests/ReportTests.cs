/*
 * Exercises the print dialog and the report object it builds, on the test file judged with
 * judgeWave(2, 0, 0). Dialog fills the dialog's private controls by reflection. Report saves those
 * controls through updateLayoutFile to report.cfg and constructs evteVanHstReport from the
 * dialog's layoutArgs. Pages runs calPageCount and returns the report's PrintDocument. The tests
 * then count preview pages, read back a PDF, an .xls sheet, bitmaps and a .docx, or hash a
 * rendered page. With allParts true four parts are printed; with false only the two parts that are
 * always checked.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using WelteRel;
using Xunit;
using ZenroRia.hstForm;

namespace Tests
{
    /// <summary>
    /// The print dialog and the report service on the test file (re-judged, as a tester does
    /// before printing), with the curves, wave list, result table and data table chosen.
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// Instance members of any visibility, so the helpers can reach the private controls,
        /// fields and methods of the dialog and the report.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Get and Call look up the name on the runtime type; a misspelt name yields a null
        /// FieldInfo or MethodInfo, and the test fails with a NullReferenceException instead of an
        /// assertion.
        /// </summary>
        private static T Get<T>(object owner, string name) { return (T)owner.GetType().GetField(name, Any).GetValue(owner); }
        private static object Call(object owner, string name, params object[] args) { return owner.GetType().GetMethod(name, Any).Invoke(owner, args); }

        private static lanveVexCCtrl Judged()
        {
            lanveVexCCtrl ctrl = HstFile.Open();
            // The report tests print judged results, as a tester would before printing, so every
            // report is built on a controller that has gone through this call.
            ctrl.judgeWave(2, 0, 0);
            return ctrl;
        }

        /// <summary>The dialog with a title, sizes and the chosen parts filled in.</summary>
        private static LanveVexFrmPrint Dialog(lanveVexCCtrl ctrl, bool allParts = true)
        {
            LanveVexFrmPrint dlg = new LanveVexFrmPrint(ref ctrl);
            Get<TextBox>(dlg, "txtTitleData").Text = "声波测孔检测报告单";
            Get<ComboBox>(dlg, "cbTitleSize").Text = "18";
            Get<ComboBox>(dlg, "cbFieldSize").Text = "11";
            Get<ComboBox>(dlg, "cbTableHeaderStyle").SelectedIndex = 0;
            Get<ComboBox>(dlg, "cbViewStyle").SelectedIndex = 0;
            Get<CheckBox>(dlg, "chkCH12WaveList").Checked = true;
            Get<CheckBox>(dlg, "chkExportVHistogram").Checked = true;
            Get<CheckBox>(dlg, "chkExportSummaryTable").Checked = true;
            // Only the wave list and the data table follow allParts; the curve and result-table
            // parts are always checked, which gives the 4 or 2 pages the tests expect.
            Get<CheckBox>(dlg, "chkExportWaveList").Checked = allParts;
            Get<CheckBox>(dlg, "chkExportSrcTable").Checked = allParts;
            Get<CheckBox>(dlg, "chkBindingLine").Checked = true;
            // The binding line is on, 8 mm from the page edge, at location index 1;
            // PicturesAreOneBitmapAPage finds that line near the top of the page.
            Get<ComboBox>(dlg, "cbBindingLocation").SelectedIndex = 1;
            Get<ComboBox>(dlg, "cbBindingStyle").SelectedIndex = 0;
            Get<NumericUpDown>(dlg, "numBindingLine").Value = 8;
            return dlg;
        }

        /// <summary>The report service as the dialog builds it from its saved layout.</summary>
        private static object Report(lanveVexCCtrl ctrl, bool allParts = true)
        {
            LanveVexFrmPrint dlg = Dialog(ctrl, allParts);
            // updateLayoutFile returns false when an entry is invalid. The report is built only
            // after a successful save, so that layoutArgs holds the values set above.
            Assert.True((bool)Call(dlg, "updateLayoutFile", "report.cfg"));
            // The report type is not reachable by name from the tests, so it is loaded from the
            // dialog's assembly and constructed with the layout and the controller.
            Type type = typeof(LanveVexFrmPrint).Assembly.GetType("ZenroRia.hstReport.evteVanHstReport");
            return Activator.CreateInstance(type, Get<object>(dlg, "layoutArgs"), ctrl);
        }

        private static PrintDocument Pages(object report)
        {
            // calPageCount has to run before printing so that printDoc knows which pages to
            // produce; every helper that prints goes through here.
            Call(report, "calPageCount");
            return Get<PrintDocument>(report, "printDoc");
        }

        /// <summary>
        /// A random name in the temp folder. Callers append an extension, and the picture export
        /// uses it as a prefix for its page files.
        /// </summary>
        private static string TempName() { return Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()); }

        [Fact]
        public void TheDialogsSettingsAreSavedAndReadBackAndAMissingSizeIsReported()
        {
            lanveVexCCtrl ctrl = Judged();
            LanveVexFrmPrint dlg = Dialog(ctrl, false);
            Get<TextBox>(dlg, "txtTitleData").Text = "ZK1";
            Get<NumericUpDown>(dlg, "numMarginLeft").Value = 25;
            Assert.True((bool)Call(dlg, "updateLayoutFile", "report.cfg"));

            // A second dialog on the same controller must read report.cfg back: the title, the
            // field size, the left margin and the unchecked data table all persist.
            LanveVexFrmPrint again = new LanveVexFrmPrint(ref ctrl);
            Assert.Equal("ZK1", Get<TextBox>(again, "txtTitleData").Text);
            Assert.Equal("11", Get<ComboBox>(again, "cbFieldSize").Text);
            Assert.Equal(25, Get<NumericUpDown>(again, "numMarginLeft").Value);
            Assert.False(Get<CheckBox>(again, "chkExportSrcTable").Checked);
            Assert.True(Get<CheckBox>(again, "chkExportSummaryTable").Checked);

            // With no title size selected, the save must fail and the status label must show the
            // expected error text instead.
            Get<ComboBox>(again, "cbTitleSize").SelectedIndex = -1;
            Assert.False((bool)Call(again, "updateLayoutFile", "report.cfg"));
            Assert.Equal("标题区输入错误", Get<Label>(again, "lblStatus").Text);
        }

        [Fact]
        public void PreviewHasAPagePerChosenPart()
        {
            lanveVexCCtrl ctrl = Judged();
            foreach (bool all in new[] { true, false })
            {
                PrintDocument doc = Pages(Report(ctrl, all));
                // PreviewPrintController renders the pages into memory images, so pages can be
                // counted without a printer.
                PreviewPrintController preview = new PreviewPrintController();
                doc.PrintController = preview;
                doc.Print();
                Assert.Equal(all ? 4 : 2, preview.GetPreviewPageInfo().Length);
            }
        }

        [Fact]
        public void PrintWritesThePagesThroughThePdfQueue()
        {
            // The test expects a printer queue named PDF that writes its output files into the PDF
            // folder under HOME.
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(folder);
            // One second back, so a PDF stamped within the same second as the print still counts
            // as new.
            DateTime start = DateTime.Now.AddSeconds(-1);
            PrintDocument doc = Pages(Report(Judged(), false));
            doc.PrinterSettings.PrinterName = "PDF";
            doc.PrintController = new StandardPrintController();
            doc.Print();

            string pdf = null;
            // Polls up to 60 times, 500 ms apart (30 s in all), for a non-empty PDF written since
            // start, because the queue writes the file after Print returns.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start && new FileInfo(f).Length > 0);
            }
            Assert.NotNull(pdf);
            // A further pause lets the writer finish the file after it first shows a non-zero
            // length.
            Thread.Sleep(500);
            // Counts page objects: a character other than s after /Page leaves out the /Pages tree
            // nodes. Two chosen parts must give exactly two pages.
            Assert.Equal(2, Regex.Matches(File.ReadAllText(pdf), @"/Type\s*/Page[^s]").Count);
        }

        [Fact]
        public void ExcelHoldsTheDataTableOfEveryDepth()
        {
            string path = TempName() + ".xls";
            Assert.True((bool)Call(Report(Judged()), "ExportExcel", path));
            using (FileStream fs = File.OpenRead(path))
            {
                ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                // Row 0 holds the headings and column 1 the depth text. The single 1.40 m row must
                // read 4.000, 3.000 and 125.0 in columns 2, 3 and 5, and five rows in all carry
                // 4.000 in column 2.
                Assert.Equal("声速差(km/s)", sheet.GetRow(0).GetCell(2).StringCellValue);
                IRow deepest = Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r))
                    .Single(r => r.GetCell(1).ToString() == "1.40");
                Assert.Equal("4.000", deepest.GetCell(2).ToString());
                Assert.Equal("3.000", deepest.GetCell(3).ToString());
                Assert.Equal("125.0", deepest.GetCell(5).ToString());
                Assert.Equal(5, Enumerable.Range(1, sheet.LastRowNum).Count(r => sheet.GetRow(r).GetCell(2).ToString() == "4.000"));
            }
        }

        [Fact]
        public void PicturesAreOneBitmapAPage()
        {
            string name = TempName();
            Assert.True((bool)Call(Report(Judged(), false), "ExportPicMode1", name));
            string[] pages = Directory.GetFiles(Path.GetDirectoryName(name), Path.GetFileName(name) + "*.bmp");
            // Each picture name ends with a space and a suffix of part name, hyphen and page
            // number. Ordering by the last character, the page digit, gives the curves page 1
            // before the result table page 2.
            Assert.Equal(new[] { "曲线图-1", "结果表-2" }, pages.Select(p => Path.GetFileNameWithoutExtension(p).Split(' ').Last()).OrderBy(p => p.Last()));
            // The pictures are drawn 4 times larger: the binding line 8 mm (about 30 px) from the
            // top is the first ink down the middle of the page.
            using (Bitmap page = new Bitmap(pages[0]))
                Assert.InRange(Enumerable.Range(0, page.Height).First(y => page.GetPixel(page.Width / 2, y).R < 100), 4 * 28, 4 * 32);
            // Removes the bitmaps the export left next to the temp prefix.
            foreach (string p in pages)
                File.Delete(p);
        }

        [Fact]
        public void WordHasTheTitlesAndAHeaderTableOnEveryPage()
        {
            string path = TempName() + ".docx";
            // The .docx is a zip archive, and word/document.xml inside it is read as plain text.
            Assert.True((bool)Call(Report(Judged()), "ExportWordMode2", path));
            using (ZipArchive zip = ZipFile.OpenRead(path))
            using (StreamReader reader = new StreamReader(zip.GetEntry("word/document.xml").Open()))
            {
                string xml = reader.ReadToEnd();
                // Four tables, one header table on each of the four pages of a report with all
                // parts chosen.
                Assert.Equal(4, Regex.Matches(xml, "<w:tbl>").Count);
                foreach (string part in new[] { "曲线图", "波列图", "结果表", "数据表" })
                    Assert.Contains("声波测孔检测报告单 - " + part, xml);
                Assert.Contains("工程名称", xml);
            }
        }

        [Fact]
        public void AReportBuiltFromThePageSizesHasThePagesOfTheChosenParts()
        {
            lanveVexCCtrl ctrl = Judged();
            // The layout of a dialog-built report with two parts, whose part and text fields are
            // copied into the report built from numbers.
            object saved = Get<object>(Report(ctrl, false), "LayoutArgs");
            Type type = typeof(LanveVexFrmPrint).Assembly.GetType("ZenroRia.hstReport.evteVanHstReport");
            // The second constructor takes numbers in place of a layout object: 210 by 297, four
            // 20s, 18 and 11 as in Dialog, and 0, followed by the controller.
            object report = Activator.CreateInstance(type, 210, 297, 20, 20, 20, 20, 18, 11, 0, ctrl);
            object args = Get<object>(report, "LayoutArgs");
            // Copying the parts, texts, binding line and option from the saved layout leaves only
            // the numeric page settings different. The report must again come out as two pages.
            foreach (string part in new[] { "Title", "Header", "Footer", "PageNum", "bindingLine", "dataWaveList", "dataVHistogram", "dataSummary", "dataSrcTable", "option" })
                args.GetType().GetField(part).SetValue(args, saved.GetType().GetField(part).GetValue(saved));
            PrintDocument doc = Pages(report);
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            Assert.Equal(2, preview.GetPreviewPageInfo().Length);
        }

        /// <summary>The result table page (the second of the curves and the result table) as a hash of its pixels.</summary>
        private static string ResultPage(lanveVexCCtrl ctrl)
        {
            // Renders the two-part report and hashes preview page index 1, the result table, as
            // PNG bytes with SHA1. Two renders compare equal only when their pixels match.
            PrintDocument doc = Pages(Report(ctrl, false));
            PreviewPrintController preview = new PreviewPrintController();
            doc.PrintController = preview;
            doc.Print();
            using (Bitmap page = new Bitmap(preview.GetPreviewPageInfo()[1].Image))
            using (MemoryStream ms = new MemoryStream())
            {
                page.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return Convert.ToBase64String(System.Security.Cryptography.SHA1.Create().ComputeHash(ms.ToArray()));
            }
        }

        [Fact]
        public void TheResultTableShowsTheValueItsHeadingNamesInBothCalculationModes()
        {
            lanveVexCCtrl ctrl = Judged();
            // One layer from 1 to 1.4 m replaces the judged result layers, with capacity 2.5 and
            // Poisson ratio 0.25 as values to vary.
            ctrl.setHstResultSoilLayer(new System.Collections.Generic.List<ylHstDs.CHstResultSoilLayer> {
                new ylHstDs.CHstResultSoilLayer { startDepth = 1, endDepth = 1.4f, pSpeed = 3, capacity = 2.5f, poissonRatio = 0.25f } });
            // The layer is read back from the controller's data, so the edits below change what
            // later renders draw. The same cfg object is changed on every pass.
            ylHstDs.CHstResultSoilLayer layer = ctrl.m_hstData.hstResultSoilLayer[0];
            lanveVexCConfig.COutputWigetProperties cfg = ctrl.m_localCfg.OutputWigetProperties;
            foreach (var mode in new[] { lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode1, lanveVexCConfig.COutputWigetProperties.eCalMode.eCalMode2 })
                foreach (bool ratioOnly in new[] { true, false })
                {
                    // One of the two columns: its value changes the page, the other value does not.
                    cfg.calMode = mode;
                    cfg.eShowSSpeed = cfg.eShowPoissonRatio = ratioOnly;
                    cfg.eShowCapacity1 = cfg.eShowCapacity2 = !ratioOnly;
                    string page = ResultPage(ctrl);
                    // With ratioOnly true, capacity is hidden and the Poisson ratio shown, and the
                    // reverse otherwise. Changing the hidden value must keep the hash, and
                    // changing the shown one must alter it, in both calculation modes.
                    if (ratioOnly) layer.capacity += 1; else layer.poissonRatio += 0.1f;
                    Assert.Equal(page, ResultPage(ctrl));
                    if (ratioOnly) layer.poissonRatio += 0.1f; else layer.capacity += 1;
                    Assert.NotEqual(page, ResultPage(ctrl));
                }
        }

        [Fact]
        public void TurningThePreviewWithTheWheelLeavesThePrintStartingAtTheFirstPage()
        {
            object report = Report(Judged());
            PrintDocument doc = Pages(report);
            // One wheel notch toward the end of the document (-120) and one back (120); after
            // each, printing must still produce all four pages.
            foreach (int delta in new[] { -120, 120 })
            {
                // The wheel handler is invoked directly, with a null sender.
                Call(report, "PrintPreviewControl_MouseWheel", null, new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
                PreviewPrintController preview = new PreviewPrintController();
                doc.PrintController = preview;
                doc.Print();
                Assert.Equal(4, preview.GetPreviewPageInfo().Length);
            }
            // Turning the wheel must leave the preview control's StartPage at 0, the first page.
            Assert.Equal(0, Get<PrintPreviewDialog>(report, "printPrevDlg").PrintPreviewControl.StartPage);
        }
    }
}
