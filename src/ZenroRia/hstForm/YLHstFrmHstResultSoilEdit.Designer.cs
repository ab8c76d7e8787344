namespace ZenroRia.hstForm
{
    partial class YLHstFrmHstResultSoilEdit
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
            this.lbSoilList = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAddSoil = new System.Windows.Forms.Button();
            this.btnDelSoil = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStartDepth = new System.Windows.Forms.TextBox();
            this.txtEndDepth = new System.Windows.Forms.TextBox();
            this.txtPSpeed = new System.Windows.Forms.TextBox();
            this.txtWaveExplain = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbSoilList
            // 
            this.lbSoilList.FormattingEnabled = true;
            this.lbSoilList.ItemHeight = 17;
            this.lbSoilList.Location = new System.Drawing.Point(3, 3);
            this.lbSoilList.Name = "lbSoilList";
            this.lbSoilList.Size = new System.Drawing.Size(116, 276);
            this.lbSoilList.TabIndex = 0;
            this.lbSoilList.SelectedIndexChanged += new System.EventHandler(this.lbSoilList_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(125, 12);
            this.label1.Name = "label1";
            this.label1.Text = "分层开始(m)：";
            // 
            // txtStartDepth
            // 
            this.txtStartDepth.Location = new System.Drawing.Point(240, 9);
            this.txtStartDepth.Name = "txtStartDepth";
            this.txtStartDepth.ReadOnly = true;
            this.txtStartDepth.Size = new System.Drawing.Size(120, 23);
            this.txtStartDepth.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(125, 45);
            this.label2.Name = "label2";
            this.label2.Text = "分层结束(m)：";
            // 
            // txtEndDepth
            // 
            this.txtEndDepth.Location = new System.Drawing.Point(240, 42);
            this.txtEndDepth.Name = "txtEndDepth";
            this.txtEndDepth.Size = new System.Drawing.Size(120, 23);
            this.txtEndDepth.TabIndex = 2;
            this.txtEndDepth.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndDepth_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(125, 78);
            this.label3.Name = "label3";
            this.label3.Text = "平均波速(km/s)：";
            // 
            // txtPSpeed
            // 
            this.txtPSpeed.Location = new System.Drawing.Point(240, 75);
            this.txtPSpeed.Name = "txtPSpeed";
            this.txtPSpeed.ReadOnly = true;
            this.txtPSpeed.Size = new System.Drawing.Size(120, 23);
            this.txtPSpeed.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(125, 111);
            this.label4.Name = "label4";
            this.label4.Text = "波形说明：";
            // 
            // txtWaveExplain
            // 
            this.txtWaveExplain.Location = new System.Drawing.Point(125, 134);
            this.txtWaveExplain.Multiline = true;
            this.txtWaveExplain.Name = "txtWaveExplain";
            this.txtWaveExplain.Size = new System.Drawing.Size(238, 96);
            this.txtWaveExplain.TabIndex = 4;
            this.txtWaveExplain.Validating += new System.ComponentModel.CancelEventHandler(this.txtWaveExplain_Validating);
            // 
            // btnAddSoil
            // 
            this.btnAddSoil.Location = new System.Drawing.Point(125, 239);
            this.btnAddSoil.Name = "btnAddSoil";
            this.btnAddSoil.Size = new System.Drawing.Size(75, 40);
            this.btnAddSoil.TabIndex = 5;
            this.btnAddSoil.Text = "添加层";
            this.btnAddSoil.UseVisualStyleBackColor = true;
            this.btnAddSoil.Click += new System.EventHandler(this.btnAddSoil_Click);
            // 
            // btnDelSoil
            // 
            this.btnDelSoil.Location = new System.Drawing.Point(207, 239);
            this.btnDelSoil.Name = "btnDelSoil";
            this.btnDelSoil.Size = new System.Drawing.Size(75, 40);
            this.btnDelSoil.TabIndex = 6;
            this.btnDelSoil.Text = "删除层";
            this.btnDelSoil.UseVisualStyleBackColor = true;
            this.btnDelSoil.Click += new System.EventHandler(this.btnDelSoil_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(288, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 40);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "退出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // YLHstFrmHstResultSoilEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(370, 282);
            this.Controls.Add(this.lbSoilList);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtStartDepth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEndDepth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPSpeed);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWaveExplain);
            this.Controls.Add(this.btnAddSoil);
            this.Controls.Add(this.btnDelSoil);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "YLHstFrmHstResultSoilEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改测试结果分层参数";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lbSoilList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAddSoil;
        private System.Windows.Forms.Button btnDelSoil;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStartDepth;
        private System.Windows.Forms.TextBox txtEndDepth;
        private System.Windows.Forms.TextBox txtPSpeed;
        private System.Windows.Forms.TextBox txtWaveExplain;
    }
}
