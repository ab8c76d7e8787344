/*
 * Edits the controller's soil layer profile. The profile is a list of layers, each with a start
 * and end depth, a thickness, a sketch name and a description. Selecting a layer in the list box
 * sets curSoilIdx and loads that layer into the editors, and each editor's handler writes back
 * into soils at that index. Adding splits a layer, deleting merges it into a neighbour, and
 * end-depth edits move a shared boundary; each of these recomputes thick as endDepth minus
 * startDepth. The edited list reaches the controller only through setMiseringSoilLayer in
 * btnOK_Click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelteRel;
using static WelteRel.ylHstDs;

namespace ZenroRia.hstForm
{
    public partial class LanveVexFrmMiseringSoilEdit : Form
    {
        /// <summary>
        /// curSoilIdx is -1 while no layer is loaded; the add, delete and sketch handlers do
        /// nothing in that state. curEndDepth holds the last accepted end depth so that invalid
        /// input can be reverted to it.
        /// </summary>
        WelteRel.lanveVexCCtrl _ctrl = null;
        int curSoilIdx = 0;
        float curEndDepth = 0.0f;
        List<CMiseringSoilLayer> soils = null;
        public LanveVexFrmMiseringSoilEdit(ref WelteRel.lanveVexCCtrl ctrl)
        {
            InitializeComponent();
            _ctrl = ctrl;
            // With no stored layers, the profile starts as one layer from 0 down to the destDepth
            // of the first point of the first section.
            soils = ylHstCAlgorithm.Clone(_ctrl.m_hstData.miseringSoilLayer);
            if(soils.Count == 0)
            {
                CMiseringSoilLayer soil = new CMiseringSoilLayer();
                soil.startDepth = 0.0f;
                soil.endDepth = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                soil.thick = _ctrl.m_hstData.sectData[0].points[0].destDepth;
                soils.Add(soil);
            }
            loadSketchList();
            loadSoils();
            // Setting -1 first makes the selection of index 0 differ from curSoilIdx, so the
            // handler's early return does not skip loading the first layer.
            curSoilIdx = -1;
            lbSoilList.SelectedIndex = 0;
        }
        private void loadSketchList()
        {
            cbSketchList.Items.Clear();
            String sketchNamesText = Properties.Resources.soilgraph;
            Console.WriteLine(sketchNamesText);
            // Each non-empty CRLF-separated line becomes one entry, and
            // cbSketchList_SelectedIndexChanged later uses that entry as a resource key for the
            // image.
            string[] sketchNames = sketchNamesText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < sketchNames.Count(); ++i )
            {
                cbSketchList.Items.Add(sketchNames[i]);
            }
        }
        private void loadSoils()
        {
            lbSoilList.Items.Clear();
            for (int i = 0; i < soils.Count; ++i)
            {
                // Items are labelled by position only, so deleting or inserting a layer renumbers
                // every item after it.
                String txt = String.Format("土层{0}",i+1);
                lbSoilList.Items.Add(txt);
            }
        }

        private void loadCurSoil()
        {
            CMiseringSoilLayer curSoil = soils[curSoilIdx];
            txtStartDepth.Text = curSoil.startDepth.ToString("f2");
            txtEndDepth.Text = curSoil.endDepth.ToString("f2");
            if (!String.IsNullOrEmpty(curSoil.sketchFilename))
            {
                cbSketchList.Text = curSoil.sketchFilename;
            }
            else
            {
                picSketch.Image = null;
                cbSketchList.SelectedIndex = -1;
            }
            txtSoilDesc.Text = curSoil.desc;
            curEndDepth = curSoil.endDepth;
            // The last layer's end is the bottom of the profile and has no next layer to absorb a
            // change, so its end-depth box is disabled.
            if (curSoilIdx == soils.Count - 1)
            {
                txtEndDepth.Enabled = false;
            }
            else
            {
                txtEndDepth.Enabled = true;
            }
        }

        private void judgeCurSoilInput()
        { 
        }

        private void lbSoilList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(curSoilIdx == lbSoilList.SelectedIndex)
            {
                return;
            }
            curSoilIdx = lbSoilList.SelectedIndex;
            loadCurSoil();
        }

        private void cbSketchList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (curSoilIdx < 0)
            {
                return;
            }
            soils[curSoilIdx].sketchFilename = cbSketchList.Text;
            if (!String.IsNullOrEmpty(cbSketchList.Text))
            {
                // The chosen name is stored even when no image is loaded; an empty name leaves the
                // previous picture shown.
                picSketch.Image = (System.Drawing.Image)ZenroRia.Properties.Resources.ResourceManager.GetObject(cbSketchList.Text);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _ctrl.setMiseringSoilLayer(soils);
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnDelSoil_Click(object sender, EventArgs e)
        {
            // The only remaining layer can never be deleted.
            if (soils.Count == 1 || curSoilIdx < 0)
            {
                return;
            }
            if (curSoilIdx == 0)
            {
                // When the first layer is deleted, the next layer stretches up to 0. Otherwise the
                // previous layer takes over the deleted layer's end. For example, with 0–4, 4–7
                // and 7–10, deleting the middle layer gives 0–7 (thickness 7) and 7–10.
                soils[curSoilIdx + 1].startDepth = 0.0f;
                soils[curSoilIdx + 1].thick = soils[curSoilIdx + 1].endDepth - soils[curSoilIdx + 1].startDepth;
            }
            else if (curSoilIdx > 0)
            {
                soils[curSoilIdx - 1].endDepth = soils[curSoilIdx].endDepth;
                soils[curSoilIdx - 1].thick = soils[curSoilIdx - 1].endDepth - soils[curSoilIdx - 1].startDepth;
            }
            soils.RemoveAt(curSoilIdx);
            loadSoils();
            // Selection moves to the layer above, or stays at index 0 when the first layer was
            // deleted.
            if (curSoilIdx > 0)
            {
                --curSoilIdx;
            }
            lbSoilList.SetSelected(curSoilIdx, true);
            loadCurSoil();
        }

        private void btnAddSoil_Click(object sender, EventArgs e)
        {
            // Layers thinner than 2 are not split.
            if (curSoilIdx < 0 || soils[curSoilIdx].thick < 2)
            {
                return;
            }
            // The int cast truncates the midpoint. For example, a layer from 3 with thickness 5
            // gives 5.5, which becomes 5. The new upper layer is 3–5 with thickness 2, and the
            // original layer becomes 5–8 with thickness 3.
            int midDepth = (int)(soils[curSoilIdx].startDepth + soils[curSoilIdx].thick / 2);
            CMiseringSoilLayer soil = new CMiseringSoilLayer();
            soil.startDepth = soils[curSoilIdx].startDepth;
            soil.endDepth = midDepth;
            soil.thick = soil.endDepth - soil.startDepth;
            soils.Insert(curSoilIdx, soil);

            soils[curSoilIdx + 1].startDepth = soil.endDepth;
            soils[curSoilIdx + 1].thick = soils[curSoilIdx + 1].endDepth - soil.endDepth;
            loadSoils();
            // The original layer now sits at curSoilIdx + 1, so selection stays on the lower half.
            lbSoilList.SetSelected(curSoilIdx + 1, true);
            loadCurSoil();
        }

        private void txtEndDepth_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txtEndDepth.Text))
            {
                txtEndDepth.Text = curEndDepth.ToString();
                return;
            }
            float endDepth;
            if (!float.TryParse(txtEndDepth.Text, out endDepth))
            {
                txtEndDepth.Text = curEndDepth.ToString();
                return;
            }
            // For the last layer the typed value is never stored and the text always reverts; an
            // error appears only when the value exceeds the deepest tested depth.
            if (curSoilIdx == soils.Count() - 1)
            {
                if (endDepth > _ctrl.m_hstData.sectData[0].points[0].destDepth)
                {
                    MessageBox.Show("分层结束深度不能超过测试最大深度！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                txtEndDepth.Text = curEndDepth.ToString();
                return;
            }
            // The end depth must stay above this layer's start and below the next layer's end,
            // so neither layer ends up with zero or negative thickness.
            if (endDepth >= soils[curSoilIdx + 1].endDepth)
            {
                MessageBox.Show("分层结束深度不能超过原分层结束深度！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEndDepth.Text = curEndDepth.ToString();
                txtEndDepth.Focus();
                return;
            }
            if (endDepth <= soils[curSoilIdx].startDepth)
            {
                MessageBox.Show("分层结束深度应超过原分层开始深度！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEndDepth.Text = curEndDepth.ToString();
                txtEndDepth.Focus();
                return;
            }
            // This moves the boundary shared with the next layer. For example, with 2–5 and 5–9,
            // entering 6 gives 2–6 (thickness 4) and 6–9 (thickness 3).
            soils[curSoilIdx].endDepth = endDepth;
            curEndDepth = endDepth;
            soils[curSoilIdx].thick = soils[curSoilIdx].endDepth - soils[curSoilIdx].startDepth;

            soils[curSoilIdx + 1].startDepth = endDepth;
            soils[curSoilIdx + 1].thick = soils[curSoilIdx + 1].endDepth - soils[curSoilIdx + 1].startDepth;
        }

        private void txtSoilDesc_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Text longer than 1000 characters shows the error and is not stored; the layer keeps
            // its previous description.
            if (txtSoilDesc.Text.Length > 1000)
            {
                MessageBox.Show("土层描述长度不要超过1000！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSoilDesc.Focus();
                return;
            }
            soils[curSoilIdx].desc = txtSoilDesc.Text;
        }
    }
}
