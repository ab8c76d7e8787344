namespace ZenroRia.hstWave
{
    partial class ylHstListWave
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ylHstListWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "ylHstListWave";
            this.Size = new System.Drawing.Size(300, 300);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ylHstListWave_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ylHstListWave_MouseClick);
            this.MouseLeave += new System.EventHandler(this.ylHstListWave_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ylHstListWave_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
