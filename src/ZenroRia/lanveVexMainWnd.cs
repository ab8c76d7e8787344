/*
 * Builds the main analysis window, whose menu routes opening, saving, printing, view switching and
 * wave processing to the one lanveVexCCtrl held in _ctrl. Loading a file opens it in a fresh
 * controller, and only on success swaps that controller in and rebuilds every view through
 * createViews. createViews hands the controller to each view's init and hooks showViews to the
 * controller's refresh event. showViews reads the controller's local config to choose between the
 * analysis split and the output view, and between the wave list and the data table. Keyboard
 * overrides forward modifier state to the wave list and turn Up/Down into stepping between depth
 * points.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WelteRel;
using ZenroRia.hstWave;
using static WelteRel.lanveVexCConfig;

namespace ZenroRia
{
    /// <summary>
    /// 主窗口：建立控制层和各视图，打开、保存测试文件，分析与输出切换，波列与数据表切换，滤波、声时修正、恢复波形。
    /// 每打开一个文件就建立新的控制层和新的视图，因为视图的 init 每调用一次就多订阅一次事件。
    /// </summary>
    public class lanveVexMainWnd : Form
    {
        /// <summary>
        /// Replaced only after a file opens successfully; the menu lambdas read this field when
        /// they run, so they always act on the current controller.
        /// </summary>
        lanveVexCCtrl _ctrl = new lanveVexCCtrl();
        Panel pnlViews = new Panel();
        SplitContainer scAnalysis;
        lanveVexDoubleListWave doubleListWave;
        lanveVexDataTable dataTable;
        lanveVexPointWaveWidget pointWaveWidget;
        ylHstResultWave resultWave;
        lanveVexCursorInfo cursorInfo;
        lanveVexOutputView outputView;

        public lanveVexMainWnd(string filePath)
        {
            Text = "声波测井分析";
            Size = new System.Drawing.Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new System.Drawing.Font("微软雅黑", 9F);
            KeyPreview = true;

            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("文件(&F)");
            file.DropDownItems.Add(new ToolStripMenuItem("打开(&O)...", null, (s, e) => openFile()) { ShortcutKeys = Keys.Control | Keys.O });
            // Save passes the current file name and Save As passes an empty string; saveFile takes
            // an empty name as the cue to ask for one.
            file.DropDownItems.Add(new ToolStripMenuItem("保存(&S)", null, (s, e) => saveFile(_ctrl.m_curFileName)) { ShortcutKeys = Keys.Control | Keys.S });
            file.DropDownItems.Add(new ToolStripMenuItem("另存为(&A)...", null, (s, e) => saveFile("")));
            file.DropDownItems.Add(new ToolStripMenuItem("打印/报告(&P)...", null, (s, e) => openPrintDialog()) { ShortcutKeys = Keys.Control | Keys.P });
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add(new ToolStripMenuItem("退出(&X)", null, (s, e) => Close()));
            ToolStripMenuItem view = new ToolStripMenuItem("视图(&V)");
            view.DropDownItems.Add(new ToolStripMenuItem("分析/输出切换", null, (s, e) => switchShowMode()) { ShortcutKeys = Keys.F2 });
            // F3 does nothing until the controller reports data.
            view.DropDownItems.Add(new ToolStripMenuItem("波列/数据表切换", null, (s, e) => { if (_ctrl.m_hasData) _ctrl.adjMainWndListWaveMode(); }) { ShortcutKeys = Keys.F3 });
            ToolStripMenuItem wave = new ToolStripMenuItem("处理(&P)");
            wave.DropDownItems.Add(new ToolStripMenuItem("滤波", null, (s, e) => _ctrl.filterWave()));
            wave.DropDownItems.Add(new ToolStripMenuItem("声时修正", null, (s, e) => _ctrl.timeAmend()));
            wave.DropDownItems.Add(new ToolStripMenuItem("恢复波形", null, (s, e) => _ctrl.recoverWave()));
            menu.Items.AddRange(new ToolStripItem[] { file, view, wave });

            pnlViews.Dock = DockStyle.Fill;
            Controls.Add(pnlViews);
            Controls.Add(menu);
            MainMenuStrip = menu;

            // With a null or empty path the window opens with no views; they are built only by the
            // first successful load.
            if (!String.IsNullOrEmpty(filePath))
            {
                loadFile(filePath);
            }
        }

        private void openFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "声波测试文件(*.HST)|*.HST|所有文件(*.*)|*.*";
            // Only when data is loaded does the dialog start in the current file's folder;
            // otherwise it uses its default folder.
            if (_ctrl.m_hasData)
            {
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(_ctrl.m_curFileName));
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                loadFile(dlg.FileName);
            }
        }

        private void loadFile(string filePath)
        {
            // 先存下当前文件的显示设置，新控制层读入的就是它
            if (_ctrl.m_hasData)
            {
                _ctrl.saveCfg();
            }
            lanveVexCCtrl ctrl = new lanveVexCCtrl();
            try
            {
                // If opening throws, the error is shown and the method returns before _ctrl is
                // replaced, so the old controller, its views and the title stay as they were.
                ctrl.openFile(filePath);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("打开文件 {0} 失败：{1}", filePath, ex.Message), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            _ctrl = ctrl;
            createViews();
            Text = "声波测井分析 - " + filePath;
        }

        private void createViews()
        {
            pnlViews.Controls.Clear();
            // scAnalysis is null only before the first load. Controls.Clear only detaches
            // controls, so the old split (disposing it also disposes the views inside it) and
            // outputView, which sat directly in pnlViews, are disposed here.
            if (scAnalysis != null)
            {
                scAnalysis.Dispose();
                outputView.Dispose();
            }
            doubleListWave = new lanveVexDoubleListWave { Dock = DockStyle.Fill };
            dataTable = new lanveVexDataTable { Dock = DockStyle.Fill };
            pointWaveWidget = new lanveVexPointWaveWidget { Dock = DockStyle.Fill };
            resultWave = new ylHstResultWave { Dock = DockStyle.Fill };
            cursorInfo = new lanveVexCursorInfo { Dock = DockStyle.Bottom, Height = 130 };
            outputView = new lanveVexOutputView { Dock = DockStyle.Fill };

            // 分析：左为波列图（或数据表），中为声速曲线，右为单点波形和游标信息
            scAnalysis = new SplitContainer { Dock = DockStyle.Fill };
            SplitContainer scRight = new SplitContainer { Dock = DockStyle.Fill };
            scAnalysis.Panel1.Controls.Add(doubleListWave);
            // The wave list and the data table fill the same panel; showViews keeps exactly one of
            // them visible.
            scAnalysis.Panel1.Controls.Add(dataTable);
            scAnalysis.Panel2.Controls.Add(scRight);
            scRight.Panel1.Controls.Add(resultWave);
            scRight.Panel2.Controls.Add(pointWaveWidget);
            scRight.Panel2.Controls.Add(cursorInfo);
            pnlViews.Controls.Add(scAnalysis);
            // scAnalysis and outputView both fill pnlViews, and showViews shows one and hides the
            // other.
            pnlViews.Controls.Add(outputView);
            // Splitters are set as shares of the current widths: a 1000 px wide panel gives 450 px
            // to the left side, and scRight gives 35 % of its own width to its left panel.
            scAnalysis.SplitterDistance = pnlViews.Width * 45 / 100;
            scRight.SplitterDistance = scRight.Width * 35 / 100;

            // 先于各视图订阅，切到数据表时表已显示，再由表自己重画
            _ctrl.refreshUIEvent += (s, e) => showViews();
            // init takes a ref object, which needs a variable of type object; ctrl refers to the
            // same controller as _ctrl.
            object ctrl = _ctrl;
            doubleListWave.init(ref ctrl);
            dataTable.init(ref ctrl);
            pointWaveWidget.init(ref ctrl);
            resultWave.init(ref ctrl);
            cursorInfo.init(ref ctrl);
            outputView.init(ref ctrl);
            // Runs only after every view has been given the controller, so the first refresh
            // reaches all of them.
            _ctrl.refreshUI();
        }

        /// <summary>
        /// 按设置显示分析或输出视图，分析视图中显示波列图或数据表
        /// </summary>
        private void showViews()
        {
            // Compares the stored modes with the enum values: output hides the whole analysis
            // split, and table swaps the wave list for the data table inside it.
            bool output = _ctrl.m_localCfg.MainWndProperties.MainWndShowMode == (int)CMainWndProperties.eMainWndShowMode.eMainWndShowModeOutput;
            bool table = _ctrl.m_localCfg.MainWndProperties.ListWidgetShowMode == (int)CMainWndProperties.eListWidgetShowMode.eListWidgetShowModeDataTab;
            scAnalysis.Visible = !output;
            outputView.Visible = output;
            doubleListWave.Visible = !table;
            dataTable.Visible = table;
        }

        private void switchShowMode()
        {
            if (!_ctrl.m_hasData)
            {
                return;
            }
            CMainWndProperties p = _ctrl.m_localCfg.MainWndProperties;
            // Steps to the next mode and wraps at eMainWndShowModeCnt, so the last mode is
            // followed by mode 0; the views change only through refreshUI.
            p.MainWndShowMode = (p.MainWndShowMode + 1) % (int)CMainWndProperties.eMainWndShowMode.eMainWndShowModeCnt;
            _ctrl.refreshUI();
        }

        private void saveFile(string fileName)
        {
            if (!_ctrl.m_hasData)
            {
                return;
            }
            // An empty name opens a dialog seeded with the current file's folder and name;
            // cancelling it returns without saving.
            if (String.IsNullOrEmpty(fileName))
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "声波测试文件(*.HST)|*.HST";
                dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(_ctrl.m_curFileName));
                dlg.FileName = System.IO.Path.GetFileName(_ctrl.m_curFileName);
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                fileName = dlg.FileName;
            }
            try
            {
                _ctrl.saveFile(fileName);
                // The title changes only when saving did not throw; on failure the error is shown
                // and nothing else changes.
                Text = "声波测井分析 - " + fileName;
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("保存文件 {0} 失败：{1}", fileName, ex.Message), "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 打印/报告（LanveVexFrmPrint）
        /// </summary>
        private void openPrintDialog()
        {
            if (!_ctrl.m_hasData)
            {
                return;
            }
            // _ctrl is passed by ref, so the dialog works on the form's field itself; using
            // disposes the dialog once ShowDialog returns.
            using (ZenroRia.hstForm.LanveVexFrmPrint dlg = new ZenroRia.hstForm.LanveVexFrmPrint(ref _ctrl))
            {
                dlg.ShowDialog(this);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees keys before the focused control; the wave list
            // gets the current Ctrl and Shift state on both press and release, and is null until a
            // file is loaded.
            if (doubleListWave != null)
            {
                doubleListWave.setState(e.Control, e.Shift);
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (doubleListWave != null)
            {
                doubleListWave.setState(e.Control, e.Shift);
            }
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 波列图或单点波形有焦点时，上下键选上一个、下一个测点（数据表自己处理方向键）
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes the modifier keys, so only a bare Up or Down matches.
            if ((keyData == Keys.Up || keyData == Keys.Down) && _ctrl.m_hasData
                && (doubleListWave.getFocus() || pointWaveWidget.getFocus()))
            {
                // points[0] 最深，往上即序号加一
                List<ylHstDs.CPstPointData> points = _ctrl.m_sectData[0].points;
                // A negative selection index counts as point 0; Up adds one and Down subtracts
                // one, then the index is clamped: with 50 points and point 49 selected, Up stays
                // on 49.
                int idx = Math.Max(_ctrl.curSelectDepthIdx, 0) + (keyData == Keys.Up ? 1 : -1);
                idx = Math.Max(0, Math.Min(points.Count - 1, idx));
                _ctrl.setCurSelectDepthList(new List<float> { points[idx].destDepth });
                _ctrl.UpdateCrossInfo(new lanveVexCCtrl.updateCrossInfoEventArgs(_ctrl, points[idx].destDepth));
                // Returning true consumes the key, so the focused control does not also handle it.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Stores the current controller's display settings each time the window closes.
            _ctrl.saveCfg();
            base.OnFormClosing(e);
        }
    }
}
