/*
 * Edits how one soil layer's results are output: which of two output styles is on, which
 * calculation tab is used, which values are shown, and the layer's own values. The constructor
 * clones the controller's soil-layer list and output settings twice, once as working copies for
 * the handlers to change and once as backups. Every checkbox, tab and text-box handler writes one
 * change into a working copy and then pushes that whole copy to _ctrl, so the controller sees
 * edits as they happen. OK only closes the form, while Cancel pushes the backups.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using WelteRel;
using static WelteRel.ylHstDs;
using static WelteRel.lanveVexCConfig;

namespace ZenroRia.hstForm
{
    public class YLHstFrmCalModeModify : Form
    {
        lanveVexCCtrl _ctrl;
        /// <summary>
        /// Working copy of the controller's soil layers; every Validating handler edits the entry
        /// at _curSoilIndex and then pushes the whole list.
        /// </summary>
        List<CHstResultSoilLayer> soils;
        /// <summary>
        /// Second clone, left untouched for Cancel; it stays null when the form opens without data.
        /// </summary>
        List<CHstResultSoilLayer> backSoil;
        /// <summary>
        /// Working output settings; each checkbox and tab handler writes one field and then pushes
        /// the whole object.
        /// </summary>
        COutputWigetProperties param;
        COutputWigetProperties backParam;

        /// <summary>
        /// Index of the layer being edited; it must be valid in the cloned list, or init() throws
        /// ArgumentOutOfRangeException at its first soils[_curSoilIndex] read.
        /// </summary>
        int _curSoilIndex;

        private IContainer components = null;
        private GroupBox groupBox1;
        private TabControl tabControl1;
        private TabPage tbCalMode1;
        private Label label16;
        private Label label15;
        private TextBox txtRockSpeed1;
        private CheckBox cbRockSpeed1;
        private TextBox txtCapacity1;
        private CheckBox CbCapacity1;
        private TextBox txtSSpeed;
        private CheckBox cbSSpeed;
        private TabPage tbCalMode2;
        private Label label17;
        private CheckBox cbPoissonRatio;
        private Label label18;
        private TextBox txtPoissonRatio;
        private TextBox txtRockSpeed2;
        private CheckBox CbCapacity2;
        private CheckBox cbRockSpeed2;
        private TextBox txtCapacity2;
        private CheckBox cbMode1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private TextBox txtWaveExplain;
        private CheckBox cbMode2;
        private Button btnCancel;
        private Button btnOK;
        private Label label1;
        private GroupBox groupBox4;

        public YLHstFrmCalModeModify(ref lanveVexCCtrl ctrl,int soilIndex)
        {
            // InitializeComponent wires every handler before init() runs, so the Checked and
            // SelectTab assignments in init() can already raise those handlers and call _ctrl.
            InitializeComponent();

            _ctrl = ctrl;

            // Without data the working and backup copies stay null and init() changes nothing, so
            // the form opens with designer defaults and its edit boxes disabled.
            if (!_ctrl.m_hasData)
            {
                groupBox4.Enabled = false;
                return;
            }

            // There are two separate Clone calls per source: the first result becomes the working
            // copy the handlers change, and the second becomes the backup that Cancel pushes.
            soils = ylHstCAlgorithm.Clone<List<CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
            backSoil = ylHstCAlgorithm.Clone<List<CHstResultSoilLayer>>(_ctrl.m_hstData.hstResultSoilLayer);
            param = ylHstCAlgorithm.Clone<COutputWigetProperties>(_ctrl.m_localCfg.OutputWigetProperties);
            backParam = ylHstCAlgorithm.Clone<COutputWigetProperties>(_ctrl.m_localCfg.OutputWigetProperties);

            _curSoilIndex = soilIndex;

            // init() reads soils and param, so it has to run after the clones.
            init();
        }

        private void init()
        {
            if (_ctrl.m_hasData)
            {
                // A style box set to true here raises its handler, which stores the same
                // outputMode again and sets the enabled state of tabControl1 and txtWaveExplain. A
                // box set to false raises nothing, because it starts unchecked.
                switch (param.outputMode)
                {
                    case COutputWigetProperties.eOutputMode.eOutputMode1:
                        cbMode1.Checked = true;
                        cbMode2.Checked = false;
                        break;
                    case COutputWigetProperties.eOutputMode.eOutputMode2:
                        cbMode1.Checked = false;
                        cbMode2.Checked = true;
                        break;
                    case COutputWigetProperties.eOutputMode.eOutputNone:
                        cbMode1.Checked = false;
                        cbMode2.Checked = false;
                        break;
                    default:
                        cbMode1.Checked = false;
                        cbMode2.Checked = false;
                        break;
                }

                // Selecting tbCalMode2 moves SelectedIndex from 0 to 1 and raises
                // tabControl1_SelectedIndexChanged. Selecting tbCalMode1 leaves the index at 0 and
                // raises nothing.
                switch (param.calMode)
                {
                    case COutputWigetProperties.eCalMode.eCalMode1:
                        tabControl1.SelectTab(tbCalMode1);
                        break;
                    case COutputWigetProperties.eCalMode.eCalMode2:
                        tabControl1.SelectTab(tbCalMode2);
                        break;
                    default:
                        tabControl1.SelectTab(tbCalMode1);
                        break;
                }

                // Each show flag sets its checkbox and whether its text box is enabled. The
                // checkbox change also raises its handler, which writes the same flag back and
                // pushes param.
                CbCapacity1.Checked = param.eShowCapacity1;
                CbCapacity2.Checked = param.eShowCapacity2;
                txtCapacity1.Enabled = param.eShowCapacity1;
                txtCapacity2.Enabled = param.eShowCapacity2;
                // Both tabs' capacity boxes show and edit one capacity field; "f2" rounds to two
                // decimals, so 2.456 shows as 2.46.
                txtCapacity1.Text = txtCapacity2.Text = soils[_curSoilIndex].capacity.ToString("f2");

                cbRockSpeed1.Checked = param.eShowRockSpeed1;
                cbRockSpeed2.Checked = param.eShowRockSpeed2;
                txtRockSpeed1.Enabled = param.eShowRockSpeed1;
                txtRockSpeed2.Enabled = param.eShowRockSpeed2;
                txtRockSpeed1.Text = txtRockSpeed2.Text = soils[_curSoilIndex].rockSpeed.ToString("f2");

                cbSSpeed.Checked = param.eShowSSpeed;
                cbPoissonRatio.Checked = param.eShowPoissonRatio;
                txtSSpeed.Enabled = param.eShowSSpeed;
                txtPoissonRatio.Enabled = param.eShowPoissonRatio;
                // Shear speed and Poisson ratio are linked: each one's Validating handler
                // recomputes the other from the layer's pSpeed.
                txtSSpeed.Text = soils[_curSoilIndex].sSpeed.ToString("f2");
                txtPoissonRatio.Text = soils[_curSoilIndex].poissonRatio.ToString("f2");

                // The explanation box is editable only while style two is checked, matching the
                // style handlers.
                txtWaveExplain.Enabled = cbMode2.Checked;
                txtWaveExplain.Text = soils[_curSoilIndex].waveExplain;
            }
        }

        private void cbMode1_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two style boxes exclusive. Example: with cbMode2 checked, ticking cbMode1
            // unchecks cbMode2, which runs cbMode2_CheckedChanged inside this handler. That
            // handler sees only cbMode1 checked, stores eOutputMode1 and pushes; this handler then
            // finishes and pushes again.
            if (cbMode1.Checked && cbMode2.Checked) cbMode2.Checked = !cbMode1.Checked;
            // The calculation tabs follow style one and the explanation box follows style two, so
            // unchecking both disables both.
            tabControl1.Enabled = cbMode1.Checked;
            txtWaveExplain.Enabled = cbMode2.Checked;
            if (cbMode1.Checked)
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputMode1;
            }
            else if (cbMode2.Checked)
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputMode1;
            }
            else
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputNone;
            }
            _ctrl.setOutputWigetProperties(param);
        }

        private void cbMode2_CheckedChanged(object sender, EventArgs e)
        {
            // Mirror of cbMode1_CheckedChanged: ticking cbMode2 while cbMode1 is checked first
            // unchecks cbMode1, which raises that handler inside this one.
            if (cbMode1.Checked && cbMode2.Checked) cbMode1.Checked = !cbMode2.Checked;
            txtWaveExplain.Enabled = cbMode2.Checked;
            tabControl1.Enabled = cbMode1.Checked;
            if (cbMode1.Checked)
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputMode1;
            }
            else if (cbMode2.Checked)
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputMode2;
            }
            else
            {
                param.outputMode = COutputWigetProperties.eOutputMode.eOutputNone;
            }
            _ctrl.setOutputWigetProperties(param);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The cast maps the tab index straight onto eCalMode, so index 0 is tbCalMode1 and
            // index 1 is tbCalMode2. Reordering the tabs or the enum changes which mode is stored.
            param.calMode = (COutputWigetProperties.eCalMode)tabControl1.SelectedIndex;
            _ctrl.setOutputWigetProperties(param);
        }

        private void cbPoissonRatio_CheckedChanged(object sender, EventArgs e)
        {
            // Each show-checkbox handler follows one pattern: it copies Checked into its param
            // flag, enables the matching text box only while that flag is set, then pushes param.
            param.eShowPoissonRatio = cbPoissonRatio.Checked;
            txtPoissonRatio.Enabled = cbPoissonRatio.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void CbCapacity2_CheckedChanged(object sender, EventArgs e)
        {
            param.eShowCapacity2 = CbCapacity2.Checked;
            txtCapacity2.Enabled = CbCapacity2.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void cbRockSpeed2_CheckedChanged(object sender, EventArgs e)
        {
            param.eShowRockSpeed2 = cbRockSpeed2.Checked;
            txtRockSpeed2.Enabled = cbRockSpeed2.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void cbSSpeed_CheckedChanged(object sender, EventArgs e)
        {
            param.eShowSSpeed = cbSSpeed.Checked;
            txtSSpeed.Enabled = cbSSpeed.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void CbCapacity1_CheckedChanged(object sender, EventArgs e)
        {
            param.eShowCapacity1 = CbCapacity1.Checked;
            txtCapacity1.Enabled = CbCapacity1.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void cbRockSpeed1_CheckedChanged(object sender, EventArgs e)
        {
            param.eShowRockSpeed1 = cbRockSpeed1.Checked;
            txtRockSpeed1.Enabled = cbRockSpeed1.Checked;
            _ctrl.setOutputWigetProperties(param);
        }

        private void txtSSpeed_Validating(object sender, CancelEventArgs e)
        {
            float v;
            // float.TryParse follows the current culture's number format. On text it cannot parse,
            // empty text included, the box is cleared and refocused and the method returns before
            // writing, so the layer keeps its previous sSpeed.
            if (!float.TryParse(txtSSpeed.Text, out v))
            {
                MessageBox.Show("请输入有效平均横速值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtSSpeed.Text = "";
                txtSSpeed.Focus();
                return;
            }

            soils[_curSoilIndex].sSpeed = v;
            // Poisson ratio is derived again from the new shear speed and the layer's pSpeed, and
            // then the whole list is pushed.
            soils[_curSoilIndex].poissonRatio = ylHstCAlgorithm.calPoissonRatio(soils[_curSoilIndex].sSpeed,soils[_curSoilIndex].pSpeed);
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtCapacity1_Validating(object sender, CancelEventArgs e)
        {
            float v;
            if (!float.TryParse(txtCapacity1.Text, out v))
            {
                MessageBox.Show("请输入有效岩芯密度值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCapacity1.Text = "";
                txtCapacity1.Focus();
                return;
            }

            // Any value float.TryParse accepts is stored as it is, zero and negative values
            // included.
            soils[_curSoilIndex].capacity = v;
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtRockSpeed1_Validating(object sender, CancelEventArgs e)
        {
            float v;
            if (!float.TryParse(txtRockSpeed1.Text, out v))
            {
                MessageBox.Show("请输入有效岩块波速值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRockSpeed1.Text = "";
                txtRockSpeed1.Focus();
                return;
            }

            soils[_curSoilIndex].rockSpeed = v;
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtPoissonRatio_Validating(object sender, CancelEventArgs e)
        {
            float v;
            if (!float.TryParse(txtPoissonRatio.Text, out v))
            {
                MessageBox.Show("请输入有效动泊松比值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPoissonRatio.Text = "";
                txtPoissonRatio.Focus();
                return;
            }
            soils[_curSoilIndex].poissonRatio = v;
            // Reverse of txtSSpeed_Validating: the typed ratio is stored and shear speed is
            // recomputed from it and pSpeed.
            soils[_curSoilIndex].sSpeed = ylHstCAlgorithm.calSSpeed(soils[_curSoilIndex].poissonRatio, soils[_curSoilIndex].pSpeed);
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtCapacity2_Validating(object sender, CancelEventArgs e)
        {
            float v;
            if (!float.TryParse(txtCapacity2.Text, out v))
            {
                MessageBox.Show("请输入有效岩芯密度值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtCapacity2.Text = "";
                txtCapacity2.Focus();
                return;
            }

            // Writes the same capacity field as txtCapacity1_Validating, so both tabs edit one
            // value.
            soils[_curSoilIndex].capacity = v;
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtRockSpeed2_Validating(object sender, CancelEventArgs e)
        {
            float v;
            if (!float.TryParse(txtRockSpeed2.Text, out v))
            {
                MessageBox.Show("请输入有效岩块波速值！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRockSpeed2.Text = "";
                txtRockSpeed2.Focus();
                return;
            }

            // Writes the same rockSpeed field as txtRockSpeed1_Validating.
            soils[_curSoilIndex].rockSpeed = v;
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void txtWaveExplain_Validating(object sender, CancelEventArgs e)
        {
            // Text longer than 100 characters shows an error, refocuses the box and returns
            // without storing, so waveExplain keeps its earlier text. Exactly 100 characters is
            // accepted.
            if (txtWaveExplain.Text.Length > 100)
            {
                MessageBox.Show("声波解释长度不要超过100！", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtWaveExplain.Focus();
                return;
            }
            soils[_curSoilIndex].waveExplain = txtWaveExplain.Text;
            _ctrl.setHstResultSoilLayer(soils);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clicking the button moves focus off any text box first, which runs that box's
            // Validating handler, so a pending edit reaches _ctrl before this runs. Closing the
            // form is all that is left to do.
            this.Dispose();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Every edit has already reached _ctrl, so Cancel must push both backups. Closing
            // without them would keep the edits. Opened without data there are none to push.
            if (backSoil != null)
            {
                _ctrl.setHstResultSoilLayer(backSoil);
                _ctrl.setOutputWigetProperties(backParam);
            }
            this.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here and base.Dispose
            // does the work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every Validating, CheckedChanged, Click and
        /// SelectedIndexChanged handler. The tab pages are added as tbCalMode1 and then tbCalMode2,
        /// and the cast in tabControl1_SelectedIndexChanged depends on that order.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.tabControl1 = new TabControl();
            this.tbCalMode1 = new TabPage();
            this.label1 = new Label();
            this.label16 = new Label();
            this.label15 = new Label();
            this.txtRockSpeed1 = new TextBox();
            this.cbRockSpeed1 = new CheckBox();
            this.txtCapacity1 = new TextBox();
            this.CbCapacity1 = new CheckBox();
            this.txtSSpeed = new TextBox();
            this.cbSSpeed = new CheckBox();
            this.tbCalMode2 = new TabPage();
            this.label17 = new Label();
            this.cbPoissonRatio = new CheckBox();
            this.label18 = new Label();
            this.txtPoissonRatio = new TextBox();
            this.txtRockSpeed2 = new TextBox();
            this.CbCapacity2 = new CheckBox();
            this.cbRockSpeed2 = new CheckBox();
            this.txtCapacity2 = new TextBox();
            this.cbMode1 = new CheckBox();
            this.groupBox2 = new GroupBox();
            this.groupBox3 = new GroupBox();
            this.txtWaveExplain = new TextBox();
            this.cbMode2 = new CheckBox();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.groupBox4 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbCalMode1.SuspendLayout();
            this.tbCalMode2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Controls.Add(this.cbMode1);
            this.groupBox1.Location = new Point(20, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(250, 153);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbCalMode1);
            this.tabControl1.Controls.Add(this.tbCalMode2);
            this.tabControl1.Location = new Point(13, 32);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(235, 116);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tbCalMode1
            // 
            this.tbCalMode1.Controls.Add(this.label1);
            this.tbCalMode1.Controls.Add(this.label16);
            this.tbCalMode1.Controls.Add(this.label15);
            this.tbCalMode1.Controls.Add(this.txtRockSpeed1);
            this.tbCalMode1.Controls.Add(this.cbRockSpeed1);
            this.tbCalMode1.Controls.Add(this.txtCapacity1);
            this.tbCalMode1.Controls.Add(this.CbCapacity1);
            this.tbCalMode1.Controls.Add(this.txtSSpeed);
            this.tbCalMode1.Controls.Add(this.cbSSpeed);
            this.tbCalMode1.Location = new Point(4, 22);
            this.tbCalMode1.Name = "tbCalMode1";
            this.tbCalMode1.Padding = new Padding(3);
            this.tbCalMode1.Size = new Size(227, 90);
            this.tbCalMode1.TabIndex = 0;
            this.tbCalMode1.Text = "计算方式一";
            this.tbCalMode1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(175, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(29, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "km/s";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(174, 68);
            this.label16.Name = "label16";
            this.label16.Size = new Size(29, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "km/s";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(175, 40);
            this.label15.Name = "label15";
            this.label15.Size = new Size(35, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "kg/m3";
            // 
            // txtRockSpeed1
            // 
            this.txtRockSpeed1.Location = new Point(95, 62);
            this.txtRockSpeed1.Name = "txtRockSpeed1";
            this.txtRockSpeed1.Size = new Size(73, 21);
            this.txtRockSpeed1.TabIndex = 5;
            this.txtRockSpeed1.Validating += new CancelEventHandler(this.txtRockSpeed1_Validating);
            // 
            // cbRockSpeed1
            // 
            this.cbRockSpeed1.AutoSize = true;
            this.cbRockSpeed1.Location = new Point(11, 64);
            this.cbRockSpeed1.Name = "cbRockSpeed1";
            this.cbRockSpeed1.Size = new Size(72, 16);
            this.cbRockSpeed1.TabIndex = 4;
            this.cbRockSpeed1.Text = "岩块波速";
            this.cbRockSpeed1.UseVisualStyleBackColor = true;
            this.cbRockSpeed1.CheckedChanged += new EventHandler(this.cbRockSpeed1_CheckedChanged);
            // 
            // txtCapacity1
            // 
            this.txtCapacity1.Location = new Point(95, 35);
            this.txtCapacity1.Name = "txtCapacity1";
            this.txtCapacity1.Size = new Size(73, 21);
            this.txtCapacity1.TabIndex = 3;
            this.txtCapacity1.Validating += new CancelEventHandler(this.txtCapacity1_Validating);
            // 
            // CbCapacity1
            // 
            this.CbCapacity1.AutoSize = true;
            this.CbCapacity1.Location = new Point(12, 37);
            this.CbCapacity1.Name = "CbCapacity1";
            this.CbCapacity1.Size = new Size(72, 16);
            this.CbCapacity1.TabIndex = 2;
            this.CbCapacity1.Text = "芯样密度";
            this.CbCapacity1.UseVisualStyleBackColor = true;
            this.CbCapacity1.CheckedChanged += new EventHandler(this.CbCapacity1_CheckedChanged);
            // 
            // txtSSpeed
            // 
            this.txtSSpeed.Location = new Point(95, 9);
            this.txtSSpeed.Name = "txtSSpeed";
            this.txtSSpeed.Size = new Size(73, 21);
            this.txtSSpeed.TabIndex = 1;
            this.txtSSpeed.Validating += new CancelEventHandler(this.txtSSpeed_Validating);
            // 
            // cbSSpeed
            // 
            this.cbSSpeed.AutoSize = true;
            this.cbSSpeed.Location = new Point(12, 11);
            this.cbSSpeed.Name = "cbSSpeed";
            this.cbSSpeed.Size = new Size(72, 16);
            this.cbSSpeed.TabIndex = 0;
            this.cbSSpeed.Text = "横波波速";
            this.cbSSpeed.UseVisualStyleBackColor = true;
            this.cbSSpeed.CheckedChanged += new EventHandler(this.cbSSpeed_CheckedChanged);
            // 
            // tbCalMode2
            // 
            this.tbCalMode2.Controls.Add(this.label17);
            this.tbCalMode2.Controls.Add(this.cbPoissonRatio);
            this.tbCalMode2.Controls.Add(this.label18);
            this.tbCalMode2.Controls.Add(this.txtPoissonRatio);
            this.tbCalMode2.Controls.Add(this.txtRockSpeed2);
            this.tbCalMode2.Controls.Add(this.CbCapacity2);
            this.tbCalMode2.Controls.Add(this.cbRockSpeed2);
            this.tbCalMode2.Controls.Add(this.txtCapacity2);
            this.tbCalMode2.Location = new Point(4, 22);
            this.tbCalMode2.Name = "tbCalMode2";
            this.tbCalMode2.Padding = new Padding(3);
            this.tbCalMode2.Size = new Size(227, 90);
            this.tbCalMode2.TabIndex = 1;
            this.tbCalMode2.Text = "计算方式二";
            this.tbCalMode2.UseVisualStyleBackColor = true;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new Point(170, 64);
            this.label17.Name = "label17";
            this.label17.Size = new Size(29, 12);
            this.label17.TabIndex = 15;
            this.label17.Text = "km/s";
            // 
            // cbPoissonRatio
            // 
            this.cbPoissonRatio.AutoSize = true;
            this.cbPoissonRatio.Location = new Point(7, 10);
            this.cbPoissonRatio.Name = "cbPoissonRatio";
            this.cbPoissonRatio.Size = new Size(72, 16);
            this.cbPoissonRatio.TabIndex = 8;
            this.cbPoissonRatio.Text = "动泊松比";
            this.cbPoissonRatio.UseVisualStyleBackColor = true;
            this.cbPoissonRatio.CheckedChanged += new EventHandler(this.cbPoissonRatio_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point(170, 39);
            this.label18.Name = "label18";
            this.label18.Size = new Size(35, 12);
            this.label18.TabIndex = 14;
            this.label18.Text = "kg/m³";
            // 
            // txtPoissonRatio
            // 
            this.txtPoissonRatio.Location = new Point(90, 8);
            this.txtPoissonRatio.Name = "txtPoissonRatio";
            this.txtPoissonRatio.Size = new Size(73, 21);
            this.txtPoissonRatio.TabIndex = 9;
            this.txtPoissonRatio.Validating += new CancelEventHandler(this.txtPoissonRatio_Validating);
            // 
            // txtRockSpeed2
            // 
            this.txtRockSpeed2.Location = new Point(90, 61);
            this.txtRockSpeed2.Name = "txtRockSpeed2";
            this.txtRockSpeed2.Size = new Size(73, 21);
            this.txtRockSpeed2.TabIndex = 13;
            this.txtRockSpeed2.Validating += new CancelEventHandler(this.txtRockSpeed2_Validating);
            // 
            // CbCapacity2
            // 
            this.CbCapacity2.AutoSize = true;
            this.CbCapacity2.Location = new Point(7, 36);
            this.CbCapacity2.Name = "CbCapacity2";
            this.CbCapacity2.Size = new Size(72, 16);
            this.CbCapacity2.TabIndex = 10;
            this.CbCapacity2.Text = "芯样密度";
            this.CbCapacity2.UseVisualStyleBackColor = true;
            this.CbCapacity2.CheckedChanged += new EventHandler(this.CbCapacity2_CheckedChanged);
            // 
            // cbRockSpeed2
            // 
            this.cbRockSpeed2.AutoSize = true;
            this.cbRockSpeed2.Location = new Point(6, 63);
            this.cbRockSpeed2.Name = "cbRockSpeed2";
            this.cbRockSpeed2.Size = new Size(72, 16);
            this.cbRockSpeed2.TabIndex = 12;
            this.cbRockSpeed2.Text = "岩块波速";
            this.cbRockSpeed2.UseVisualStyleBackColor = true;
            this.cbRockSpeed2.CheckedChanged += new EventHandler(this.cbRockSpeed2_CheckedChanged);
            // 
            // txtCapacity2
            // 
            this.txtCapacity2.Location = new Point(90, 34);
            this.txtCapacity2.Name = "txtCapacity2";
            this.txtCapacity2.Size = new Size(73, 21);
            this.txtCapacity2.TabIndex = 11;
            this.txtCapacity2.Validating += new CancelEventHandler(this.txtCapacity2_Validating);
            // 
            // cbMode1
            // 
            this.cbMode1.AutoSize = true;
            this.cbMode1.Location = new Point(6, 10);
            this.cbMode1.Name = "cbMode1";
            this.cbMode1.Size = new Size(60, 16);
            this.cbMode1.TabIndex = 0;
            this.cbMode1.Text = "样式一";
            this.cbMode1.UseVisualStyleBackColor = true;
            this.cbMode1.CheckedChanged += new EventHandler(this.cbMode1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.cbMode2);
            this.groupBox2.Location = new Point(20, 174);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(250, 153);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtWaveExplain);
            this.groupBox3.Location = new Point(8, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(224, 113);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "声波解释";
            // 
            // txtWaveExplain
            // 
            this.txtWaveExplain.Location = new Point(7, 21);
            this.txtWaveExplain.Multiline = true;
            this.txtWaveExplain.Name = "txtWaveExplain";
            this.txtWaveExplain.ScrollBars = ScrollBars.Vertical;
            this.txtWaveExplain.Size = new Size(211, 86);
            this.txtWaveExplain.TabIndex = 0;
            this.txtWaveExplain.Validating += new CancelEventHandler(this.txtWaveExplain_Validating);
            // 
            // cbMode2
            // 
            this.cbMode2.AutoSize = true;
            this.cbMode2.Location = new Point(6, 10);
            this.cbMode2.Name = "cbMode2";
            this.cbMode2.Size = new Size(60, 16);
            this.cbMode2.TabIndex = 0;
            this.cbMode2.Text = "样式二";
            this.cbMode2.UseVisualStyleBackColor = true;
            this.cbMode2.CheckedChanged += new EventHandler(this.cbMode2_CheckedChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(196, 352);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(82, 42);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(40, 352);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(82, 42);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Location = new Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(291, 334);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            // 
            // YLHstFrmCalModeModify
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(315, 401);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "YLHstFrmCalModeModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改输出模式";
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tbCalMode1.ResumeLayout(false);
            this.tbCalMode1.PerformLayout();
            this.tbCalMode2.ResumeLayout(false);
            this.tbCalMode2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
