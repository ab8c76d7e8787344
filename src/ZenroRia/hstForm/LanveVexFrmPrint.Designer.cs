namespace ZenroRia.hstForm
{
    partial class LanveVexFrmPrint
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExit = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkExportVHistogram = new System.Windows.Forms.CheckBox();
            this.chkExportSrcTable = new System.Windows.Forms.CheckBox();
            this.chkExportSummaryTable = new System.Windows.Forms.CheckBox();
            this.chkExportWaveList = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkCH12WaveList = new System.Windows.Forms.CheckBox();
            this.chkCH13WaveList = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.chkVPH = new System.Windows.Forms.CheckBox();
            this.chkCH12V = new System.Windows.Forms.CheckBox();
            this.chkCH13V = new System.Windows.Forms.CheckBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbViewStyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chkBindingLine = new System.Windows.Forms.CheckBox();
            this.cbBindingLocation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbBindingStyle = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.numBindingLine = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.cbFooterSize = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbFooterLocation = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtFooterData = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbPrintFooter = new System.Windows.Forms.CheckBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.cbTableHeaderStyle = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cbFieldSize = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.cbTitleSize = new System.Windows.Forms.ComboBox();
            this.txtTitleData = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.cbHeaderLocation = new System.Windows.Forms.ComboBox();
            this.txtHeaderData = new System.Windows.Forms.TextBox();
            this.cbHeaderSize = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.cbPrintHeader = new System.Windows.Forms.CheckBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.cbPageNumsStyle = new System.Windows.Forms.ComboBox();
            this.cbPageNumLocation = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbPrintPageNum = new System.Windows.Forms.CheckBox();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.numMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.numMarginTop = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.numMarginRight = new System.Windows.Forms.NumericUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.numMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.label26 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnExportPic = new System.Windows.Forms.Button();
            this.btnExportWord = new System.Windows.Forms.Button();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBindingLine)).BeginInit();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(712, 415);
            this.btnExit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(85, 40);
            this.btnExit.TabIndex = 73;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(712, 319);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(85, 40);
            this.btnPrint.TabIndex = 72;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.Location = new System.Drawing.Point(712, 367);
            this.btnPrintPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(85, 40);
            this.btnPrintPreview.TabIndex = 70;
            this.btnPrintPreview.Text = "打印预览";
            this.btnPrintPreview.UseVisualStyleBackColor = true;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkExportVHistogram);
            this.groupBox1.Controls.Add(this.chkExportSrcTable);
            this.groupBox1.Controls.Add(this.chkExportSummaryTable);
            this.groupBox1.Controls.Add(this.chkExportWaveList);
            this.groupBox1.Location = new System.Drawing.Point(530, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 92);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "输出项目";
            // 
            // chkExportVHistogram
            // 
            this.chkExportVHistogram.AutoSize = true;
            this.chkExportVHistogram.Location = new System.Drawing.Point(21, 26);
            this.chkExportVHistogram.Name = "chkExportVHistogram";
            this.chkExportVHistogram.Size = new System.Drawing.Size(63, 21);
            this.chkExportVHistogram.TabIndex = 76;
            this.chkExportVHistogram.Text = "曲线图";
            this.chkExportVHistogram.UseVisualStyleBackColor = true;
            // 
            // chkExportSrcTable
            // 
            this.chkExportSrcTable.AutoSize = true;
            this.chkExportSrcTable.Location = new System.Drawing.Point(147, 53);
            this.chkExportSrcTable.Name = "chkExportSrcTable";
            this.chkExportSrcTable.Size = new System.Drawing.Size(87, 21);
            this.chkExportSrcTable.TabIndex = 76;
            this.chkExportSrcTable.Text = "原始数据表";
            this.chkExportSrcTable.UseVisualStyleBackColor = true;
            // 
            // chkExportSummaryTable
            // 
            this.chkExportSummaryTable.AutoSize = true;
            this.chkExportSummaryTable.Location = new System.Drawing.Point(21, 53);
            this.chkExportSummaryTable.Name = "chkExportSummaryTable";
            this.chkExportSummaryTable.Size = new System.Drawing.Size(63, 21);
            this.chkExportSummaryTable.TabIndex = 76;
            this.chkExportSummaryTable.Text = "结果表";
            this.chkExportSummaryTable.UseVisualStyleBackColor = true;
            // 
            // chkExportWaveList
            // 
            this.chkExportWaveList.AutoSize = true;
            this.chkExportWaveList.Location = new System.Drawing.Point(147, 26);
            this.chkExportWaveList.Name = "chkExportWaveList";
            this.chkExportWaveList.Size = new System.Drawing.Size(63, 21);
            this.chkExportWaveList.TabIndex = 76;
            this.chkExportWaveList.Text = "波列图";
            this.chkExportWaveList.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.groupBox6);
            this.groupBox2.Location = new System.Drawing.Point(530, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(166, 219);
            this.groupBox2.TabIndex = 75;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "输出内容";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkCH12WaveList);
            this.groupBox3.Controls.Add(this.chkCH13WaveList);
            this.groupBox3.Location = new System.Drawing.Point(13, 121);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(145, 83);
            this.groupBox3.TabIndex = 75;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "波列图";
            // 
            // chkCH12WaveList
            // 
            this.chkCH12WaveList.AutoSize = true;
            this.chkCH12WaveList.Location = new System.Drawing.Point(12, 24);
            this.chkCH12WaveList.Name = "chkCH12WaveList";
            this.chkCH12WaveList.Size = new System.Drawing.Size(70, 21);
            this.chkCH12WaveList.TabIndex = 76;
            this.chkCH12WaveList.Text = "1-2剖面";
            this.chkCH12WaveList.UseVisualStyleBackColor = true;
            // 
            // chkCH13WaveList
            // 
            this.chkCH13WaveList.AutoSize = true;
            this.chkCH13WaveList.Location = new System.Drawing.Point(13, 47);
            this.chkCH13WaveList.Name = "chkCH13WaveList";
            this.chkCH13WaveList.Size = new System.Drawing.Size(70, 21);
            this.chkCH13WaveList.TabIndex = 76;
            this.chkCH13WaveList.Text = "1-3剖面";
            this.chkCH13WaveList.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.chkVPH);
            this.groupBox6.Controls.Add(this.chkCH12V);
            this.groupBox6.Controls.Add(this.chkCH13V);
            this.groupBox6.Location = new System.Drawing.Point(12, 22);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(146, 91);
            this.groupBox6.TabIndex = 75;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "曲线图";
            // 
            // chkVPH
            // 
            this.chkVPH.AutoSize = true;
            this.chkVPH.Checked = true;
            this.chkVPH.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkVPH.Enabled = false;
            this.chkVPH.Location = new System.Drawing.Point(12, 22);
            this.chkVPH.Name = "chkVPH";
            this.chkVPH.Size = new System.Drawing.Size(81, 21);
            this.chkVPH.TabIndex = 76;
            this.chkVPH.Text = "Vp-H曲线";
            this.chkVPH.UseVisualStyleBackColor = true;
            // 
            // chkCH12V
            // 
            this.chkCH12V.AutoSize = true;
            this.chkCH12V.Location = new System.Drawing.Point(12, 43);
            this.chkCH12V.Name = "chkCH12V";
            this.chkCH12V.Size = new System.Drawing.Size(106, 21);
            this.chkCH12V.TabIndex = 76;
            this.chkCH12V.Text = "1-2剖面波速图";
            this.chkCH12V.UseVisualStyleBackColor = true;
            // 
            // chkCH13V
            // 
            this.chkCH13V.AutoSize = true;
            this.chkCH13V.Location = new System.Drawing.Point(12, 64);
            this.chkCH13V.Name = "chkCH13V";
            this.chkCH13V.Size = new System.Drawing.Size(106, 21);
            this.chkCH13V.TabIndex = 76;
            this.chkCH13V.Text = "1-3剖面波速图";
            this.chkCH13V.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbPrinter);
            this.groupBox7.Controls.Add(this.label27);
            this.groupBox7.Controls.Add(this.cbViewStyle);
            this.groupBox7.Controls.Add(this.label1);
            this.groupBox7.Location = new System.Drawing.Point(530, 335);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(166, 97);
            this.groupBox7.TabIndex = 75;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "输出选项";
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Items.AddRange(new object[] {
            "黑白",
            "彩色"});
            this.cbPrinter.Location = new System.Drawing.Point(87, 58);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(71, 25);
            this.cbPrinter.TabIndex = 80;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 61);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(80, 17);
            this.label27.TabIndex = 79;
            this.label27.Text = "打印机类型：";
            // 
            // cbViewStyle
            // 
            this.cbViewStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbViewStyle.FormattingEnabled = true;
            this.cbViewStyle.Items.AddRange(new object[] {
            "整桩打印",
            "5m/页",
            "10m/页",
            "20m/页",
            "30m/页"});
            this.cbViewStyle.Location = new System.Drawing.Point(87, 27);
            this.cbViewStyle.Name = "cbViewStyle";
            this.cbViewStyle.Size = new System.Drawing.Size(71, 25);
            this.cbViewStyle.TabIndex = 77;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 6;
            this.label1.Text = "显示方式：";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.groupBox4);
            this.groupBox8.Controls.Add(this.groupBox9);
            this.groupBox8.Controls.Add(this.groupBox10);
            this.groupBox8.Controls.Add(this.groupBox11);
            this.groupBox8.Controls.Add(this.groupBox12);
            this.groupBox8.Controls.Add(this.groupBox13);
            this.groupBox8.Controls.Add(this.groupBox14);
            this.groupBox8.Location = new System.Drawing.Point(12, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(512, 449);
            this.groupBox8.TabIndex = 76;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "页面设置";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chkBindingLine);
            this.groupBox4.Controls.Add(this.cbBindingLocation);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.cbBindingStyle);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.numBindingLine);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Location = new System.Drawing.Point(10, 378);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(496, 59);
            this.groupBox4.TabIndex = 87;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "装订线（mm）";
            // 
            // chkBindingLine
            // 
            this.chkBindingLine.AutoSize = true;
            this.chkBindingLine.Location = new System.Drawing.Point(399, 29);
            this.chkBindingLine.Name = "chkBindingLine";
            this.chkBindingLine.Size = new System.Drawing.Size(87, 21);
            this.chkBindingLine.TabIndex = 51;
            this.chkBindingLine.Text = "打印装订线";
            this.chkBindingLine.UseVisualStyleBackColor = true;
            // 
            // cbBindingLocation
            // 
            this.cbBindingLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBindingLocation.FormattingEnabled = true;
            this.cbBindingLocation.Items.AddRange(new object[] {
            "左侧",
            "上侧"});
            this.cbBindingLocation.Location = new System.Drawing.Point(173, 25);
            this.cbBindingLocation.Name = "cbBindingLocation";
            this.cbBindingLocation.Size = new System.Drawing.Size(63, 25);
            this.cbBindingLocation.TabIndex = 36;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(134, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 17);
            this.label3.TabIndex = 35;
            this.label3.Text = "位置：";
            // 
            // cbBindingStyle
            // 
            this.cbBindingStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBindingStyle.FormattingEnabled = true;
            this.cbBindingStyle.Items.AddRange(new object[] {
            "实线",
            "虚线"});
            this.cbBindingStyle.Location = new System.Drawing.Point(296, 25);
            this.cbBindingStyle.Name = "cbBindingStyle";
            this.cbBindingStyle.Size = new System.Drawing.Size(74, 25);
            this.cbBindingStyle.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(255, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 17);
            this.label2.TabIndex = 51;
            this.label2.Text = "样式：";
            // 
            // numBindingLine
            // 
            this.numBindingLine.Location = new System.Drawing.Point(61, 25);
            this.numBindingLine.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numBindingLine.Name = "numBindingLine";
            this.numBindingLine.Size = new System.Drawing.Size(50, 23);
            this.numBindingLine.TabIndex = 52;
            this.numBindingLine.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 17);
            this.label5.TabIndex = 51;
            this.label5.Text = "距离：";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.cbFooterSize);
            this.groupBox9.Controls.Add(this.label10);
            this.groupBox9.Controls.Add(this.cbFooterLocation);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.txtFooterData);
            this.groupBox9.Controls.Add(this.label12);
            this.groupBox9.Controls.Add(this.cbPrintFooter);
            this.groupBox9.Location = new System.Drawing.Point(10, 195);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(496, 54);
            this.groupBox9.TabIndex = 89;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "页脚";
            // 
            // cbFooterSize
            // 
            this.cbFooterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFooterSize.FormattingEnabled = true;
            this.cbFooterSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cbFooterSize.Location = new System.Drawing.Point(351, 16);
            this.cbFooterSize.Name = "cbFooterSize";
            this.cbFooterSize.Size = new System.Drawing.Size(63, 25);
            this.cbFooterSize.TabIndex = 34;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(286, 21);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 17);
            this.label10.TabIndex = 33;
            this.label10.Text = "字体大小：";
            // 
            // cbFooterLocation
            // 
            this.cbFooterLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFooterLocation.FormattingEnabled = true;
            this.cbFooterLocation.Items.AddRange(new object[] {
            "靠左",
            "居中",
            "靠右"});
            this.cbFooterLocation.Location = new System.Drawing.Point(217, 18);
            this.cbFooterLocation.Name = "cbFooterLocation";
            this.cbFooterLocation.Size = new System.Drawing.Size(63, 25);
            this.cbFooterLocation.TabIndex = 32;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(178, 21);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 17);
            this.label11.TabIndex = 31;
            this.label11.Text = "位置：";
            // 
            // txtFooterData
            // 
            this.txtFooterData.Location = new System.Drawing.Point(46, 18);
            this.txtFooterData.Name = "txtFooterData";
            this.txtFooterData.Size = new System.Drawing.Size(127, 23);
            this.txtFooterData.TabIndex = 29;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 17);
            this.label12.TabIndex = 30;
            this.label12.Text = "内容：";
            // 
            // cbPrintFooter
            // 
            this.cbPrintFooter.AutoSize = true;
            this.cbPrintFooter.Location = new System.Drawing.Point(418, 18);
            this.cbPrintFooter.Name = "cbPrintFooter";
            this.cbPrintFooter.Size = new System.Drawing.Size(75, 21);
            this.cbPrintFooter.TabIndex = 28;
            this.cbPrintFooter.Text = "打印页脚";
            this.cbPrintFooter.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.cbTableHeaderStyle);
            this.groupBox10.Controls.Add(this.label28);
            this.groupBox10.Controls.Add(this.cbFieldSize);
            this.groupBox10.Controls.Add(this.label15);
            this.groupBox10.Location = new System.Drawing.Point(10, 137);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(496, 52);
            this.groupBox10.TabIndex = 90;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "表头";
            // 
            // cbTableHeaderStyle
            // 
            this.cbTableHeaderStyle.AutoCompleteCustomSource.AddRange(new string[] {
            "样式一",
            "样式二"});
            this.cbTableHeaderStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTableHeaderStyle.FormattingEnabled = true;
            this.cbTableHeaderStyle.Items.AddRange(new object[] {
            "样式一",
            "样式二"});
            this.cbTableHeaderStyle.Location = new System.Drawing.Point(47, 16);
            this.cbTableHeaderStyle.Name = "cbTableHeaderStyle";
            this.cbTableHeaderStyle.Size = new System.Drawing.Size(126, 25);
            this.cbTableHeaderStyle.TabIndex = 51;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(5, 19);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 17);
            this.label28.TabIndex = 51;
            this.label28.Text = "样式：";
            // 
            // cbFieldSize
            // 
            this.cbFieldSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFieldSize.FormattingEnabled = true;
            this.cbFieldSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18"});
            this.cbFieldSize.Location = new System.Drawing.Point(349, 16);
            this.cbFieldSize.Name = "cbFieldSize";
            this.cbFieldSize.Size = new System.Drawing.Size(63, 25);
            this.cbFieldSize.TabIndex = 42;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(286, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 17);
            this.label15.TabIndex = 41;
            this.label15.Text = "字体大小：";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.cbTitleSize);
            this.groupBox11.Controls.Add(this.txtTitleData);
            this.groupBox11.Controls.Add(this.label16);
            this.groupBox11.Controls.Add(this.label17);
            this.groupBox11.Location = new System.Drawing.Point(10, 76);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(496, 55);
            this.groupBox11.TabIndex = 88;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "标题";
            // 
            // cbTitleSize
            // 
            this.cbTitleSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTitleSize.FormattingEnabled = true;
            this.cbTitleSize.Items.AddRange(new object[] {
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24"});
            this.cbTitleSize.Location = new System.Drawing.Point(349, 22);
            this.cbTitleSize.Name = "cbTitleSize";
            this.cbTitleSize.Size = new System.Drawing.Size(63, 25);
            this.cbTitleSize.TabIndex = 88;
            // 
            // txtTitleData
            // 
            this.txtTitleData.Location = new System.Drawing.Point(46, 22);
            this.txtTitleData.Name = "txtTitleData";
            this.txtTitleData.Size = new System.Drawing.Size(237, 23);
            this.txtTitleData.TabIndex = 85;
            this.txtTitleData.Text = "声波测孔检测报告单";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(286, 25);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 17);
            this.label16.TabIndex = 87;
            this.label16.Text = "字体大小：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 17);
            this.label17.TabIndex = 86;
            this.label17.Text = "内容：";
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.cbHeaderLocation);
            this.groupBox12.Controls.Add(this.txtHeaderData);
            this.groupBox12.Controls.Add(this.cbHeaderSize);
            this.groupBox12.Controls.Add(this.label18);
            this.groupBox12.Controls.Add(this.label19);
            this.groupBox12.Controls.Add(this.label20);
            this.groupBox12.Controls.Add(this.cbPrintHeader);
            this.groupBox12.Location = new System.Drawing.Point(9, 22);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(497, 48);
            this.groupBox12.TabIndex = 87;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "页眉";
            // 
            // cbHeaderLocation
            // 
            this.cbHeaderLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaderLocation.FormattingEnabled = true;
            this.cbHeaderLocation.Items.AddRange(new object[] {
            "靠左",
            "居中",
            "靠右"});
            this.cbHeaderLocation.Location = new System.Drawing.Point(218, 16);
            this.cbHeaderLocation.Name = "cbHeaderLocation";
            this.cbHeaderLocation.Size = new System.Drawing.Size(63, 25);
            this.cbHeaderLocation.TabIndex = 82;
            // 
            // txtHeaderData
            // 
            this.txtHeaderData.Location = new System.Drawing.Point(46, 16);
            this.txtHeaderData.Name = "txtHeaderData";
            this.txtHeaderData.Size = new System.Drawing.Size(127, 23);
            this.txtHeaderData.TabIndex = 79;
            // 
            // cbHeaderSize
            // 
            this.cbHeaderSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbHeaderSize.FormattingEnabled = true;
            this.cbHeaderSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16"});
            this.cbHeaderSize.Location = new System.Drawing.Point(350, 14);
            this.cbHeaderSize.Name = "cbHeaderSize";
            this.cbHeaderSize.Size = new System.Drawing.Size(63, 25);
            this.cbHeaderSize.TabIndex = 84;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(179, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 17);
            this.label18.TabIndex = 81;
            this.label18.Text = "位置：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(287, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 83;
            this.label19.Text = "字体大小：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(6, 19);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(44, 17);
            this.label20.TabIndex = 80;
            this.label20.Text = "内容：";
            // 
            // cbPrintHeader
            // 
            this.cbPrintHeader.AutoSize = true;
            this.cbPrintHeader.Location = new System.Drawing.Point(419, 18);
            this.cbPrintHeader.Name = "cbPrintHeader";
            this.cbPrintHeader.Size = new System.Drawing.Size(75, 21);
            this.cbPrintHeader.TabIndex = 78;
            this.cbPrintHeader.Text = "打印页眉";
            this.cbPrintHeader.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.cbPageNumsStyle);
            this.groupBox13.Controls.Add(this.cbPageNumLocation);
            this.groupBox13.Controls.Add(this.label21);
            this.groupBox13.Controls.Add(this.label22);
            this.groupBox13.Controls.Add(this.cbPrintPageNum);
            this.groupBox13.Location = new System.Drawing.Point(10, 255);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(496, 52);
            this.groupBox13.TabIndex = 85;
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "页码";
            // 
            // cbPageNumsStyle
            // 
            this.cbPageNumsStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumsStyle.FormattingEnabled = true;
            this.cbPageNumsStyle.Items.AddRange(new object[] {
            "1",
            "-1-",
            "第 1 页",
            "第 1 页 共 1 页"});
            this.cbPageNumsStyle.Location = new System.Drawing.Point(220, 16);
            this.cbPageNumsStyle.Name = "cbPageNumsStyle";
            this.cbPageNumsStyle.Size = new System.Drawing.Size(116, 25);
            this.cbPageNumsStyle.TabIndex = 50;
            // 
            // cbPageNumLocation
            // 
            this.cbPageNumLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPageNumLocation.FormattingEnabled = true;
            this.cbPageNumLocation.Items.AddRange(new object[] {
            "页脚靠左",
            "页脚居中",
            "页脚靠右"});
            this.cbPageNumLocation.Location = new System.Drawing.Point(47, 16);
            this.cbPageNumLocation.Name = "cbPageNumLocation";
            this.cbPageNumLocation.Size = new System.Drawing.Size(126, 25);
            this.cbPageNumLocation.TabIndex = 48;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(179, 19);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(44, 17);
            this.label21.TabIndex = 49;
            this.label21.Text = "样式：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 19);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 17);
            this.label22.TabIndex = 48;
            this.label22.Text = "位置：";
            // 
            // cbPrintPageNum
            // 
            this.cbPrintPageNum.AutoSize = true;
            this.cbPrintPageNum.Location = new System.Drawing.Point(418, 18);
            this.cbPrintPageNum.Name = "cbPrintPageNum";
            this.cbPrintPageNum.Size = new System.Drawing.Size(75, 21);
            this.cbPrintPageNum.TabIndex = 48;
            this.cbPrintPageNum.Text = "打印页码";
            this.cbPrintPageNum.UseVisualStyleBackColor = true;
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.numMarginBottom);
            this.groupBox14.Controls.Add(this.label24);
            this.groupBox14.Controls.Add(this.numMarginTop);
            this.groupBox14.Controls.Add(this.label23);
            this.groupBox14.Controls.Add(this.numMarginRight);
            this.groupBox14.Controls.Add(this.label25);
            this.groupBox14.Controls.Add(this.numMarginLeft);
            this.groupBox14.Controls.Add(this.label26);
            this.groupBox14.Location = new System.Drawing.Point(10, 313);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(496, 59);
            this.groupBox14.TabIndex = 86;
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "页边距（mm）";
            // 
            // numMarginBottom
            // 
            this.numMarginBottom.Location = new System.Drawing.Point(440, 25);
            this.numMarginBottom.Name = "numMarginBottom";
            this.numMarginBottom.Size = new System.Drawing.Size(50, 23);
            this.numMarginBottom.TabIndex = 58;
            this.numMarginBottom.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(388, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(56, 17);
            this.label24.TabIndex = 57;
            this.label24.Text = "下边距：";
            // 
            // numMarginTop
            // 
            this.numMarginTop.Location = new System.Drawing.Point(320, 25);
            this.numMarginTop.Name = "numMarginTop";
            this.numMarginTop.Size = new System.Drawing.Size(50, 23);
            this.numMarginTop.TabIndex = 56;
            this.numMarginTop.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(268, 27);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 17);
            this.label23.TabIndex = 55;
            this.label23.Text = "上边距：";
            // 
            // numMarginRight
            // 
            this.numMarginRight.Location = new System.Drawing.Point(196, 25);
            this.numMarginRight.Name = "numMarginRight";
            this.numMarginRight.Size = new System.Drawing.Size(50, 23);
            this.numMarginRight.TabIndex = 54;
            this.numMarginRight.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(144, 27);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(56, 17);
            this.label25.TabIndex = 53;
            this.label25.Text = "右边距：";
            // 
            // numMarginLeft
            // 
            this.numMarginLeft.Location = new System.Drawing.Point(61, 25);
            this.numMarginLeft.Name = "numMarginLeft";
            this.numMarginLeft.Size = new System.Drawing.Size(50, 23);
            this.numMarginLeft.TabIndex = 52;
            this.numMarginLeft.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(9, 27);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(56, 17);
            this.label26.TabIndex = 51;
            this.label26.Text = "左边距：";
            // 
            // lblStatus
            // 
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Location = new System.Drawing.Point(530, 441);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(158, 19);
            this.lblStatus.TabIndex = 111;
            this.lblStatus.Text = "提示";
            // 
            // btnExportPic
            // 
            this.btnExportPic.Location = new System.Drawing.Point(712, 225);
            this.btnExportPic.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportPic.Name = "btnExportPic";
            this.btnExportPic.Size = new System.Drawing.Size(85, 40);
            this.btnExportPic.TabIndex = 112;
            this.btnExportPic.Text = "打印到图片";
            this.btnExportPic.UseVisualStyleBackColor = true;
            this.btnExportPic.Click += new System.EventHandler(this.btnExportPic_Click);
            // 
            // btnExportWord
            // 
            this.btnExportWord.Location = new System.Drawing.Point(712, 273);
            this.btnExportWord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportWord.Name = "btnExportWord";
            this.btnExportWord.Size = new System.Drawing.Size(85, 40);
            this.btnExportWord.TabIndex = 113;
            this.btnExportWord.Text = "打印到Word";
            this.btnExportWord.UseVisualStyleBackColor = true;
            this.btnExportWord.Click += new System.EventHandler(this.btnExportWord_Click);
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.Location = new System.Drawing.Point(712, 177);
            this.btnExportExcel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Size = new System.Drawing.Size(85, 40);
            this.btnExportExcel.TabIndex = 114;
            this.btnExportExcel.Text = "导出Excel";
            this.btnExportExcel.UseVisualStyleBackColor = true;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // LanveVexFrmPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(810, 472);
            this.Controls.Add(this.btnExportExcel);
            this.Controls.Add(this.btnExportWord);
            this.Controls.Add(this.btnExportPic);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnPrintPreview);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LanveVexFrmPrint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numBindingLine)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chkExportWaveList;
        private System.Windows.Forms.CheckBox chkExportSummaryTable;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkCH13WaveList;
        private System.Windows.Forms.CheckBox chkExportVHistogram;
        private System.Windows.Forms.CheckBox chkCH12WaveList;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox chkCH13V;
        private System.Windows.Forms.CheckBox chkVPH;
        private System.Windows.Forms.CheckBox chkCH12V;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbViewStyle;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ComboBox cbFooterSize;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbFooterLocation;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtFooterData;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox cbPrintFooter;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.ComboBox cbFieldSize;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ComboBox cbTitleSize;
        private System.Windows.Forms.TextBox txtTitleData;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.ComboBox cbHeaderLocation;
        private System.Windows.Forms.CheckBox cbPrintHeader;
        private System.Windows.Forms.TextBox txtHeaderData;
        private System.Windows.Forms.ComboBox cbHeaderSize;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ComboBox cbPageNumsStyle;
        private System.Windows.Forms.ComboBox cbPageNumLocation;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.CheckBox cbPrintPageNum;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.NumericUpDown numMarginBottom;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.NumericUpDown numMarginTop;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numMarginRight;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown numMarginLeft;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.CheckBox chkExportSrcTable;
        private System.Windows.Forms.ComboBox cbPrinter; 
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cbTableHeaderStyle;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.NumericUpDown numBindingLine;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbBindingLocation;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbBindingStyle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnExportPic;
        private System.Windows.Forms.Button btnExportWord;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.CheckBox chkBindingLine;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
