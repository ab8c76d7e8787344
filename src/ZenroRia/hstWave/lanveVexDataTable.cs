/*
 * Shows the controller's depth data as a read-only grid with one row per depth step. The rows run
 * from the theoretical top depth down to the section's start depth, and the user picks depths by
 * selecting rows. repaintTable rebuilds the columns and rows, then reselects the row for the last
 * selected depth. findTableIndex maps a depth back to a row with the same stepping loop that
 * repaintTable uses. Row selections made with the mouse are turned back into depths from the
 * row-number column and sent to the controller. The controller's events drive repaints and
 * selection changes. The context menu forwards edit commands to the controller, which then raises
 * those events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZenroRia.hstWave
{
    public partial class lanveVexDataTable : UserControl
    {
        /// <summary>
        /// Set by init; the event handlers and menu commands all act on this controller.
        /// </summary>
        WelteRel.lanveVexCCtrl _ctrl;

        public lanveVexDataTable()
        {
            InitializeComponent();
        }

        public void init(ref object ctrl)
        {
            // Direct cast; events are subscribed only when the controller already has data.
            _ctrl = (WelteRel.lanveVexCCtrl)ctrl;

            if (_ctrl == null || !_ctrl.m_hasData)
                return;
            registerObserverEvent();
        }

        /// <summary>
        /// Public entry for a full rebuild; the controller event handlers call it as well.
        /// </summary>
        public void repaint()
        {
            repaintTable();
        }

        /// <summary>
        /// Reports whether the grid itself, not the user control, holds keyboard focus.
        /// </summary>
        public Boolean getFocus()
        {
            return tbDataTable.Focused;
        }

        private void registerObserverEvent()
        {
            _ctrl.updateDepthEvent += new WelteRel.lanveVexCCtrl.updateDepthEventHandler(updateDepth);        //调整游标
            _ctrl.updateDataCfgEvent += new WelteRel.lanveVexCCtrl.updateDataCfgEventHandler(updateDataCfg);    //进行了编辑操作
            _ctrl.alreadyUndoEvent += new WelteRel.lanveVexCCtrl.alreadyUndoEventHandler(alreadyUndo);     //重画界面
            _ctrl.alreadyRedoEvent += new WelteRel.lanveVexCCtrl.alreadyRedoEventHandler(alreadyRedo);     //重画界面
            _ctrl.adjFirstTimeEvent += new WelteRel.lanveVexCCtrl.adjFirstTimeEventHandler(adjFirstTime);     //重画界面
            _ctrl.refreshUIEvent += new WelteRel.lanveVexCCtrl.refreshUIEventHandler(refreshUI);              //重画界面
        }

        private void updateDepth(object sender, WelteRel.lanveVexCCtrl.updateDepthEventArgs e)
        {
            // All selections are cleared first, so the grid shows exactly the controller's
            // selected depths.
            for (int i = 0; i < tbDataTable.RowCount; i++)
                tbDataTable.Rows[i].Selected = false;

            for (int i = 0; i < _ctrl.m_SelectDepths.Count; i++)
            {
                int idx = findTableIndex(_ctrl.m_SelectDepths[i]);
                // Depths outside the table give -1 and are skipped. Each found row may scroll the
                // grid, so the last matched depth decides the final scroll position.
                if (idx >= 0)
                {
                    tbDataTable.Rows[idx].Selected = true;
                    // Height / row height is taken as the visible row count. With a height of 230
                    // and a row height of 23 that is 10 rows. If the first shown row is 0 and idx
                    // is 12, then 12 > 9, so the grid scrolls to first = 12 - 10 + 2 = 4, which
                    // brings row 12 into view. A row above the view becomes the first shown row
                    // instead.
                    if (idx - tbDataTable.FirstDisplayedScrollingRowIndex >
                                                tbDataTable.Height / tbDataTable.Rows[0].Height - 1)
                        tbDataTable.FirstDisplayedScrollingRowIndex =
                            idx - tbDataTable.Height / tbDataTable.Rows[0].Height + 2;
                    else if (tbDataTable.FirstDisplayedScrollingRowIndex > idx)
                        tbDataTable.FirstDisplayedScrollingRowIndex = idx;
                }
            }
        }

        private void updateDataCfg(object sender, WelteRel.lanveVexCCtrl.updateDataCfgEventArgs e)
        {
            repaint();
        }

        private void alreadyUndo(object sender, WelteRel.lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            repaint();
        }

        private void alreadyRedo(object sender, WelteRel.lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            repaint();
        }

        private void adjFirstTime(object sender, WelteRel.lanveVexCCtrl.adjFirstTimeEventArgs e)
        {
            repaint();
        }

        private void refreshUI(object sender, WelteRel.lanveVexCCtrl.refreshUIEventArgs e)
        {
            repaint();
        }

        /// <summary>
        /// Repeats repaintTable's loop, so a depth maps to the same row index the table was built
        /// with. Each row covers half a step either side of its depth. Example: th=2.0 and move=250
        /// give a step of 0.25. Row 1 has depth 2.25 and covers [2.125, 2.375), so a depth of 2.3
        /// returns 1. The result is -1 when the depth falls in no row or when th already reaches
        /// the start depth.
        /// </summary>
        private int findTableIndex(float clickDepth)
        {
            int _sectionId = 0;
            float th = _ctrl.getTheoreticTopDepth(_sectionId);
            float curDepth = th;

            float startDepth = _ctrl.m_hstData.sectData[_sectionId].sourStartDepth;
            float step = _ctrl.m_hstData.config.jobSetting.move / 1000f;

            int row = 0;
            // The test uses the depth of the previous row, rounded to two decimals to absorb float
            // drift such as 2.4999998. With th=2.0, step 0.25 and startDepth 2.5, rows 0, 1 and 2
            // (2.0, 2.25, 2.5) are tried. The loop stops once 2.5 < 2.5 fails, so the last row
            // equals the start depth.
            while (Convert.ToSingle(curDepth.ToString("f2")) < startDepth)
            {
                curDepth = step * row + th;
                if (clickDepth >= curDepth - step / 2 && clickDepth < curDepth + step / 2)
                    return row;
                row++;
            }
            return -1;
        }

        private void repaintTable()
        {
            if (_ctrl == null || !_ctrl.m_hasData)
                return;

            WelteRel.lanveVexCConfig.CHstLocalConfig cfgIni = _ctrl.m_localCfg;
            WelteRel.ylHstDs.ylHstFileDataStructure data = _ctrl.m_hstData;

            // Grid behaviour is reset on every rebuild: row-only selection, no user-added rows and
            // no row resizing.
            tbDataTable.AllowUserToResizeRows = false;
            tbDataTable.AllowUserToAddRows = false;
            tbDataTable.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            WelteRel.lanveVexCConfig.CDataWigetProperties.StandardNameList colList =
                            new WelteRel.lanveVexCConfig.CDataWigetProperties.StandardNameList();

            int cols = colList.ht.Count;

            // The first width is split evenly among the column headers from StandardNameList.
            // Columns are cleared and recreated with read-only cells on each repaint.
            int width = this.Width / cols;
            tbDataTable.RowHeadersVisible = false;
            tbDataTable.Columns.Clear();
            int i;
            DataGridViewTextBoxColumn column;
            for (i = 0; i < colList.ht.Count; i++)
            {
                column = new DataGridViewTextBoxColumn();
                column.Name = "col" + (i + 1).ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderText = colList.ht[i].ToString();
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                column.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                column.Width = width;

                tbDataTable.Columns.Add(column);
                tbDataTable.Columns[i].ReadOnly = true;
            }

            float move = data.config.jobSetting.move;
            int npoints = data.sectData[0].points.Count;
            float destBottomDepth = data.sectData[0].points[npoints - 1].destDepth;

            float th = _ctrl.getTheoreticTopDepth(0);

            float startDepth = data.sectData[0].sourStartDepth;
            float curDepth = th;

            int row = 0;
            // Same stepping and stop rule as findTableIndex; the two loops must stay in step or
            // row lookups will point at the wrong rows.
            while (Convert.ToSingle(curDepth.ToString("f2")) < startDepth)
            {
                curDepth = th + move / 1000f * row;

                tbDataTable.Rows.Add();

                // depthTransToIdx maps the row depth to a data index. A negative result means the
                // depth has no data point, so the row keeps its number and depth and shows 0 in
                // every other column.
                int idx = _ctrl.depthTransToIdx(curDepth);
                if (idx < 0)
                {
                    // Column 0 holds the row number starting at 1; tbDataTable_CellMouseUP turns
                    // this value back into a depth.
                    tbDataTable[0, row].Value = row + 1;
                    tbDataTable[1, row].Value = string.Format("{0:F2}", curDepth);
                    for (int col = 2; col < tbDataTable.ColumnCount; col++)
                        tbDataTable[col, row].Value = 0;
                }
                else
                {
                    int col;
                    // Columns 0 to 6 are filled by the switch; any further header columns stay
                    // empty.
                    for (col = 0; col < colList.ht.Count; col++)
                    {
                        switch (col)
                        {
                            case 0:
                                tbDataTable[col, row].Value = row + 1;
                                break;
                            case 1:
                                tbDataTable[col, row].Value = string.Format("{0:F2}", curDepth);
                                break;
                            case 2:
                                tbDataTable[col, row].Value = string.Format("{0:F3}", _ctrl.getDiffVelocity(idx));
                                break;
                            case 3:
                                // Columns 3 and 4 show the velocity from channels 0 and 1 at the
                                // same index.
                                tbDataTable[col, row].Value = string.Format("{0:F3}", _ctrl.getVelocity(0, idx));
                                break;
                            case 4:
                                tbDataTable[col, row].Value = string.Format("{0:F3}", _ctrl.getVelocity(1, idx));
                                break;
                            case 5:
                                tbDataTable[col, row].Value = string.Format("{0:F1}", _ctrl.getDiffTime(idx));
                                break;
                            case 6:
                                tbDataTable[col, row].Value = string.Format("{0:F2}", _ctrl.getDiffLength(idx));
                                break;
                        }
                    }
                }
                row++;
            }

            // After a rebuild only the last selected depth is reselected; with no selection the
            // first row, if there is one, is selected and shown.
            if (_ctrl.m_SelectDepths.Count > 0)
            {
                // Only the last selected depth is reselected here; updateDepth is the path that
                // reselects all of them.
                int idx = findTableIndex(_ctrl.m_SelectDepths.Last());
                if (idx >= 0)
                {
                    tbDataTable.Rows[idx].Selected = true;
                    if (idx - tbDataTable.FirstDisplayedScrollingRowIndex >
                                                tbDataTable.Height / tbDataTable.Rows[0].Height - 1)
                        tbDataTable.FirstDisplayedScrollingRowIndex =
                            idx - tbDataTable.Height / tbDataTable.Rows[0].Height + 2;
                    else if (tbDataTable.FirstDisplayedScrollingRowIndex > idx)
                        tbDataTable.FirstDisplayedScrollingRowIndex = idx;
                }
            }
            else if (tbDataTable.RowCount > 0)
            {
                tbDataTable.Rows[0].Selected = true;
                tbDataTable.FirstDisplayedScrollingRowIndex = 0;
            }
            // Fill mode is set after the rows are added and stretches the columns across the
            // grid's width.
            tbDataTable.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        private void tbDataTable_CellMouseUP(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (_ctrl == null || !_ctrl.m_hasData)
                return;
            // Turns each selected row back into a depth: (row number - 1) * move / 1000 + th. With
            // row number 3, move 250 and th 2.0 that gives 2 * 0.25 + 2.0 = 2.5. The depths follow
            // the grid's SelectedRows order.
            float th = _ctrl.getTheoreticTopDepth(0);
            List<float> _SelectDepths = new List<float>();
            foreach (DataGridViewRow row in tbDataTable.SelectedRows)
                _SelectDepths.Add((Convert.ToSingle(row.Cells[0].Value) - 1) *
                            _ctrl.m_hstData.config.jobSetting.move / 1000f + th);
            _ctrl.setCurSelectDepthList(_SelectDepths);
        }

        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            // Every item is enabled only when a controller with data is present.
            Boolean isEnable = true;
            if (_ctrl == null || !_ctrl.m_hasData)
                isEnable = false;
            else
                isEnable = true;

            tsmUndo.Enabled = isEnable;
            tsmRedo.Enabled = isEnable;
            tsmCopy.Enabled = isEnable;
            tsmPaste.Enabled = isEnable;
            tsmInsert.Enabled = isEnable;
            tsmDel.Enabled = isEnable;
            tsmClear.Enabled = isEnable;
            tsmListView.Enabled = isEnable;

            if (_ctrl == null)
                return;

            // Undo and redo keep that state only when the controller has operations to undo or
            // redo; otherwise they are disabled.
            if (_ctrl.m_UndoOpCnt > 0)
                tsmUndo.Enabled = tsmUndo.Enabled;
            else
                tsmUndo.Enabled = false;

            if (_ctrl.m_RedoOpCnt > 0)
                tsmRedo.Enabled = tsmRedo.Enabled;
            else
                tsmRedo.Enabled = false;
        }

        private void tsmPaste_Click(object sender, EventArgs e)
        {
            _ctrl.pastePointData(_ctrl.m_SelectDepths);
        }

        private void tsmCopy_Click(object sender, EventArgs e)
        {
            _ctrl.copyOperate(_ctrl.m_SelectDepths);
        }

        private void tsmInsert_Click(object sender, EventArgs e)
        {
            // Insert acts on the single current depth, while copy, paste, delete and clear act on
            // the whole list of selected depths.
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

        private void tsmClear_Click(object sender, EventArgs e)
        {
            _ctrl.cleanPointData(_ctrl.m_SelectDepths);
        }

        private void tsmListView_Click(object sender, EventArgs e)
        {
            // Switches the main window to the wave-list mode; this grid takes no further action.
            _ctrl.adjMainWndListWaveMode();
        }
    }
}
