/*
 * Hosts a ylHstListWave view beside a vertical scroll bar and a right-click menu, and keeps the
 * bar's page of rows in step with depth data held by a lanveVexCCtrl. init must run first: it
 * stores the controller, passes it to the view, sizes the bar and subscribes to controller events,
 * each of which ends in repaint. The bar is shown only when the spacing multiple exceeds 1. Its
 * Value is the first visible row, and setMove hands that value to the view. The wheel, the bar and
 * the menu items turn user actions into controller calls for selection, edits, undo and redo, and
 * zoom steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using WelteRel;

namespace ZenroRia.hstWave
{
    public class lanveVexDoubleListWave : UserControl
    {
        /// <summary>
        /// Set only by init. repaint, updateDepth, the wheel handler and the click handlers read it
        /// without a null check, so they rely on init having run.
        /// </summary>
        private lanveVexCCtrl _ctrl = null;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Hidden by default. When shown, Value is the first visible row, LargeChange is the number
        /// of rows on a page and Maximum is the last row index.
        /// </summary>
        private VScrollBar vbMove;
        /// <summary>
        /// Docked to fill and given contextMenuStrip1, so right-clicks on the view open the menu.
        /// </summary>
        private ylHstListWave lanveVexListWave;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem tsmCopy;
        private ToolStripMenuItem tsmPaste;
        private ToolStripMenuItem tsmInsert;
        private ToolStripMenuItem tsmDel;
        private ToolStripMenuItem tsmUndo;
        private ToolStripMenuItem tsmRedo;
        private ToolStripMenuItem tsmReJudge;
        private ToolStripMenuItem tsmWaveSpacewidden;
        private ToolStripMenuItem tsmWaveSpaceNarrow;
        private ToolStripMenuItem tsmAmpEnlarge;
        private ToolStripMenuItem tsmAmpCut;
        private ToolStripMenuItem tsmTableView;
        private ToolStripMenuItem tsmClear;
        private ToolStripMenuItem tsmMergeShow;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripSeparator1;

        public lanveVexDoubleListWave()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports the inner view's focus, not this container's.
        /// </summary>
        public bool getFocus()
        {
            return lanveVexListWave.Focused;
        }

        public void setState(bool ctrl, bool shift)
        {
            lanveVexListWave.setState(ctrl, shift);
        }

        public void repaint()
        {
            if (!_ctrl.m_hasData) return;
            float fDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
            // The row count is the deepest point's destDepth measured in steps of move/1000,
            // floored. For example, destDepth 2.5 and move 10 give 250 rows; with a spacing
            // multiple of 2, a page holds floor(250/2)=125 rows and Maximum is 249.
            int iListWaveCnt = (int)Math.Floor(fDepth * 1000.0f / _ctrl.m_hstData.config.jobSetting.move);
            if (_ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple > 1.0f)
            {
                vbMove.Visible = true;
                vbMove.Maximum = iListWaveCnt - 1;
                vbMove.LargeChange = (int)Math.Floor(iListWaveCnt / _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple);
                // Keeps the page inside the rows after the count or page size changed. With 250
                // rows and a page of 125, any Value above 125 is pulled back to 125 and sent to
                // the view.
                if (vbMove.Value + vbMove.LargeChange > iListWaveCnt)
                {
                    vbMove.Value = iListWaveCnt - vbMove.LargeChange;
                    lanveVexListWave.setMove(vbMove.Value);
                }
            }
            else
            {
                // With a multiple of 1 or less, every row fits, so the offset returns to the top.
                vbMove.Visible = false;
                vbMove.Value = 0;
                lanveVexListWave.setMove(0);
            }
            lanveVexListWave.Invalidate();
        }

        public void init(ref object ctrl)
        {
            _ctrl = (lanveVexCCtrl)ctrl;

            // The view gets the controller before the data check, so it is initialised even
            // without data; in that case no events are subscribed and the wheel is not hooked.
            lanveVexListWave.init(ref ctrl);
            if (_ctrl == null || !_ctrl.m_hasData) return;
            float fDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
            int iListWaveCnt = (int)Math.Floor(fDepth * 1000.0f / _ctrl.m_hstData.config.jobSetting.move);
            if (_ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple > 1.0f)
            {
                vbMove.Visible = true;
                vbMove.Maximum = iListWaveCnt - 1;
                vbMove.LargeChange = (int)Math.Floor(iListWaveCnt / _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple);
                // Puts the selected row on the last line of the page, or starts at the top. With a
                // page of 125 and move 10, depth 2.0 is row 200 and gives Value 76, while depth
                // 1.0 is row 100 and gives Value 0.
                vbMove.Value = Math.Max(0, (int)(Math.Floor(_ctrl.curSelectDepth * 1000.0f / _ctrl.m_hstData.config.jobSetting.move) - vbMove.LargeChange + 1));
                this.lanveVexListWave.setMove(vbMove.Value);
            }
            else
            {
                vbMove.Visible = false;
            }
            // Every handler subscribed here calls repaint, so each controller change re-clamps the
            // bar and redraws the view.
            registerObserverEvent();

            this.MouseWheel += new MouseEventHandler(doubleListWave_MouseWheel);
        }

        private void registerObserverEvent()
        {
            _ctrl.updateDepthEvent += new lanveVexCCtrl.updateDepthEventHandler(updateDepth);
            _ctrl.updateListWaveWidgetEvent += new lanveVexCCtrl.updateListWaveWidgetEventHandler(updateListWaveWidget);
            _ctrl.updateDataCfgEvent += new lanveVexCCtrl.updateDataCfgEventHandler(updateDataCfg);
            _ctrl.alreadyUndoEvent += new lanveVexCCtrl.alreadyUndoEventHandler(alreadyUndo);
            _ctrl.alreadyRedoEvent += new lanveVexCCtrl.alreadyRedoEventHandler(alreadyRedo);
            _ctrl.adjFirstTimeEvent += new lanveVexCCtrl.adjFirstTimeEventHandler(adjFirstTime);
            _ctrl.refreshUIEvent += new lanveVexCCtrl.refreshUIEventHandler(refreshUI);
        }

        private void updateDepth(object sender, lanveVexCCtrl.updateDepthEventArgs e)
        {
            // Scrolls only when the selected row leaves the page (LargeChange rows from Value),
            // and by the least amount. Past the bottom it becomes the last row, as far as the bar
            // goes; above the top it becomes the first.
            int iCurDepth = (int)Math.Floor(e.depth * 1000.0f / _ctrl.m_hstData.config.jobSetting.move);
            if (vbMove.Visible)
            {
                if (iCurDepth > vbMove.Value + vbMove.LargeChange - 1)
                {
                    vbMove.Value = Math.Min(vbMove.Maximum, iCurDepth - vbMove.LargeChange + 1);
                }
                else if (iCurDepth < vbMove.Value)
                {
                    vbMove.Value = iCurDepth;
                }
                lanveVexListWave.setMove(vbMove.Value);
            }
            // Runs even while the bar is hidden, so every depth change redraws the view.
            repaint();
        }

        private void updateListWaveWidget(object sender, lanveVexCCtrl.updateListWaveWidgetEventArgs e)
        {
            repaint();
        }

        private void updateCrossInfo(object sender, lanveVexCCtrl.updateCrossInfoEventArgs e)
        {
            repaint();
        }

        private void updateDataCfg(object sender, lanveVexCCtrl.updateDataCfgEventArgs e)
        {
            repaint();
        }

        private void alreadyUndo(object sender, lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            repaint();
        }

        private void alreadyRedo(object sender, lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            repaint();
        }

        private void adjFirstTime(object sender, lanveVexCCtrl.adjFirstTimeEventArgs e)
        {
            repaint();
        }

        private void refreshUI(object sender, lanveVexCCtrl.refreshUIEventArgs e)
        {
            repaint();
        }

        /// <summary>
        /// Wheel up moves the page one row up and the selection one move step shallower, not below
        /// 0. Wheel down moves one row down, not past the last full page, and one step deeper, not
        /// past the deepest point's destDepth. With move 10, the step is 0.01.
        /// </summary>
        private void doubleListWave_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!SystemInformation.MouseWheelPresent) return;
            int iValue = 0;
            List<float> depths = new List<float>();
            if (e.Delta > 0)
            {
                iValue = vbMove.Value - 1;
                iValue = Math.Max(vbMove.Minimum, iValue);
                float fDepth = _ctrl.curSelectDepth - _ctrl.m_JobSetting.move / 1000.0f;
                fDepth = _ctrl.formatDepth(fDepth, 0);
                fDepth = Math.Max(0.0f, fDepth);
                depths.Add(fDepth);
            }
            else
            {
                iValue = vbMove.Value + 1;
                iValue = Math.Min(vbMove.Maximum - vbMove.LargeChange + 1, iValue);
                float fDepth = _ctrl.curSelectDepth + _ctrl.m_JobSetting.move / 1000.0f;
                fDepth = Math.Min(_ctrl.m_hstData.sectData[0].points[0].destDepth, fDepth);
                fDepth = _ctrl.formatDepth(fDepth, 0);
                depths.Add(fDepth);
            }
            // The new selection goes to the controller as a one-item list before the bar takes the
            // row offset.
            _ctrl.setCurSelectDepthList(depths);
            vbMove.Value = iValue;
            // The bar's value is set even when the bar is hidden; the view only receives the
            // offset while the bar is shown.
            if (vbMove.Visible)
                lanveVexListWave.setMove(vbMove.Value);
        }

        /// <summary>
        /// The offset goes to the view before repaint, which may still clamp it if the row count
        /// shrank. Scroll is raised before the bar takes the new value, so it is read from e.
        /// </summary>
        private void vbMove_Scroll(object sender, ScrollEventArgs e)
        {
            lanveVexListWave.setMove(e.NewValue);
            repaint();
        }

        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            // Every item follows whether data is loaded. After that, undo and redo are also turned
            // off when their operation counts are zero or below.
            bool bEnabled = true;
            if (_ctrl == null || !_ctrl.m_hasData)
            {
                bEnabled = false;
            }
            else
            {
                bEnabled = true;
            }
            this.tsmUndo.Enabled = bEnabled;
            this.tsmRedo.Enabled = bEnabled;
            this.tsmCopy.Enabled = bEnabled;
            this.tsmPaste.Enabled = bEnabled;
            this.tsmInsert.Enabled = bEnabled;
            this.tsmDel.Enabled = bEnabled;
            this.tsmClear.Enabled = bEnabled;
            this.tsmAmpCut.Enabled = bEnabled;
            this.tsmAmpEnlarge.Enabled = bEnabled;
            this.tsmMergeShow.Enabled = bEnabled;
            this.tsmWaveSpaceNarrow.Enabled = bEnabled;
            this.tsmWaveSpacewidden.Enabled = bEnabled;
            this.tsmTableView.Enabled = bEnabled;
            this.tsmReJudge.Enabled = bEnabled;

            if (_ctrl == null)
            {
                return;
            }

            if (_ctrl.m_UndoOpCnt > 0)
            {
                tsmUndo.Enabled = tsmUndo.Enabled;
            }
            else
            {
                tsmUndo.Enabled = tsmUndo.Enabled & false;
            }
            if (_ctrl.m_RedoOpCnt > 0)
            {
                tsmRedo.Enabled = tsmRedo.Enabled;
            }
            else
            {
                tsmRedo.Enabled = tsmRedo.Enabled & false;
            }

            // The merge item's label names the other layout: the second text when iShowStyle is 1,
            // the first text otherwise.
            this.tsmMergeShow.Text = "合并显示";
            if (_ctrl.m_localCfg.ListWigetProperties.iShowStyle == 1) this.tsmMergeShow.Text = "分开显示";
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            _ctrl.pastePointData(_ctrl.m_SelectDepths);
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            _ctrl.copyOperate(_ctrl.m_SelectDepths);
        }

        /// <summary>
        /// Insert acts on the single current depth, whereas copy, paste, delete and clear take the
        /// whole m_SelectDepths list.
        /// </summary>
        private void tsmInsert_Click(object sender, EventArgs e)
        {
            _ctrl.insertPointData(_ctrl.curSelectDepth);
        }

        private void tsmDel_Click(object sender, EventArgs e)
        {
            _ctrl.deletePointData(_ctrl.m_SelectDepths);
        }

        private void tsmUndo_Click(object sender, EventArgs e)
        {
            _ctrl.undoOperate();
        }

        private void tsmRedo_Click(object sender, EventArgs e)
        {
            _ctrl.redoOperate();
        }

        /// <summary>
        /// Steps the multiple by one unit on a 10·log10 scale, which multiplies it by 10^0.1, about
        /// 1.259. For example, 2 becomes about 2.518, and ten steps multiply it by 10. A multiple
        /// of 0 stays 0, because Log10(0) is negative infinity.
        /// </summary>
        private void tsmWaveSpacewidden_Click(object sender, EventArgs e)
        {
            float data = _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple;
            data = 10f * (float)Math.Log10(data) + 1;

            _ctrl.adjListWaveSpacingAmp((float)Math.Pow(10, data / 10));
        }

        /// <summary>
        /// The inverse step divides the multiple by about 1.259, so 2 becomes about 1.589.
        /// </summary>
        private void tsmWaveSpaceNarrow_Click(object sender, EventArgs e)
        {
            float data = _ctrl.m_localCfg.ListWigetProperties.fSpacingMultiple;
            data = 10f * (float)Math.Log10(data) - 1;

            _ctrl.adjListWaveSpacingAmp((float)Math.Pow(10, data / 10));
        }

        /// <summary>
        /// Uses the same logarithmic step as the spacing items, applied to the value amplitude
        /// multiple, and passes 0 as the first argument.
        /// </summary>
        private void tsmAmpEnlarge_Click(object sender, EventArgs e)
        {
            float data = _ctrl.m_localCfg.ListWigetProperties.fValAmpMultiple;
            data = 10f * (float)Math.Log10(data) + 1;

            _ctrl.adjListWaveValAmp(0, (float)Math.Pow(10, data / 10));
        }

        /// <summary>
        /// Divides the amplitude multiple by about 1.259, mirroring tsmAmpEnlarge_Click.
        /// </summary>
        private void tsmAmpCut_Click(object sender, EventArgs e)
        {
            float data = _ctrl.m_localCfg.ListWigetProperties.fValAmpMultiple;
            data = 10f * (float)Math.Log10(data) - 1;

            _ctrl.adjListWaveValAmp(0, (float)Math.Pow(10, data / 10));
        }

        private void tsmTableView_Click(object sender, EventArgs e)
        {
            _ctrl.adjMainWndListWaveMode();
        }

        private void tsmReJudge_Click(object sender, EventArgs e)
        {
            _ctrl.judgeWave(2, 0, 0);
        }

        private void tsmClear_Click(object sender, EventArgs e)
        {
            _ctrl.cleanPointData(_ctrl.m_SelectDepths);
        }

        private void tsmMergeShow_Click(object sender, EventArgs e)
        {
            _ctrl.adjListWaveStyle();
        }
        
        /// <summary>
        /// Arrow keys are reported as unhandled and are not passed to the base, so the container
        /// does not use them to move focus and they stay with the focused child.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return false;
                default:
                    break;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container also owns contextMenuStrip1, so disposing it releases the
            // menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vbMove = new System.Windows.Forms.VScrollBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmWaveSpacewidden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWaveSpaceNarrow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAmpEnlarge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAmpCut = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmReJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmMergeShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTableView = new System.Windows.Forms.ToolStripMenuItem();
            this.lanveVexListWave = new ZenroRia.hstWave.ylHstListWave();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vbMove
            // 
            this.vbMove.Dock = System.Windows.Forms.DockStyle.Right;
            this.vbMove.Location = new System.Drawing.Point(310, 0);
            this.vbMove.Name = "vbMove";
            this.vbMove.Size = new System.Drawing.Size(17, 300);
            this.vbMove.TabIndex = 2;
            this.vbMove.Visible = false;
            this.vbMove.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vbMove_Scroll);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmUndo,
            this.tsmRedo,
            this.tsmCopy,
            this.tsmPaste,
            this.tsmInsert,
            this.tsmDel,
            this.tsmClear,
            this.toolStripMenuItem1,
            this.tsmWaveSpacewidden,
            this.tsmWaveSpaceNarrow,
            this.tsmAmpEnlarge,
            this.tsmAmpCut,
            this.toolStripSeparator1,
            this.tsmReJudge,
            this.tsmMergeShow,
            this.tsmTableView});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 324);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // tsmUndo
            // 
            this.tsmUndo.Name = "tsmUndo";
            this.tsmUndo.Size = new System.Drawing.Size(148, 22);
            this.tsmUndo.Text = "撤销";
            this.tsmUndo.Click += new System.EventHandler(this.tsmUndo_Click);
            // 
            // tsmRedo
            // 
            this.tsmRedo.Name = "tsmRedo";
            this.tsmRedo.Size = new System.Drawing.Size(148, 22);
            this.tsmRedo.Text = "重做";
            this.tsmRedo.Click += new System.EventHandler(this.tsmRedo_Click);
            // 
            // tsmCopy
            // 
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Size = new System.Drawing.Size(148, 22);
            this.tsmCopy.Text = "复制";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmPaste
            // 
            this.tsmPaste.Name = "tsmPaste";
            this.tsmPaste.Size = new System.Drawing.Size(148, 22);
            this.tsmPaste.Text = "粘贴";
            this.tsmPaste.Click += new System.EventHandler(this.tsmPaste_Click);
            // 
            // tsmInsert
            // 
            this.tsmInsert.Name = "tsmInsert";
            this.tsmInsert.Size = new System.Drawing.Size(148, 22);
            this.tsmInsert.Text = "插入";
            this.tsmInsert.Click += new System.EventHandler(this.tsmInsert_Click);
            // 
            // tsmDel
            // 
            this.tsmDel.Name = "tsmDel";
            this.tsmDel.Size = new System.Drawing.Size(148, 22);
            this.tsmDel.Text = "删除";
            this.tsmDel.Click += new System.EventHandler(this.tsmDel_Click);
            // 
            // tsmClear
            // 
            this.tsmClear.Name = "tsmClear";
            this.tsmClear.Size = new System.Drawing.Size(148, 22);
            this.tsmClear.Text = "清除";
            this.tsmClear.Click += new System.EventHandler(this.tsmClear_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmWaveSpacewidden
            // 
            this.tsmWaveSpacewidden.Name = "tsmWaveSpacewidden";
            this.tsmWaveSpacewidden.Size = new System.Drawing.Size(148, 22);
            this.tsmWaveSpacewidden.Text = "波列间隔增大";
            this.tsmWaveSpacewidden.Click += new System.EventHandler(this.tsmWaveSpacewidden_Click);
            // 
            // tsmWaveSpaceNarrow
            // 
            this.tsmWaveSpaceNarrow.Name = "tsmWaveSpaceNarrow";
            this.tsmWaveSpaceNarrow.Size = new System.Drawing.Size(148, 22);
            this.tsmWaveSpaceNarrow.Text = "波列间隔减小";
            this.tsmWaveSpaceNarrow.Click += new System.EventHandler(this.tsmWaveSpaceNarrow_Click);
            // 
            // tsmAmpEnlarge
            // 
            this.tsmAmpEnlarge.Name = "tsmAmpEnlarge";
            this.tsmAmpEnlarge.Size = new System.Drawing.Size(148, 22);
            this.tsmAmpEnlarge.Text = "波列幅度增大";
            this.tsmAmpEnlarge.Click += new System.EventHandler(this.tsmAmpEnlarge_Click);
            // 
            // tsmAmpCut
            // 
            this.tsmAmpCut.Name = "tsmAmpCut";
            this.tsmAmpCut.Size = new System.Drawing.Size(148, 22);
            this.tsmAmpCut.Text = "波列幅度减小";
            this.tsmAmpCut.Click += new System.EventHandler(this.tsmAmpCut_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // tsmReJudge
            // 
            this.tsmReJudge.Name = "tsmReJudge";
            this.tsmReJudge.Size = new System.Drawing.Size(148, 22);
            this.tsmReJudge.Text = "重新判读";
            this.tsmReJudge.Click += new System.EventHandler(this.tsmReJudge_Click);
            // 
            // tsmMergeShow
            // 
            this.tsmMergeShow.Name = "tsmMergeShow";
            this.tsmMergeShow.Size = new System.Drawing.Size(148, 22);
            this.tsmMergeShow.Text = "合并显示";
            this.tsmMergeShow.Click += new System.EventHandler(this.tsmMergeShow_Click);
            // 
            // tsmTableView
            // 
            this.tsmTableView.Name = "tsmTableView";
            this.tsmTableView.Size = new System.Drawing.Size(148, 22);
            this.tsmTableView.Text = "显示数据表";
            this.tsmTableView.Click += new System.EventHandler(this.tsmTableView_Click);
            // 
            // lanveVexListWave
            // 
            this.lanveVexListWave.BackColor = System.Drawing.Color.White;
            this.lanveVexListWave.ContextMenuStrip = this.contextMenuStrip1;
            this.lanveVexListWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveVexListWave.Location = new System.Drawing.Point(0, 0);
            this.lanveVexListWave.Name = "lanveVexListWave";
            this.lanveVexListWave.Size = new System.Drawing.Size(310, 300);
            this.lanveVexListWave.TabIndex = 3;
            // 
            // lanveVexDoubleListWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lanveVexListWave);
            this.Controls.Add(this.vbMove);
            this.Name = "lanveVexDoubleListWave";
            this.Size = new System.Drawing.Size(327, 300);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
