namespace ZenroRia.hstWave
{
    partial class lanveVexPointWave
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            // lanveVexPointWave
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "lanveVexPointWave";
            this.Size = new System.Drawing.Size(190, 183);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.lanveVexPointWave_Paint);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lanveVexPointWave_MouseClick);
            this.MouseLeave += new System.EventHandler(this.lanveVexPointWave_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lanveVexPointWave_MouseMove);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
