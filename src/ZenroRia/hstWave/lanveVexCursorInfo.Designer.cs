namespace ZenroRia.hstWave
{
    partial class lanveVexCursorInfo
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
            this.SuspendLayout();
            // 
            // lanveVexCursorInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.DoubleBuffered = true;
            this.Name = "lanveVexCursorInfo";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.lanveVexCursorInfo_Paint);
            this.ResumeLayout(false);
        }
    }
}
