namespace ZenroRia.hstWave
{
    partial class ylHstResultWave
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
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSoilLayer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmShow12 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShow13 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmShowVp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSmooth = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSoilLayer,
            this.toolStripMenuItem1,
            this.tsmShow12,
            this.tsmShow13,
            this.tsmShowVp,
            this.tsmSmooth});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 142);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.contextMenuStrip1_Opened);
            // 
            // tsmSoilLayer
            // 
            this.tsmSoilLayer.Name = "tsmSoilLayer";
            this.tsmSoilLayer.Size = new System.Drawing.Size(160, 22);
            this.tsmSoilLayer.Text = "修改土层";
            this.tsmSoilLayer.Click += new System.EventHandler(this.tsmSoilLayer_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(157, 6);
            // 
            // tsmShow12
            // 
            this.tsmShow12.Name = "tsmShow12";
            this.tsmShow12.Size = new System.Drawing.Size(160, 22);
            this.tsmShow12.Text = "显示CH1-2声速";
            this.tsmShow12.Click += new System.EventHandler(this.tsmShow12_Click);
            // 
            // tsmShow13
            // 
            this.tsmShow13.Name = "tsmShow13";
            this.tsmShow13.Size = new System.Drawing.Size(160, 22);
            this.tsmShow13.Text = "显示CH1-3声速";
            this.tsmShow13.Click += new System.EventHandler(this.tsmShow13_Click);
            // 
            // tsmShowVp
            // 
            this.tsmShowVp.Name = "tsmShowVp";
            this.tsmShowVp.Size = new System.Drawing.Size(160, 22);
            this.tsmShowVp.Text = "显示波速差";
            this.tsmShowVp.Click += new System.EventHandler(this.tsmShowVp_Click);
            // 
            // tsmSmooth
            // 
            this.tsmSmooth.Name = "tsmSmooth";
            this.tsmSmooth.Size = new System.Drawing.Size(160, 22);
            this.tsmSmooth.Text = "曲线平滑";
            this.tsmSmooth.Click += new System.EventHandler(this.tsmSmooth_Click);
            // 
            // ylHstResultWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.White;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.DoubleBuffered = true;
            this.Name = "ylHstResultWave";
            this.Size = new System.Drawing.Size(300, 300);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ylHstResultWave_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ylHstResultWave_MouseClick);
            this.MouseLeave += new System.EventHandler(this.ylHstResultWave_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ylHstResultWave_MouseMove);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmSoilLayer;
        private System.Windows.Forms.ToolStripMenuItem tsmShow12;
        private System.Windows.Forms.ToolStripMenuItem tsmShow13;
        private System.Windows.Forms.ToolStripMenuItem tsmShowVp;
        private System.Windows.Forms.ToolStripMenuItem tsmSmooth;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    }
}
