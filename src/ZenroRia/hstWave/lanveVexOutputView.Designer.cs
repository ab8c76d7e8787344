namespace ZenroRia.hstWave
{
    partial class lanveVexOutputView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vbScroll = new System.Windows.Forms.VScrollBar();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAddSoilLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEditSoilLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelSoilLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // vbScroll
            // 
            this.vbScroll.Dock = System.Windows.Forms.DockStyle.Right;
            this.vbScroll.Location = new System.Drawing.Point(133, 0);
            this.vbScroll.Name = "vbScroll";
            this.vbScroll.Size = new System.Drawing.Size(17, 150);
            this.vbScroll.TabIndex = 0;
            this.vbScroll.Visible = false;
            this.vbScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vbScroll_Scroll);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddSoilLayer,
            this.tsmEditSoilLayer,
            this.tsmDelSoilLayer});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 70);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // tsmAddSoilLayer
            // 
            this.tsmAddSoilLayer.Name = "tsmAddSoilLayer";
            this.tsmAddSoilLayer.Size = new System.Drawing.Size(124, 22);
            this.tsmAddSoilLayer.Text = "添加分层";
            this.tsmAddSoilLayer.Click += new System.EventHandler(this.tsmAddSoilLayer_Click);
            // 
            // tsmEditSoilLayer
            // 
            this.tsmEditSoilLayer.Name = "tsmEditSoilLayer";
            this.tsmEditSoilLayer.Size = new System.Drawing.Size(124, 22);
            this.tsmEditSoilLayer.Text = "修改分层";
            this.tsmEditSoilLayer.Click += new System.EventHandler(this.tsmEditSoilLayer_Click);
            // 
            // tsmDelSoilLayer
            // 
            this.tsmDelSoilLayer.Name = "tsmDelSoilLayer";
            this.tsmDelSoilLayer.Size = new System.Drawing.Size(124, 22);
            this.tsmDelSoilLayer.Text = "删除分层";
            this.tsmDelSoilLayer.Click += new System.EventHandler(this.tsmDelSoilLayer_Click);
            // 
            // lanveVexOutputView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.vbScroll);
            this.DoubleBuffered = true;
            this.Name = "lanveVexOutputView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.lanveVexOutputView_Paint);
            this.DoubleClick += new System.EventHandler(this.lanveVexOutputView_DoubleClick);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lanveVexOutputView_MouseClick);
            this.MouseLeave += new System.EventHandler(this.lanveVexOutputView_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lanveVexOutputView_MouseMove);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.VScrollBar vbScroll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmAddSoilLayer;
        private System.Windows.Forms.ToolStripMenuItem tsmEditSoilLayer;
        private System.Windows.Forms.ToolStripMenuItem tsmDelSoilLayer;
    }
}
