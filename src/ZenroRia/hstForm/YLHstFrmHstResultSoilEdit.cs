/*
 * A dialog that edits the result soil layers on a working copy: the list box picks a layer, the
 * text boxes show its depths, average speed and wave note, and the buttons split or remove layers.
 * Layers stay contiguous, each starting where the previous one ends, and every depth change
 * recomputes the average speed through calAverV. Nothing reaches the controller until the exit
 * button hands the whole list to setHstResultSoilLayer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelteRel;
using static WelteRel.ylHstDs;

namespace ZenroRia.hstForm
{
    public partial class YLHstFrmHstResultSoilEdit : Form
    {
        WelteRel.lanveVexCCtrl _ctrl = null;
        int curSoilIdx = 0;
        /// <summary>
        /// Last accepted end depth, written back into the box whenever a typed value is rejected.
        /// </summary>
        float curEndDepth = 0.0f;
        List<CHstResultSoilLayer> soils = null;
        public YLHstFrmHstResultSoilEdit(ref WelteRel.lanveVexCCtrl ctrl)
        {
            InitializeComponent();
            _ctrl = ctrl;
            // 在副本上编辑，按“退出”时才经 setHstResultSoilLayer 交回
            soils = ylHstCAlgorithm.Clone(_ctrl.m_hstData.hstResultSoilLayer);
            // 没有分层时以 0 到测试深度为一层
            if (soils.Count == 0)
            {
                CHstResultSoilLayer soil = new CHstResultSoilLayer();
                soil.startDepth = 0.0f;
                // The default layer ends at the destDepth of the first point of section 0.
                soil.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                soil.thick = soil.endDepth;
                soil.pSpeed = ylHstCAlgorithm.calAverV(_ctrl, soil.startDepth, soil.endDepth);
                soils.Add(soil);
            }
            loadSoils();
            // Set to -1 so that selecting index 0 differs from curSoilIdx and the selection
            // handler loads the layer instead of skipping it.
            curSoilIdx = -1;
            lbSoilList.SelectedIndex = 0;
        }
        private void loadSoils()
        {
            lbSoilList.Items.Clear();
            for (int i = 0; i < soils.Count; ++i)
            {
                lbSoilList.Items.Add(String.Format("分层{0}", i + 1));
            }
        }

        private void loadCurSoil()
        {
            // Needs curSoilIdx inside soils; every caller sets or checks it first.
            CHstResultSoilLayer curSoil = soils[curSoilIdx];
            txtStartDepth.Text = curSoil.startDepth.ToString("f2");
            txtEndDepth.Text = curSoil.endDepth.ToString("f2");
            txtPSpeed.Text = curSoil.pSpeed.ToString("f2");
            txtWaveExplain.Text = curSoil.waveExplain;
            curEndDepth = curSoil.endDepth;
            // 最后一层的结束深度即测试深度，不可改
            txtEndDepth.Enabled = curSoilIdx != soils.Count - 1;
        }

        // 分层深度变了，平均波速随之重算
        private void setSoilDepth(int idx, float startDepth, float endDepth)
        {
            soils[idx].startDepth = startDepth;
            soils[idx].endDepth = endDepth;
            soils[idx].thick = endDepth - startDepth;
            soils[idx].pSpeed = ylHstCAlgorithm.calAverV(_ctrl, startDepth, endDepth);
        }

        private void lbSoilList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reselecting the same layer, or a negative index while nothing is selected, changes
            // nothing.
            if (curSoilIdx == lbSoilList.SelectedIndex || lbSoilList.SelectedIndex < 0)
            {
                return;
            }
            curSoilIdx = lbSoilList.SelectedIndex;
            loadCurSoil();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Hands over the working copy; the controller saves an undo step before storing it.
            _ctrl.setHstResultSoilLayer(soils);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnDelSoil_Click(object sender, EventArgs e)
        {
            // The last remaining layer cannot be removed.
            if (soils.Count == 1 || curSoilIdx < 0)
            {
                return;
            }
            // 相邻层接过被删层的范围，分层保持连续
            if (curSoilIdx == 0)
            {
                // Example: deleting the first of 0–5 and 5–12 leaves one layer 0–12; deleting 5–8
                // between 0–5 and 8–12 makes the first 0–8.
                setSoilDepth(1, 0.0f, soils[1].endDepth);
            }
            else
            {
                setSoilDepth(curSoilIdx - 1, soils[curSoilIdx - 1].startDepth, soils[curSoilIdx].endDepth);
            }
            soils.RemoveAt(curSoilIdx);
            loadSoils();
            // The selection moves to the layer that took over the range: the one above, or the new
            // first layer.
            if (curSoilIdx > 0)
            {
                --curSoilIdx;
            }
            // curSoilIdx may already equal the new selection, in which case the handler skips, so
            // the layer is loaded explicitly below.
            lbSoilList.SetSelected(curSoilIdx, true);
            loadCurSoil();
        }

        private void btnAddSoil_Click(object sender, EventArgs e)
        {
            // 厚度小于 2 的层不再拆分；从中间（取整）拆成上下两层，其余参数沿用原层
            if (curSoilIdx < 0 || soils[curSoilIdx].thick < 2)
            {
                return;
            }
            // The cast truncates the midpoint to whole metres. Example: a layer 3.5–8.0 (thick
            // 4.5) splits at (int)5.75 = 5, giving 3.5–5 and 5–8.
            int midDepth = (int)(soils[curSoilIdx].startDepth + soils[curSoilIdx].thick / 2);
            CHstResultSoilLayer soil = ylHstCAlgorithm.Clone(soils[curSoilIdx]);
            // The clone goes in before the original, so it becomes the upper part and the
            // original, now at curSoilIdx + 1, the lower part.
            soils.Insert(curSoilIdx, soil);
            setSoilDepth(curSoilIdx, soil.startDepth, midDepth);
            setSoilDepth(curSoilIdx + 1, midDepth, soils[curSoilIdx + 1].endDepth);
            loadSoils();
            lbSoilList.SetSelected(curSoilIdx + 1, true);
            loadCurSoil();
        }

        private void txtEndDepth_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            float endDepth;
            // For no layer, the last layer or text that is not a float, the last accepted value is
            // put back.
            if (curSoilIdx < 0 || curSoilIdx == soils.Count - 1 || !float.TryParse(txtEndDepth.Text, out endDepth))
            {
                txtEndDepth.Text = curEndDepth.ToString("f2");
                return;
            }
            // 结束深度须在本层开始深度与下一层结束深度之间
            if (endDepth >= soils[curSoilIdx + 1].endDepth || endDepth <= soils[curSoilIdx].startDepth)
            {
                MessageBox.Show("分层结束深度应在本层开始深度与下一层结束深度之间！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEndDepth.Text = curEndDepth.ToString("f2");
                return;
            }
            // The next layer's start moves with this end, so there is no gap or overlap, and both
            // speeds are recomputed. Example: layers 0–5 and 5–12 with 7 typed give 0–7 and 7–12;
            // 12 or 0 is rejected.
            setSoilDepth(curSoilIdx, soils[curSoilIdx].startDepth, endDepth);
            setSoilDepth(curSoilIdx + 1, endDepth, soils[curSoilIdx + 1].endDepth);
            curEndDepth = endDepth;
            txtPSpeed.Text = soils[curSoilIdx].pSpeed.ToString("f2");
        }

        private void txtWaveExplain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The note is stored when the box is left, not on each keystroke.
            if (curSoilIdx >= 0)
            {
                soils[curSoilIdx].waveExplain = txtWaveExplain.Text;
            }
        }
    }
}
