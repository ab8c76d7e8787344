/*
 * Backs the print-settings dialog. It loads a saved report layout from report.cfg into the
 * controls, and turns the controls back into a layout that is validated, saved and handed to the
 * report service. Each output method (print, preview, Excel, Word, images) checks that the
 * controller holds data and calls updateLayoutFile. Only if that succeeds does it build an
 * evteVanHstReport from the layoutArgs field and the shared controller. layoutArgs is the state
 * the methods share: refreshLayoutFile fills the controls from it, updateLayoutFile replaces it,
 * and the exports read it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZenroRia.report;
using ZenroRia.hstReport;
using WelteRel;
using static ZenroRia.report.evteVanReportDs;

namespace ZenroRia.hstForm
{
    public partial class LanveVexFrmPrint : Form
    {
        /// <summary>
        /// The one layout file, read once at construction and rewritten by every successful
        /// updateLayoutFile, so all output buttons share the same saved settings.
        /// </summary>
        const string cfgfileName = "report.cfg";
        /// <summary>
        /// Current layout, replaced wholesale by the out argument in refreshLayoutFile and by
        /// updateLayoutFile, and read by every export and print path.
        /// </summary>
        private YLHstReportLayoutArgs layoutArgs;
        /// <summary>
        /// Screen pixels per millimetre, taken from the vertical DPI only.
        /// </summary>
        private float ratio;
        /// <summary>
        /// Controller holding the loaded data and the current data file name; every report service
        /// receives it by ref.
        /// </summary>
        private lanveVexCCtrl _ctrl;

        /// <summary>
        /// Only the controller's value is kept in _ctrl, so reassigning the caller's variable after
        /// construction does not reach this form.
        /// </summary>
        public LanveVexFrmPrint(ref lanveVexCCtrl controller)
        {
            InitializeComponent();

            // A throwaway Panel supplies a window handle so a Graphics can report the screen DPI;
            // both are disposed as soon as ratio is set.
            using (Panel panel = new Panel())
            using (Graphics graphic = Graphics.FromHwnd(panel.Handle))
            {
                // DpiY × 10 / 254 is DpiY / 25.4, done in float: at 96 DPI this gives about 3.78
                // pixels per millimetre.
                ratio = graphic.DpiY * 10 / 254; // 像素每毫米 比例系数;
            }

            _ctrl = controller;
            layoutArgs = new YLHstReportLayoutArgs();//包括标题、数据选项和请求打印等选项
            refreshLayoutFile(cfgfileName);
        }
        private void refreshLayoutFile(String fileName)
        {
            // Because layoutArgs is an out argument, the field takes whatever the reader assigns
            // even when it returns false. On false the method stops here and every control keeps
            // its designer value, such as the default title and margins of 20.
            if (!evteVanHstReport.ReadReportLayout(out layoutArgs,fileName)) { return; } //load the layoutArgs
            //2.内容区
            cbPrintHeader.Checked = layoutArgs.Header.Show; //1.页眉
            // A hidden header is shown as blank text and unselected combos, not as its stored
            // values.
            if (cbPrintHeader.Checked)
            {
                txtHeaderData.Text = layoutArgs.Header.Text;
                // Setting Text on a DropDownList combo selects the item with that text, so the
                // stored size should be one of the listed strings "8" to "16".
                cbHeaderSize.Text = layoutArgs.Header.Size.ToString();
                // The alignment enum is used directly as the list index, so its values must line
                // up with 靠左, 居中, 靠右 (0 to 2); an index outside the list throws
                // ArgumentOutOfRangeException.
                cbHeaderLocation.SelectedIndex = (int)layoutArgs.Header.Align;
            }
            else
            {
                txtHeaderData.Text = "";
                cbHeaderSize.SelectedIndex = -1;
                cbHeaderLocation.SelectedIndex = -1;
            }

            // ReportStyle is a direct index into the two table-header styles.
            cbTableHeaderStyle.SelectedIndex = layoutArgs.Layout.ReportStyle;
            cbFieldSize.Text = layoutArgs.Layout.BodySize.ToString();

            cbPrintFooter.Checked = layoutArgs.Footer.Show;//3.页脚
            if (cbPrintFooter.Checked)
            {
                txtFooterData.Text = layoutArgs.Footer.Text;
                cbFooterSize.Text = layoutArgs.Footer.Size.ToString();
                cbFooterLocation.SelectedIndex = (int)layoutArgs.Footer.Align;
            }
            else
            {
                txtFooterData.Text = "";
                cbFooterSize.SelectedIndex = -1;
                cbFooterLocation.SelectedIndex = -1;
            }

            txtTitleData.Text = layoutArgs.Title.Text;//4.标题
            cbTitleSize.Text = layoutArgs.Title.Size.ToString();
            // Stored margins are treated as screen pixels, divided back to millimetres and rounded. For
            // example, 75.6 / 3.78 = 20 mm. NumericUpDown throws if the result is outside its
            // Minimum/Maximum. These boxes keep the default maximum of 100, and numBindingLine has
            // a maximum of 20.
            numMarginLeft.Value = (int)Math.Round(layoutArgs.MarginLeft / ratio);//页边距
            numMarginRight.Value = (int)Math.Round(layoutArgs.MarginRight / ratio);
            numMarginTop.Value = (int)Math.Round(layoutArgs.MarginTop / ratio);
            numMarginBottom.Value = (int)Math.Round(layoutArgs.MarginBottom / ratio);

            cbPrintPageNum.Checked = layoutArgs.PageNum.Show; //5.页码
            if (cbPrintPageNum.Checked)
            {
                cbPageNumsStyle.SelectedIndex = layoutArgs.PageNum.Style;
                cbPageNumLocation.SelectedIndex = (int)layoutArgs.PageNum.Align;
            }
            else
            {
                cbPageNumLocation.SelectedIndex = -1;
                cbPageNumsStyle.SelectedIndex = -1;
            }

            chkBindingLine.Checked = layoutArgs.bindingLine.Show; //6.装订线
            // The binding distance is loaded even when the line is off, using the same
            // pixel-to-millimetre rounding as the margins.
            numBindingLine.Value = (int)Math.Round(layoutArgs.bindingLine.Margin / ratio);
            if (chkBindingLine.Checked)
            {
                // Location indexes 左侧/上侧 and Style indexes 实线/虚线, both 0 or 1.
                cbBindingLocation.SelectedIndex = layoutArgs.bindingLine.bindingLineLocaltion;
                cbBindingStyle.SelectedIndex = layoutArgs.bindingLine.Style;
            }
            else
            {
                cbBindingLocation.SelectedIndex = -1;
                cbBindingStyle.SelectedIndex = -1;
            }
            //显示区
            chkExportWaveList.Checked = layoutArgs.dataWaveList.show;
            chkCH12WaveList.Checked = layoutArgs.dataWaveList.showCH12List;
            chkCH13WaveList.Checked = layoutArgs.dataWaveList.showCH13List;

            // showVPH is not read back; chkVPH keeps its designer state.
            chkExportVHistogram.Checked = layoutArgs.dataVHistogram.show;
            chkCH12V.Checked = layoutArgs.dataVHistogram.showCH12V;
            chkCH13V.Checked = layoutArgs.dataVHistogram.showCH13V;

            chkExportSummaryTable.Checked = layoutArgs.dataSummary.show;
            chkExportSrcTable.Checked = layoutArgs.dataSrcTable.show;
            //选项区
            cbViewStyle.SelectedIndex = layoutArgs.option.WaveViewTypeIndex;
            // The printer type is stored as text, so it selects by matching 黑白 or 彩色.
            cbPrinter.Text = layoutArgs.option.printerType; 
        }
        /// <summary>
        /// Validates the controls, builds a fresh layout through a new report service and saves it;
        /// returns false on invalid input or when SaveReportLayout fails.
        /// </summary>
        private Boolean updateLayoutFile(String fileName)//update the layoutArgs args.
        {
            if (!validateLayoutInput()) { return false; }
            //1.页面设置
            int MarginLeft = Convert.ToInt32(numMarginLeft.Value);
            int MarginRight = Convert.ToInt32(numMarginRight.Value);
            int MarginTop = Convert.ToInt32(numMarginTop.Value);
            int MarginBottom = Convert.ToInt32(numMarginBottom.Value);

            // Validation has already required both texts to be non-empty, and every list item is a
            // whole number, so these conversions receive digits.
            int FieldSize = Convert.ToInt32(cbFieldSize.Text);
            int TitleSize = Convert.ToInt32(cbTitleSize.Text);
            int TableHeaderStyle = cbTableHeaderStyle.SelectedIndex;
            // The service starts from A4 dimensions, the four margins as whole millimetres from
            // the boxes, title and body sizes and the table style; its LayoutArgs becomes the
            // saved layout.
            evteVanHstReport reportService = new evteVanHstReport((int)EA4Paper.Width, (int)EA4Paper.Height, MarginLeft, MarginRight, MarginTop, MarginBottom, TitleSize,
                                            FieldSize, TableHeaderStyle, ref _ctrl);
            // Scratch variables reused section by section below.
            String content; int size; ETextAlign location; Boolean show;
            show = cbPrintHeader.Checked;
            if (show)
            {
                content = txtHeaderData.Text;
                size = Convert.ToInt32(cbHeaderSize.Text);
                location = (ETextAlign)cbHeaderLocation.SelectedIndex;
                reportService.AppendReportHeader(content, location, size, show); //addHeader
            }
            else
            {
                // A hidden section still gets a call with show false and placeholder values, so
                // the layout records it as off.
                reportService.AppendReportHeader("", ETextAlign.Left, 0, show);
            }

            show = cbPrintFooter.Checked;
            if (show)
            {
                content = txtFooterData.Text;
                size = Convert.ToInt32(cbFooterSize.Text);
                location = (ETextAlign)cbFooterLocation.SelectedIndex;
                reportService.AppendReportFooter(content, location, size, show);
            }
            else
            {
                reportService.AppendReportFooter("", ETextAlign.Left, 0, show);
            }

            content = txtTitleData.Text;//附加标题
            size = Convert.ToInt32(cbTitleSize.Text);
            // The title has no show flag and is always appended.
            reportService.AppendReportTitle(content, size);

            show = cbPrintPageNum.Checked;//附加页码
            if (show)
            {
                location = (ETextAlign)cbPageNumLocation.SelectedIndex;
                // The style index matches the four listed formats, from "1" to "第 1 页 共 1 页".
                reportService.AppendReportPageNum(location, cbPageNumsStyle.SelectedIndex, show);
            }
            else
            {
                reportService.AppendReportPageNum(ETextAlign.Left, 0, show);
            }

            show = chkBindingLine.Checked;//附加装订线
            if (show)
            {
                reportService
                    .AppendReportBindingLine(Convert.ToInt32(numBindingLine.Value),
                        cbBindingLocation.SelectedIndex, cbBindingStyle.SelectedIndex, show);
            }
            else
            {
                // With the line off, a fixed distance of 5 and index 0 for location and style are
                // stored, so the number in the box is not kept.
                reportService.AppendReportBindingLine(5, 0, 0, show);
            }

            // Each display-option object is created new, so any field not set here holds its
            // type's default in the saved layout.
            reportService.LayoutArgs.dataWaveList = new YLHstWaveList(); //附加波列图显示选项
            reportService.LayoutArgs.dataWaveList.show = chkExportWaveList.Checked;
            reportService.LayoutArgs.dataWaveList.showCH12List = chkCH12WaveList.Checked;
            reportService.LayoutArgs.dataWaveList.showCH13List = chkCH13WaveList.Checked;
            //附加曲线图显示选项
            reportService.LayoutArgs.dataVHistogram = new YLHstVHistogram();
            reportService.LayoutArgs.dataVHistogram.show = chkExportVHistogram.Checked;
            // chkVPH is checked and disabled in the designer and never loaded from the file, so
            // this form always stores it as checked.
            reportService.LayoutArgs.dataVHistogram.showVPH = chkVPH.Checked;
            reportService.LayoutArgs.dataVHistogram.showCH12V = chkCH12V.Checked;
            reportService.LayoutArgs.dataVHistogram.showCH13V = chkCH13V.Checked;
            //附加汇总表
            reportService.LayoutArgs.dataSummary = new YLHstSummaryTable();
            reportService.LayoutArgs.dataSummary.show = chkExportSummaryTable.Checked;
            //附加源数据表
            reportService.LayoutArgs.dataSrcTable = new YLHstSrcTable();
            reportService.LayoutArgs.dataSrcTable.show = chkExportSrcTable.Checked;
            //附加选项
            reportService.LayoutArgs.option = new YLHstOption();
            reportService.LayoutArgs.option.printerType = cbPrinter.Text; //设置打印机类型
            reportService.LayoutArgs.option.WaveViewTypeIndex = cbViewStyle.SelectedIndex; //设置显示方式
            //保存布局格式
            layoutArgs = reportService.LayoutArgs;
            return evteVanHstReport.SaveReportLayout(reportService.LayoutArgs, fileName); //保存配置文件
        }
        /// <summary>
        /// Checks sections in a fixed order and stops at the first problem, showing a red message
        /// in lblStatus; nothing here restores the label on success.
        /// </summary>
        private Boolean validateLayoutInput()
        {
            if ((String.IsNullOrEmpty(cbFieldSize.Text)) || (String.IsNullOrEmpty(cbTitleSize.Text)))
            {
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = "标题区输入错误";
                return false;
            }
            if (cbPrintHeader.Checked)
            {
                if ((cbHeaderLocation.Text == "") || (cbHeaderSize.Text == "") || (txtHeaderData.Text == ""))
                {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "页眉区输入错误";
                    return false;
                }
            }
            if (cbPrintFooter.Checked)
            {
                if ((cbFooterLocation.Text == "") || (cbFooterSize.Text == "") || (txtFooterData.Text == ""))
                {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "页脚区输入错误";
                    return false;
                }
            }
            if (cbPrintPageNum.Checked)
            {
                if ((cbPageNumLocation.Text == "") || (cbPageNumsStyle.Text == ""))
                {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "页码区输入错误";
                    return false;
                }
            }
            if (chkBindingLine.Checked)
            {
                if ((cbBindingStyle.Text == "") || (cbBindingLocation.Text == ""))
                {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "装订线输入错误";
                    return false;
                }
            }
            if ((cbTableHeaderStyle.Text == "") || (cbFieldSize.Text == ""))
            {
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = "表头区输入错误";
                return false;
            }
            // At least one wave-list profile must be ticked even when chkExportWaveList itself is
            // off.
            if ((!chkCH12WaveList.Checked) && (!chkCH13WaveList.Checked))
            {
                lblStatus.ForeColor = System.Drawing.Color.Red;
                lblStatus.Text = "波列区输入错误";
                return false;
            }
            return true;
        }

        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            // Saving here stops invalid settings before the data check and file dialog;
            // exportExcel then saves again after the dialog.
            if (!updateLayoutFile(cfgfileName)) { return; }
            exportExcel();
        }
        private void btnExportPic_Click(object sender, EventArgs e)
        {
            // The image and Word buttons go straight to their export methods, which save the
            // layout only after the file dialog.
            exportPicMode();
        }
        private void btnExportWord_Click(object sender, EventArgs e)
        {
            exportWord();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // true prints, false previews; both go through the same Output call.
            PrintFunc(true);
        }
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            PrintFunc(false);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // DialogResult is set to OK only when the layout validates and saves.
            if (!updateLayoutFile(cfgfileName)) { return; }

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true only when the chosen image export succeeds.
        /// </summary>
        public Boolean exportPicMode()
        {
            if ((_ctrl == null) || (!_ctrl.m_hasData))
            {
                MessageBox.Show("请先加载数据后，再导出图片！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // The dialog opens in the folder of the current data file and suggests its name
            // without extension.
            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(_ctrl.m_curFileName);
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(_ctrl.m_curFileName);
            saveFileDialog1.Filter = "保存BMP图片文件(*.bmp)|*.bmp|保存EMF图片文件(*.emf)|*.emf";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel) { return false; }
            String curFileName = saveFileDialog1.FileName; int curFilterIndex = saveFileDialog1.FilterIndex;
            String curExtension = ".bmp";
            // FilterIndex is 1-based: 2 selects EMF, anything else BMP.
            if (curFilterIndex == 2) { curExtension = ".emf"; }
            // Strips the four-character extension so curFileName becomes a base name. For example,
            // D:\data\pile.bmp becomes D:\data\pile, and the exporters receive that base.
            if (Path.GetExtension(curFileName) == curExtension) { curFileName = curFileName.Substring(0, curFileName.Length - 4); }

            String[] existsFilesArr = System.IO.Directory.GetFiles(Path.GetDirectoryName(curFileName), "*" + curExtension);
            System.Collections.Generic.List<String> existsFileNames = new System.Collections.Generic.List<String>();
            foreach (String existsFileName in existsFilesArr)
            {
                String existsFileNoExt;
                existsFileNoExt = existsFileName.Substring(0, existsFileName.Length - 4);
                // A file matches when its full path without extension contains the base path. So
                // for D:\data\pile, the files pile.bmp, pile_1.bmp and pile2.bmp are all listed as
                // possibly overwritten.
                if (existsFileNoExt.IndexOf(curFileName) > -1)//get the exists file keyword
                {
                    existsFileNames.Add(Path.GetFileName(existsFileName));
                }
            }
            if (existsFileNames.Count > 0)
            {
                String existsFileNamesStr = "";
                // Names are joined with 、 and no trailing separator, e.g. "pile.bmp、pile_1.bmp".
                for (int i = 0; i < existsFileNames.Count; i++)
                {
                    existsFileNamesStr += existsFileNames[i];
                    if (i == existsFileNames.Count - 1) { break; }
                    existsFileNamesStr += "、";
                }
                if (MessageBox.Show("可能覆盖\r\n" + existsFileNamesStr + "\r\n是否继续", "提示", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
                {
                    return false;
                }
            }

            // Settings are saved only after the user accepts the overwrite prompt, so answering No
            // leaves report.cfg unchanged.
            if (!updateLayoutFile(cfgfileName))
            {
                MessageBox.Show("请先检查打印设置，再导出图片", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Built from the layout just saved, not from the controls directly.
            evteVanHstReport reportService = new evteVanHstReport(layoutArgs, ref _ctrl);
            Boolean result = false;
            if (curFilterIndex == 2)//emf type
            {
                // The EMF export takes the base name without extension.
                result = reportService.ExportPicMode2(curFileName);//using emf type
            }
            else
            {
                result = reportService.ExportPicMode1(curFileName);// using one file one pic type
            }
            if (result)
            {
                ProcessStartInfo psi = new ProcessStartInfo("Explorer.exe");
                psi.Arguments = Path.GetDirectoryName(curFileName);
                // Opening the folder is best-effort: any exception from Process.Start is ignored,
                // so the success message still appears.
                try { Process.Start(psi); } catch (Exception) { } // 本机没有 Explorer 时不打开
                MessageBox.Show("导出图片成功", "完成", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return result;
        }
        public void exportExcel()
        {
            if ((_ctrl == null) || (!_ctrl.m_hasData))
            {
                MessageBox.Show("请先加载数据后，再进行打印操作！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(_ctrl.m_curFileName);
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(_ctrl.m_curFileName);
            saveFileDialog1.Filter = "保存Excel文件(*.xls)|*.xls";
            // Cancel ends quietly; any other result continues with the chosen path.
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
            String curFileName = saveFileDialog1.FileName;
            if (!updateLayoutFile(cfgfileName))
            {
                MessageBox.Show("请先检查打印设置 再导出Excel", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            evteVanHstReport reportService = new evteVanHstReport(layoutArgs, ref _ctrl);
            // A false result shows no message here.
            Boolean result = reportService.ExportExcel(curFileName);
            if (result) { MessageBox.Show("导出到Excel成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        public void exportWord()
        {
            if ((_ctrl == null) || (!_ctrl.m_hasData))
            {
                MessageBox.Show("请先加载数据后，再进行打印操作！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            saveFileDialog1.InitialDirectory = Path.GetDirectoryName(_ctrl.m_curFileName);
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(_ctrl.m_curFileName);
            saveFileDialog1.Filter = "保存Word文件(*.doc)|*.doc";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel) { return; }
            String curFileName = saveFileDialog1.FileName;
            if (!updateLayoutFile(cfgfileName))
            {
                MessageBox.Show("请先检查打印设置，再导出Word", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            evteVanHstReport reportService = new evteVanHstReport(layoutArgs, ref _ctrl);
            // Word export receives the path as chosen, extension included.
            Boolean result = reportService.ExportWordMode2(curFileName);
            if (result) { MessageBox.Show("导出到Word成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }

        /// <summary>
        /// Unlike the exports, no file is chosen: the data check, layout save and Output(print) run
        /// in that order.
        /// </summary>
        public void PrintFunc(Boolean print)
        {
            if ((_ctrl == null) || (!_ctrl.m_hasData))
            {
                MessageBox.Show("请先加载数据后，再进行打印操作！！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (!updateLayoutFile(cfgfileName)) { return; }
            evteVanHstReport reportService = new evteVanHstReport(layoutArgs, ref _ctrl);
            reportService.Output(print);
        }
    }
}
