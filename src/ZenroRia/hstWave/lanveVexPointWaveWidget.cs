/*
 * Hosts a two-channel point-wave view between two vertical zoom trackbars and a context menu, and
 * sends every user adjustment to the shared lanveVexCCtrl controller. init must run first: it
 * stores the controller, sizes the trackbars from its point-widget configuration, passes the
 * controller to the inner lanveVexPointWave, and subscribes to controller events. Each subscribed
 * event calls repaint, which reads the amplitude multiples back from the configuration. Because of
 * this, the trackbars and the menu only request changes through the controller and then reflect
 * the stored values.
 */
using System;
using WelteRel;

namespace ZenroRia.hstWave
{
    public class lanveVexPointWaveWidget : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Controller cast from the object given to init; it stays null until init runs.
        /// </summary>
        private lanveVexCCtrl _ctrl = null;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Trackbar positions are tenths of a decade of the amplitude multiple, that is
        /// 10·log10(multiple), truncated to int.
        /// </summary>
        private System.Windows.Forms.TrackBar tbCH12Zoom;
        private System.Windows.Forms.TrackBar tbCH13Zoom;
        private lanveVexPointWave lanveVexPointWave;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmAmpEnlarge;
        private System.Windows.Forms.ToolStripMenuItem tsmAmpCut;
        private System.Windows.Forms.ToolStripMenuItem tsmreJudge;
        private System.Windows.Forms.ToolStripMenuItem tsmShowMode;

        public lanveVexPointWaveWidget()
        {
            InitializeComponent();
        }

        public bool getFocus()
        {
            return lanveVexPointWave.Focused;
        }
        public void init(ref object ctrl)
        {
            // Each range is set before its Value, because TrackBar throws when Value falls outside
            // Minimum..Maximum. For example, a multiple of 2.0 gives 10·0.301 = 3.01, which is
            // stored as 3.
            _ctrl = (lanveVexCCtrl)ctrl;
            //Settings
            tbCH12Zoom.Maximum = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fMaxValAmpMultiple));
            tbCH12Zoom.Minimum = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fMinValAmpMultiple));
            tbCH12Zoom.Value = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple));
            tbCH13Zoom.Maximum = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fMaxValAmpMultiple));
            tbCH13Zoom.Minimum = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fMinValAmpMultiple));
            tbCH13Zoom.Value = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple));

            //Init
            lanveVexPointWave.init(ref ctrl);
            //Event
            //register observer event
            if (_ctrl != null && _ctrl.m_hasData)
                registerObserverEvent();
        }
        public void repaint()
        {
            // Values come back from the configuration, so a multiple changed through the menu or
            // the controller moves the trackbars here.
            tbCH12Zoom.Value = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple));
            tbCH13Zoom.Value = (int)(10.0 * Math.Log10(_ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple));
            lanveVexPointWave.Refresh();
        }
        //register observer event 
        private void registerObserverEvent()
        {
            _ctrl.updateDepthEvent += updateDepth;
            _ctrl.updatePointWidgetEvent += updatePointWidget;
            _ctrl.updateDataCfgEvent += updateDataCfg;
            _ctrl.alreadyUndoEvent += alreadyUndo;
            _ctrl.alreadyRedoEvent += alreadyRedo;
            _ctrl.adjFirstTimeEvent += adjFirstTime;
            _ctrl.refreshUIEvent += refreshUI;
        }
        //observer event handlers
        void updateDepth(object sender, lanveVexCCtrl.updateDepthEventArgs e)
        {
            repaint();
        }
        void updatePointWidget(object sender, lanveVexCCtrl.updatePointWidgetEventArgs e)
        {
            repaint();
        }
        void updateCrossInfo(object sender, lanveVexCCtrl.updateCrossInfoEventArgs e)
        {
            repaint();
        }
        void updateDataCfg(object sender, lanveVexCCtrl.updateDataCfgEventArgs e)
        {
            repaint();
        }
        void alreadyUndo(object sender, lanveVexCCtrl.alreadyUndoEventArgs e)
        {
            repaint();
        }
        void alreadyRedo(object sender, lanveVexCCtrl.alreadyRedoEventArgs e)
        {
            repaint();
        }
        void adjFirstTime(object sender, lanveVexCCtrl.adjFirstTimeEventArgs e)
        {
            repaint();
        }
        void refreshUI(object sender, lanveVexCCtrl.refreshUIEventArgs e)
        {
            repaint();
        }
        //~observer event handlers
        private void tbCH13Zoom_Scroll(object sender, EventArgs e)
        {
            // Inverts the log mapping for channel index 1. A position of 3 gives 10^0.3 ≈ 1.995,
            // so truncation can make the stored multiple differ slightly from the configured one.
            _ctrl.adjPointWaveValAmp(1, (float)(Math.Pow(10.0, tbCH13Zoom.Value / 10.0f)));
        }

        private void tbCH12Zoom_Scroll(object sender, EventArgs e)
        {
            _ctrl.adjPointWaveValAmp(0, (float)(Math.Pow(10.0, tbCH12Zoom.Value / 10.0f)));
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool enable = true;
            // Every item is disabled when there is no controller or no data. The method returns
            // before the switch when there is no controller, because the switch reads the
            // controller's configuration.
            if (_ctrl == null || !_ctrl.m_hasData)
                enable = false;
            else
                enable = true;

            tsmAmpCut.Enabled = enable;
            tsmAmpEnlarge.Enabled = enable;
            tsmShowMode.Enabled = enable;
            tsmreJudge.Enabled = enable;
            if (_ctrl == null)
                return;
            // Style 0 labels the item as mode two, style 1 as mode three and style 2 as mode one.
            // Any other style falls back to the mode-two text.
            switch (_ctrl.m_localCfg.PointWigetProperties.iShowStyle)
            {
                case 0:
                    tsmShowMode.Text = "显示模式二";
                    break;
                case 1:
                    tsmShowMode.Text = "显示模式三";
                    break;
                case 2:
                    tsmShowMode.Text = "显示模式一";
                    break;
                default:
                    tsmShowMode.Text = "显示模式二";
                    break;
            }
        }

        private void tsmAmpEnlarge_Click(object sender, EventArgs e)
        {
            // Moves each channel up one trackbar step: adding 1 to 10·log10(multiple) multiplies
            // it by 10^0.1 ≈ 1.259. A multiple of 2.0 becomes about 2.518. The trackbar range is
            // not checked here.
            float value = _ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple;
            value = 10.0f * (float)Math.Log10(value) + 1;
            _ctrl.adjPointWaveValAmp(0, (float)(Math.Pow(10.0, value / 10)));

            value = _ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple;
            value = 10.0f * (float)Math.Log10(value) + 1;
            _ctrl.adjPointWaveValAmp(1, (float)(Math.Pow(10.0, value / 10)));
        }

        private void tsmAmpCut_Click(object sender, EventArgs e)
        {
            // The reverse of enlarge: subtracting one step divides each multiple by about 1.259,
            // so 2.0 becomes about 1.589.
            float value = _ctrl.m_localCfg.PointWigetProperties.fCH12ValAmpMultiple;
            value = 10.0f * (float)Math.Log10(value) - 1;
            _ctrl.adjPointWaveValAmp(0, (float)(Math.Pow(10.0, value / 10)));

            value = _ctrl.m_localCfg.PointWigetProperties.fCH13ValAmpMultiple;
            value = 10.0f * (float)Math.Log10(value) - 1;
            _ctrl.adjPointWaveValAmp(1, (float)(Math.Pow(10.0, value / 10)));
        }

        private void tsmreJudge_Click(object sender, EventArgs e)
        {
            // Calls judgeWave twice at the current selected depth index, with second argument 0
            // and then 1, matching the channel indices used by the zoom handlers.
            _ctrl.judgeWave(0, 0, _ctrl.curSelectDepthIdx);
            _ctrl.judgeWave(0, 1, _ctrl.curSelectDepthIdx);
        }

        private void tsmShowMode_Click(object sender, EventArgs e)
        {
            _ctrl.adjPointWaveStyle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The wave control is added before the two trackbars. WinForms docks the later-added
        /// controls first, so the trackbars take the left and right edges and the Fill-docked wave
        /// gets the space between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbCH12Zoom = new System.Windows.Forms.TrackBar();
            this.tbCH13Zoom = new System.Windows.Forms.TrackBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAmpEnlarge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAmpCut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmreJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowMode = new System.Windows.Forms.ToolStripMenuItem();
            this.lanveVexPointWave = new lanveVexPointWave();
            ((System.ComponentModel.ISupportInitialize)(this.tbCH12Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCH13Zoom)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCH12Zoom
            // 
            this.tbCH12Zoom.Dock = System.Windows.Forms.DockStyle.Left;
            this.tbCH12Zoom.LargeChange = 1;
            this.tbCH12Zoom.Location = new System.Drawing.Point(0, 0);
            this.tbCH12Zoom.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tbCH12Zoom.Minimum = -10;
            this.tbCH12Zoom.Name = "tbCH12Zoom";
            this.tbCH12Zoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbCH12Zoom.Size = new System.Drawing.Size(45, 253);
            this.tbCH12Zoom.TabIndex = 0;
            this.tbCH12Zoom.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbCH12Zoom.Scroll += new System.EventHandler(this.tbCH12Zoom_Scroll);
            // 
            // tbCH13Zoom
            // 
            this.tbCH13Zoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.tbCH13Zoom.LargeChange = 1;
            this.tbCH13Zoom.Location = new System.Drawing.Point(273, 0);
            this.tbCH13Zoom.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tbCH13Zoom.Minimum = -10;
            this.tbCH13Zoom.Name = "tbCH13Zoom";
            this.tbCH13Zoom.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.tbCH13Zoom.Size = new System.Drawing.Size(45, 253);
            this.tbCH13Zoom.TabIndex = 1;
            this.tbCH13Zoom.Scroll += new System.EventHandler(this.tbCH13Zoom_Scroll);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.tsmAmpEnlarge,
                this.tsmAmpCut,
                this.tsmreJudge,
                this.tsmShowMode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmAmpEnlarge
            // 
            this.tsmAmpEnlarge.Name = "tsmAmpEnlarge";
            this.tsmAmpEnlarge.Size = new System.Drawing.Size(136, 22);
            this.tsmAmpEnlarge.Text = "波形放大";
            this.tsmAmpEnlarge.Click += new System.EventHandler(this.tsmAmpEnlarge_Click);
            // 
            // tsmAmpCut
            // 
            this.tsmAmpCut.Name = "tsmAmpCut";
            this.tsmAmpCut.Size = new System.Drawing.Size(136, 22);
            this.tsmAmpCut.Text = "波形缩小";
            this.tsmAmpCut.Click += new System.EventHandler(this.tsmAmpCut_Click);
            // 
            // tsmreJudge
            // 
            this.tsmreJudge.Name = "tsmreJudge";
            this.tsmreJudge.Size = new System.Drawing.Size(136, 22);
            this.tsmreJudge.Text = "重新判读";
            this.tsmreJudge.Click += new System.EventHandler(this.tsmreJudge_Click);
            // 
            // tsmShowMode
            // 
            this.tsmShowMode.Name = "tsmShowMode";
            this.tsmShowMode.Size = new System.Drawing.Size(136, 22);
            this.tsmShowMode.Text = "显示模式一";
            this.tsmShowMode.Click += new System.EventHandler(this.tsmShowMode_Click);
            // 
            // lanveVexPointWave
            // 
            this.lanveVexPointWave.ContextMenuStrip = this.contextMenuStrip1;
            this.lanveVexPointWave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lanveVexPointWave.Location = new System.Drawing.Point(45, 0);
            this.lanveVexPointWave.Name = "lanveVexPointWave";
            this.lanveVexPointWave.Size = new System.Drawing.Size(228, 253);
            this.lanveVexPointWave.TabIndex = 2;
            // 
            // lanveVexPointWaveWidget
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lanveVexPointWave);
            this.Controls.Add(this.tbCH13Zoom);
            this.Controls.Add(this.tbCH12Zoom);
            this.Name = "lanveVexPointWaveWidget";
            this.Size = new System.Drawing.Size(318, 253);
            ((System.ComponentModel.ISupportInitialize)(this.tbCH12Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCH13Zoom)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
