namespace NovelPrinter
{
    partial class NovelPrinterForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button OpenFileButton;
        private System.Windows.Forms.TextBox FileNameTextField;
        private System.Windows.Forms.Button SelectFont1Button;
        private System.Windows.Forms.Label FontLabel1;
        private System.Windows.Forms.Button PreviewPrintButton;
        private System.Windows.Forms.CheckBox ViewPageNumberCheckBox;
        private System.Windows.Forms.CheckBox ViewTitleCheckBox;
        private System.Windows.Forms.NumericUpDown MaxLettersPerLineBox;
        private System.Windows.Forms.TextBox IndentedCharactersTextField;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown MaxLinesPerPageBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button SelectFont3Button;
        private System.Windows.Forms.Button SelectFont2Button;
        private System.Windows.Forms.Label FontLabel3;
        private System.Windows.Forms.Label FontLabel2;
        private System.Windows.Forms.NumericUpDown MarginTopBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown MarginBottomBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown MarginRightBox;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown MarginLeftBox;
        private System.Windows.Forms.Button SelectFont4Button;
        private System.Windows.Forms.Label FontLabel4;
        private System.Windows.Forms.GroupBox MarginBox;
        private System.Windows.Forms.GroupBox HeaderFooterBox;
        private System.Windows.Forms.GroupBox PageConfigBox;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox SelectPresetBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label PrinterNameLabel;
        private System.Windows.Forms.Button SelectPrinterButton;
        private System.Windows.Forms.Button AddPresetButton;
        private System.Windows.Forms.Button DeletePresetButton;
        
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
            this.OpenFileButton = new System.Windows.Forms.Button();
            this.FileNameTextField = new System.Windows.Forms.TextBox();
            this.SelectFont1Button = new System.Windows.Forms.Button();
            this.FontLabel1 = new System.Windows.Forms.Label();
            this.PreviewPrintButton = new System.Windows.Forms.Button();
            this.ViewPageNumberCheckBox = new System.Windows.Forms.CheckBox();
            this.ViewTitleCheckBox = new System.Windows.Forms.CheckBox();
            this.MaxLettersPerLineBox = new System.Windows.Forms.NumericUpDown();
            this.IndentedCharactersTextField = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.MaxLinesPerPageBox = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SelectFont3Button = new System.Windows.Forms.Button();
            this.SelectFont2Button = new System.Windows.Forms.Button();
            this.FontLabel3 = new System.Windows.Forms.Label();
            this.FontLabel2 = new System.Windows.Forms.Label();
            this.MarginTopBox = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.MarginBottomBox = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.MarginRightBox = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.MarginLeftBox = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.SelectFont4Button = new System.Windows.Forms.Button();
            this.FontLabel4 = new System.Windows.Forms.Label();
            this.MarginBox = new System.Windows.Forms.GroupBox();
            this.HeaderFooterBox = new System.Windows.Forms.GroupBox();
            this.PageConfigBox = new System.Windows.Forms.GroupBox();
            this.DeletePresetButton = new System.Windows.Forms.Button();
            this.AddPresetButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.SelectPresetBox = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PrinterNameLabel = new System.Windows.Forms.Label();
            this.SelectPrinterButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLettersPerLineBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLinesPerPageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginTopBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginBottomBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginRightBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginLeftBox)).BeginInit();
            this.MarginBox.SuspendLayout();
            this.HeaderFooterBox.SuspendLayout();
            this.PageConfigBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // OpenFileButton
            // 
            this.OpenFileButton.Location = new System.Drawing.Point(13, 12);
            this.OpenFileButton.Name = "OpenFileButton";
            this.OpenFileButton.Size = new System.Drawing.Size(75, 23);
            this.OpenFileButton.TabIndex = 0;
            this.OpenFileButton.Text = "ファイルを開く";
            this.OpenFileButton.UseVisualStyleBackColor = true;
            // 
            // FileNameTextField
            // 
            this.FileNameTextField.Location = new System.Drawing.Point(103, 16);
            this.FileNameTextField.Name = "FileNameTextField";
            this.FileNameTextField.Size = new System.Drawing.Size(495, 19);
            this.FileNameTextField.TabIndex = 1;
            // 
            // SelectFont1Button
            // 
            this.SelectFont1Button.Location = new System.Drawing.Point(307, 63);
            this.SelectFont1Button.Name = "SelectFont1Button";
            this.SelectFont1Button.Size = new System.Drawing.Size(111, 23);
            this.SelectFont1Button.TabIndex = 8;
            this.SelectFont1Button.Text = "本文フォント";
            this.SelectFont1Button.UseVisualStyleBackColor = true;
            // 
            // FontLabel1
            // 
            this.FontLabel1.AutoSize = true;
            this.FontLabel1.Location = new System.Drawing.Point(424, 68);
            this.FontLabel1.Name = "FontLabel1";
            this.FontLabel1.Size = new System.Drawing.Size(66, 12);
            this.FontLabel1.TabIndex = 9;
            this.FontLabel1.Text = "フォントラベル";
            // 
            // PreviewPrintButton
            // 
            this.PreviewPrintButton.Location = new System.Drawing.Point(13, 436);
            this.PreviewPrintButton.Name = "PreviewPrintButton";
            this.PreviewPrintButton.Size = new System.Drawing.Size(111, 23);
            this.PreviewPrintButton.TabIndex = 6;
            this.PreviewPrintButton.Text = "印刷プレビュー作成";
            this.PreviewPrintButton.UseVisualStyleBackColor = true;
            // 
            // ViewPageNumberCheckBox
            // 
            this.ViewPageNumberCheckBox.AutoSize = true;
            this.ViewPageNumberCheckBox.Location = new System.Drawing.Point(124, 27);
            this.ViewPageNumberCheckBox.Name = "ViewPageNumberCheckBox";
            this.ViewPageNumberCheckBox.Size = new System.Drawing.Size(102, 16);
            this.ViewPageNumberCheckBox.TabIndex = 1;
            this.ViewPageNumberCheckBox.Text = "ページ番号表示";
            this.ViewPageNumberCheckBox.UseVisualStyleBackColor = true;
            // 
            // ViewTitleCheckBox
            // 
            this.ViewTitleCheckBox.AutoSize = true;
            this.ViewTitleCheckBox.Location = new System.Drawing.Point(19, 27);
            this.ViewTitleCheckBox.Name = "ViewTitleCheckBox";
            this.ViewTitleCheckBox.Size = new System.Drawing.Size(83, 16);
            this.ViewTitleCheckBox.TabIndex = 0;
            this.ViewTitleCheckBox.Text = "タイトル表示";
            this.ViewTitleCheckBox.UseVisualStyleBackColor = true;
            // 
            // MaxLettersPerLineBox
            // 
            this.MaxLettersPerLineBox.Location = new System.Drawing.Point(100, 67);
            this.MaxLettersPerLineBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxLettersPerLineBox.Name = "MaxLettersPerLineBox";
            this.MaxLettersPerLineBox.Size = new System.Drawing.Size(75, 19);
            this.MaxLettersPerLineBox.TabIndex = 5;
            this.MaxLettersPerLineBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // IndentedCharactersTextField
            // 
            this.IndentedCharactersTextField.Location = new System.Drawing.Point(88, 16);
            this.IndentedCharactersTextField.Name = "IndentedCharactersTextField";
            this.IndentedCharactersTextField.Size = new System.Drawing.Size(482, 19);
            this.IndentedCharactersTextField.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ぶら下げ文字";
            // 
            // MaxLinesPerPageBox
            // 
            this.MaxLinesPerPageBox.Location = new System.Drawing.Point(100, 104);
            this.MaxLinesPerPageBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MaxLinesPerPageBox.Name = "MaxLinesPerPageBox";
            this.MaxLinesPerPageBox.Size = new System.Drawing.Size(75, 19);
            this.MaxLinesPerPageBox.TabIndex = 7;
            this.MaxLinesPerPageBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "一行の文字数";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "一頁の行数";
            // 
            // SelectFont3Button
            // 
            this.SelectFont3Button.Location = new System.Drawing.Point(308, 141);
            this.SelectFont3Button.Name = "SelectFont3Button";
            this.SelectFont3Button.Size = new System.Drawing.Size(110, 23);
            this.SelectFont3Button.TabIndex = 12;
            this.SelectFont3Button.Text = "ルビフォント";
            this.SelectFont3Button.UseVisualStyleBackColor = true;
            // 
            // SelectFont2Button
            // 
            this.SelectFont2Button.Location = new System.Drawing.Point(308, 103);
            this.SelectFont2Button.Name = "SelectFont2Button";
            this.SelectFont2Button.Size = new System.Drawing.Size(110, 23);
            this.SelectFont2Button.TabIndex = 10;
            this.SelectFont2Button.Text = "修飾フォント";
            this.SelectFont2Button.UseVisualStyleBackColor = true;
            // 
            // FontLabel3
            // 
            this.FontLabel3.AutoSize = true;
            this.FontLabel3.Location = new System.Drawing.Point(424, 146);
            this.FontLabel3.Name = "FontLabel3";
            this.FontLabel3.Size = new System.Drawing.Size(66, 12);
            this.FontLabel3.TabIndex = 13;
            this.FontLabel3.Text = "フォントラベル";
            // 
            // FontLabel2
            // 
            this.FontLabel2.AutoSize = true;
            this.FontLabel2.Location = new System.Drawing.Point(424, 108);
            this.FontLabel2.Name = "FontLabel2";
            this.FontLabel2.Size = new System.Drawing.Size(66, 12);
            this.FontLabel2.TabIndex = 11;
            this.FontLabel2.Text = "フォントラベル";
            // 
            // MarginTopBox
            // 
            this.MarginTopBox.DecimalPlaces = 2;
            this.MarginTopBox.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.MarginTopBox.Location = new System.Drawing.Point(106, 18);
            this.MarginTopBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MarginTopBox.Name = "MarginTopBox";
            this.MarginTopBox.Size = new System.Drawing.Size(75, 19);
            this.MarginTopBox.TabIndex = 1;
            this.MarginTopBox.Tag = "";
            this.MarginTopBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(17, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "左";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(148, 61);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 6;
            this.label13.Text = "右";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(83, 97);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 9;
            this.label12.Text = "下";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(83, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "上";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(145, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(20, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "cm";
            // 
            // MarginBottomBox
            // 
            this.MarginBottomBox.DecimalPlaces = 2;
            this.MarginBottomBox.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.MarginBottomBox.Location = new System.Drawing.Point(106, 95);
            this.MarginBottomBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MarginBottomBox.Name = "MarginBottomBox";
            this.MarginBottomBox.Size = new System.Drawing.Size(75, 19);
            this.MarginBottomBox.TabIndex = 10;
            this.MarginBottomBox.Tag = "";
            this.MarginBottomBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(211, 61);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "cm";
            // 
            // MarginRightBox
            // 
            this.MarginRightBox.DecimalPlaces = 2;
            this.MarginRightBox.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.MarginRightBox.Location = new System.Drawing.Point(171, 59);
            this.MarginRightBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MarginRightBox.Name = "MarginRightBox";
            this.MarginRightBox.Size = new System.Drawing.Size(75, 19);
            this.MarginRightBox.TabIndex = 7;
            this.MarginRightBox.Tag = "";
            this.MarginRightBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(80, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "cm";
            // 
            // MarginLeftBox
            // 
            this.MarginLeftBox.DecimalPlaces = 2;
            this.MarginLeftBox.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.MarginLeftBox.Location = new System.Drawing.Point(41, 59);
            this.MarginLeftBox.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.MarginLeftBox.Name = "MarginLeftBox";
            this.MarginLeftBox.Size = new System.Drawing.Size(75, 19);
            this.MarginLeftBox.TabIndex = 4;
            this.MarginLeftBox.Tag = "";
            this.MarginLeftBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(145, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "cm";
            // 
            // SelectFont4Button
            // 
            this.SelectFont4Button.Location = new System.Drawing.Point(19, 59);
            this.SelectFont4Button.Name = "SelectFont4Button";
            this.SelectFont4Button.Size = new System.Drawing.Size(112, 23);
            this.SelectFont4Button.TabIndex = 2;
            this.SelectFont4Button.Text = "ヘッダ／フッタフォント";
            this.SelectFont4Button.UseVisualStyleBackColor = true;
            // 
            // FontLabel4
            // 
            this.FontLabel4.AutoSize = true;
            this.FontLabel4.Location = new System.Drawing.Point(137, 64);
            this.FontLabel4.Name = "FontLabel4";
            this.FontLabel4.Size = new System.Drawing.Size(66, 12);
            this.FontLabel4.TabIndex = 3;
            this.FontLabel4.Text = "フォントラベル";
            // 
            // MarginBox
            // 
            this.MarginBox.Controls.Add(this.label7);
            this.MarginBox.Controls.Add(this.label8);
            this.MarginBox.Controls.Add(this.label9);
            this.MarginBox.Controls.Add(this.label14);
            this.MarginBox.Controls.Add(this.MarginTopBox);
            this.MarginBox.Controls.Add(this.label13);
            this.MarginBox.Controls.Add(this.label12);
            this.MarginBox.Controls.Add(this.MarginLeftBox);
            this.MarginBox.Controls.Add(this.label11);
            this.MarginBox.Controls.Add(this.label10);
            this.MarginBox.Controls.Add(this.MarginRightBox);
            this.MarginBox.Controls.Add(this.MarginBottomBox);
            this.MarginBox.Location = new System.Drawing.Point(320, 234);
            this.MarginBox.Name = "MarginBox";
            this.MarginBox.Size = new System.Drawing.Size(274, 128);
            this.MarginBox.TabIndex = 4;
            this.MarginBox.TabStop = false;
            this.MarginBox.Text = "余白";
            // 
            // HeaderFooterBox
            // 
            this.HeaderFooterBox.Controls.Add(this.ViewTitleCheckBox);
            this.HeaderFooterBox.Controls.Add(this.ViewPageNumberCheckBox);
            this.HeaderFooterBox.Controls.Add(this.SelectFont4Button);
            this.HeaderFooterBox.Controls.Add(this.FontLabel4);
            this.HeaderFooterBox.Location = new System.Drawing.Point(13, 234);
            this.HeaderFooterBox.Name = "HeaderFooterBox";
            this.HeaderFooterBox.Size = new System.Drawing.Size(277, 128);
            this.HeaderFooterBox.TabIndex = 3;
            this.HeaderFooterBox.TabStop = false;
            this.HeaderFooterBox.Text = "ヘッダフッタ";
            // 
            // PageConfigBox
            // 
            this.PageConfigBox.Controls.Add(this.DeletePresetButton);
            this.PageConfigBox.Controls.Add(this.AddPresetButton);
            this.PageConfigBox.Controls.Add(this.label4);
            this.PageConfigBox.Controls.Add(this.FontLabel3);
            this.PageConfigBox.Controls.Add(this.SelectPresetBox);
            this.PageConfigBox.Controls.Add(this.SelectFont3Button);
            this.PageConfigBox.Controls.Add(this.label3);
            this.PageConfigBox.Controls.Add(this.FontLabel2);
            this.PageConfigBox.Controls.Add(this.MaxLinesPerPageBox);
            this.PageConfigBox.Controls.Add(this.SelectFont2Button);
            this.PageConfigBox.Controls.Add(this.label2);
            this.PageConfigBox.Controls.Add(this.MaxLettersPerLineBox);
            this.PageConfigBox.Controls.Add(this.FontLabel1);
            this.PageConfigBox.Controls.Add(this.SelectFont1Button);
            this.PageConfigBox.Location = new System.Drawing.Point(13, 51);
            this.PageConfigBox.Name = "PageConfigBox";
            this.PageConfigBox.Size = new System.Drawing.Size(580, 177);
            this.PageConfigBox.TabIndex = 2;
            this.PageConfigBox.TabStop = false;
            this.PageConfigBox.Text = "ページ設定";
            // 
            // DeletePresetButton
            // 
            this.DeletePresetButton.Location = new System.Drawing.Point(478, 26);
            this.DeletePresetButton.Name = "DeletePresetButton";
            this.DeletePresetButton.Size = new System.Drawing.Size(80, 23);
            this.DeletePresetButton.TabIndex = 3;
            this.DeletePresetButton.Text = "プリセット削除";
            this.DeletePresetButton.UseVisualStyleBackColor = true;
            // 
            // AddPresetButton
            // 
            this.AddPresetButton.Location = new System.Drawing.Point(392, 26);
            this.AddPresetButton.Name = "AddPresetButton";
            this.AddPresetButton.Size = new System.Drawing.Size(80, 23);
            this.AddPresetButton.TabIndex = 2;
            this.AddPresetButton.Text = "プリセット追加";
            this.AddPresetButton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(46, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "プリセット";
            // 
            // SelectPresetBox
            // 
            this.SelectPresetBox.FormattingEnabled = true;
            this.SelectPresetBox.Location = new System.Drawing.Point(100, 28);
            this.SelectPresetBox.Name = "SelectPresetBox";
            this.SelectPresetBox.Size = new System.Drawing.Size(269, 20);
            this.SelectPresetBox.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.IndentedCharactersTextField);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(13, 368);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(583, 52);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "その他設定";
            // 
            // PrinterNameLabel
            // 
            this.PrinterNameLabel.AutoSize = true;
            this.PrinterNameLabel.Location = new System.Drawing.Point(254, 441);
            this.PrinterNameLabel.Name = "PrinterNameLabel";
            this.PrinterNameLabel.Size = new System.Drawing.Size(66, 12);
            this.PrinterNameLabel.TabIndex = 14;
            this.PrinterNameLabel.Text = "プリンタラベル";
            // 
            // SelectPrinterButton
            // 
            this.SelectPrinterButton.Location = new System.Drawing.Point(137, 436);
            this.SelectPrinterButton.Name = "SelectPrinterButton";
            this.SelectPrinterButton.Size = new System.Drawing.Size(111, 23);
            this.SelectPrinterButton.TabIndex = 7;
            this.SelectPrinterButton.Text = "プリンタ選択";
            this.SelectPrinterButton.UseVisualStyleBackColor = true;
            // 
            // NovelPrinterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 473);
            this.Controls.Add(this.PrinterNameLabel);
            this.Controls.Add(this.SelectPrinterButton);
            this.Controls.Add(this.HeaderFooterBox);
            this.Controls.Add(this.MarginBox);
            this.Controls.Add(this.PreviewPrintButton);
            this.Controls.Add(this.FileNameTextField);
            this.Controls.Add(this.OpenFileButton);
            this.Controls.Add(this.PageConfigBox);
            this.Controls.Add(this.groupBox1);
            this.Name = "NovelPrinterForm";
            this.Text = "NovelPrinter";
            this.Load += new System.EventHandler(this.NovelPrinterForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MaxLettersPerLineBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLinesPerPageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginTopBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginBottomBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginRightBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginLeftBox)).EndInit();
            this.MarginBox.ResumeLayout(false);
            this.MarginBox.PerformLayout();
            this.HeaderFooterBox.ResumeLayout(false);
            this.HeaderFooterBox.PerformLayout();
            this.PageConfigBox.ResumeLayout(false);
            this.PageConfigBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
