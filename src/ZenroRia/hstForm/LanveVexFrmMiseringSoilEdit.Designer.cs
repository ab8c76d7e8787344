namespace ZenroRia.hstForm
{
    partial class LanveVexFrmMiseringSoilEdit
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
            this.txtStartDepth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEndDepth = new System.Windows.Forms.TextBox();
            this.btnAddSoil = new System.Windows.Forms.Button();
            this.btnDelSoil = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbSketchList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSoilDesc = new System.Windows.Forms.TextBox();
            this.picSketch = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSketch)).BeginInit();
            this.SuspendLayout();
            // 
            // lbSoilList
            // 
            this.lbSoilList.FormattingEnabled = true;
            this.lbSoilList.ItemHeight = 17;
            this.lbSoilList.Location = new System.Drawing.Point(3, 3);
            this.lbSoilList.Name = "lbSoilList";
            this.lbSoilList.Size = new System.Drawing.Size(116, 276);
            this.lbSoilList.TabIndex = 3;
            this.lbSoilList.SelectedIndexChanged += new System.EventHandler(this.lbSoilList_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(288, 239);
            this.btnOK.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 40);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "退出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtStartDepth
            // 
            this.txtStartDepth.Location = new System.Drawing.Point(124, 42);
            this.txtStartDepth.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtStartDepth.Name = "txtStartDepth";
            this.txtStartDepth.ReadOnly = true;
            this.txtStartDepth.Size = new System.Drawing.Size(90, 23);
            this.txtStartDepth.TabIndex = 70;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(214, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 17);
            this.label5.TabIndex = 72;
            this.label5.Text = "m";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(122, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 71;
            this.label2.Text = "分层开始：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(122, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 71;
            this.label1.Text = "分层结束：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(214, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 17);
            this.label3.TabIndex = 72;
            this.label3.Text = "m";
            // 
            // txtEndDepth
            // 
            this.txtEndDepth.Location = new System.Drawing.Point(125, 118);
            this.txtEndDepth.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtEndDepth.Name = "txtEndDepth";
            this.txtEndDepth.Size = new System.Drawing.Size(89, 23);
            this.txtEndDepth.TabIndex = 70;
            this.txtEndDepth.Validating += new System.ComponentModel.CancelEventHandler(this.txtEndDepth_Validating);
            // 
            // btnAddSoil
            // 
            this.btnAddSoil.Location = new System.Drawing.Point(125, 239);
            this.btnAddSoil.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnAddSoil.Name = "btnAddSoil";
            this.btnAddSoil.Size = new System.Drawing.Size(75, 40);
            this.btnAddSoil.TabIndex = 4;
            this.btnAddSoil.Text = "添加层";
            this.btnAddSoil.UseVisualStyleBackColor = true;
            this.btnAddSoil.Click += new System.EventHandler(this.btnAddSoil_Click);
            // 
            // btnDelSoil
            // 
            this.btnDelSoil.Location = new System.Drawing.Point(207, 239);
            this.btnDelSoil.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.btnDelSoil.Name = "btnDelSoil";
            this.btnDelSoil.Size = new System.Drawing.Size(75, 40);
            this.btnDelSoil.TabIndex = 4;
            this.btnDelSoil.Text = "删除层";
            this.btnDelSoil.UseVisualStyleBackColor = true;
            this.btnDelSoil.Click += new System.EventHandler(this.btnDelSoil_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(246, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 17);
            this.label4.TabIndex = 71;
            this.label4.Text = "柱状图：";
            // 
            // cbSketchList
            // 
            this.cbSketchList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSketchList.FormattingEnabled = true;
            this.cbSketchList.Location = new System.Drawing.Point(249, 26);
            this.cbSketchList.Name = "cbSketchList";
            this.cbSketchList.Size = new System.Drawing.Size(114, 25);
            this.cbSketchList.TabIndex = 73;
            this.cbSketchList.SelectedIndexChanged += new System.EventHandler(this.cbSketchList_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(125, 150);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 17);
            this.label6.TabIndex = 71;
            this.label6.Text = "土层描述：";
            // 
            // txtSoilDesc
            // 
            this.txtSoilDesc.Location = new System.Drawing.Point(125, 177);
            this.txtSoilDesc.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtSoilDesc.Multiline = true;
            this.txtSoilDesc.Name = "txtSoilDesc";
            this.txtSoilDesc.Size = new System.Drawing.Size(238, 58);
            this.txtSoilDesc.TabIndex = 70;
            this.txtSoilDesc.Validating += new System.ComponentModel.CancelEventHandler(this.txtSoilDesc_Validating);
            // 
            // picSketch
            // 
            this.picSketch.BackColor = System.Drawing.Color.White;
            this.picSketch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSketch.Location = new System.Drawing.Point(249, 57);
            this.picSketch.Name = "picSketch";
            this.picSketch.Size = new System.Drawing.Size(114, 112);
            this.picSketch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSketch.TabIndex = 74;
            this.picSketch.TabStop = false;
            // 
            // LanveVexFrmMiseringSoilEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(370, 282);
            this.Controls.Add(this.cbSketchList);
            this.Controls.Add(this.txtSoilDesc);
            this.Controls.Add(this.txtEndDepth);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtStartDepth);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDelSoil);
            this.Controls.Add(this.btnAddSoil);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbSoilList);
            this.Controls.Add(this.picSketch);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanveVexFrmMiseringSoilEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改钻探资料土层参数";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picSketch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lbSoilList;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtStartDepth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEndDepth;
        private System.Windows.Forms.Button btnAddSoil;
        private System.Windows.Forms.Button btnDelSoil;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbSketchList;
        private System.Windows.Forms.PictureBox picSketch;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSoilDesc;
    }
}
