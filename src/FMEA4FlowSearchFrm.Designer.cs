namespace ModelAnalysis
{
    partial class FMEA4FlowSearchFrm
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
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOutBlock = new System.Windows.Forms.TextBox();
            this.chkOutBlock = new System.Windows.Forms.CheckBox();
            this.chkOutPortName = new System.Windows.Forms.CheckBox();
            this.txtOutPortName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkOutPortType = new System.Windows.Forms.CheckBox();
            this.txtOutPortType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkFlow = new System.Windows.Forms.CheckBox();
            this.txtFlow = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkInBlock = new System.Windows.Forms.CheckBox();
            this.txtInBlock = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkInPortName = new System.Windows.Forms.CheckBox();
            this.txtInPortName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.chkInPortType = new System.Windows.Forms.CheckBox();
            this.txtInPortType = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(338, 190);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(419, 190);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "送信ブロック名";
            // 
            // txtOutBlock
            // 
            this.txtOutBlock.Location = new System.Drawing.Point(90, 6);
            this.txtOutBlock.Name = "txtOutBlock";
            this.txtOutBlock.Size = new System.Drawing.Size(324, 19);
            this.txtOutBlock.TabIndex = 0;
            // 
            // chkOutBlock
            // 
            this.chkOutBlock.AutoSize = true;
            this.chkOutBlock.Location = new System.Drawing.Point(420, 7);
            this.chkOutBlock.Name = "chkOutBlock";
            this.chkOutBlock.Size = new System.Drawing.Size(74, 16);
            this.chkOutBlock.TabIndex = 1;
            this.chkOutBlock.Text = "を含まない";
            this.chkOutBlock.UseVisualStyleBackColor = true;
            // 
            // chkOutPortName
            // 
            this.chkOutPortName.AutoSize = true;
            this.chkOutPortName.Location = new System.Drawing.Point(420, 32);
            this.chkOutPortName.Name = "chkOutPortName";
            this.chkOutPortName.Size = new System.Drawing.Size(74, 16);
            this.chkOutPortName.TabIndex = 3;
            this.chkOutPortName.Text = "を含まない";
            this.chkOutPortName.UseVisualStyleBackColor = true;
            // 
            // txtOutPortName
            // 
            this.txtOutPortName.Location = new System.Drawing.Point(90, 31);
            this.txtOutPortName.Name = "txtOutPortName";
            this.txtOutPortName.Size = new System.Drawing.Size(324, 19);
            this.txtOutPortName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "送信ポート名";
            // 
            // chkOutPortType
            // 
            this.chkOutPortType.AutoSize = true;
            this.chkOutPortType.Location = new System.Drawing.Point(420, 57);
            this.chkOutPortType.Name = "chkOutPortType";
            this.chkOutPortType.Size = new System.Drawing.Size(74, 16);
            this.chkOutPortType.TabIndex = 5;
            this.chkOutPortType.Text = "を含まない";
            this.chkOutPortType.UseVisualStyleBackColor = true;
            // 
            // txtOutPortType
            // 
            this.txtOutPortType.Location = new System.Drawing.Point(90, 56);
            this.txtOutPortType.Name = "txtOutPortType";
            this.txtOutPortType.Size = new System.Drawing.Size(324, 19);
            this.txtOutPortType.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 59);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 12);
            this.label3.TabIndex = 17;
            this.label3.Text = "送信ポート型";
            // 
            // chkFlow
            // 
            this.chkFlow.AutoSize = true;
            this.chkFlow.Location = new System.Drawing.Point(420, 82);
            this.chkFlow.Name = "chkFlow";
            this.chkFlow.Size = new System.Drawing.Size(74, 16);
            this.chkFlow.TabIndex = 7;
            this.chkFlow.Text = "を含まない";
            this.chkFlow.UseVisualStyleBackColor = true;
            // 
            // txtFlow
            // 
            this.txtFlow.Location = new System.Drawing.Point(90, 81);
            this.txtFlow.Name = "txtFlow";
            this.txtFlow.Size = new System.Drawing.Size(324, 19);
            this.txtFlow.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(40, 84);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 12);
            this.label4.TabIndex = 20;
            this.label4.Text = "フロー名";
            // 
            // chkInBlock
            // 
            this.chkInBlock.AutoSize = true;
            this.chkInBlock.Location = new System.Drawing.Point(420, 107);
            this.chkInBlock.Name = "chkInBlock";
            this.chkInBlock.Size = new System.Drawing.Size(74, 16);
            this.chkInBlock.TabIndex = 9;
            this.chkInBlock.Text = "を含まない";
            this.chkInBlock.UseVisualStyleBackColor = true;
            // 
            // txtInBlock
            // 
            this.txtInBlock.Location = new System.Drawing.Point(90, 106);
            this.txtInBlock.Name = "txtInBlock";
            this.txtInBlock.Size = new System.Drawing.Size(324, 19);
            this.txtInBlock.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 12);
            this.label5.TabIndex = 23;
            this.label5.Text = "受信ブロック名";
            // 
            // chkInPortName
            // 
            this.chkInPortName.AutoSize = true;
            this.chkInPortName.Location = new System.Drawing.Point(420, 132);
            this.chkInPortName.Name = "chkInPortName";
            this.chkInPortName.Size = new System.Drawing.Size(74, 16);
            this.chkInPortName.TabIndex = 11;
            this.chkInPortName.Text = "を含まない";
            this.chkInPortName.UseVisualStyleBackColor = true;
            // 
            // txtInPortName
            // 
            this.txtInPortName.Location = new System.Drawing.Point(90, 131);
            this.txtInPortName.Name = "txtInPortName";
            this.txtInPortName.Size = new System.Drawing.Size(324, 19);
            this.txtInPortName.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 12);
            this.label6.TabIndex = 26;
            this.label6.Text = "受信ポート名";
            // 
            // chkInPortType
            // 
            this.chkInPortType.AutoSize = true;
            this.chkInPortType.Location = new System.Drawing.Point(420, 157);
            this.chkInPortType.Name = "chkInPortType";
            this.chkInPortType.Size = new System.Drawing.Size(74, 16);
            this.chkInPortType.TabIndex = 13;
            this.chkInPortType.Text = "を含まない";
            this.chkInPortType.UseVisualStyleBackColor = true;
            // 
            // txtInPortType
            // 
            this.txtInPortType.Location = new System.Drawing.Point(90, 156);
            this.txtInPortType.Name = "txtInPortType";
            this.txtInPortType.Size = new System.Drawing.Size(324, 19);
            this.txtInPortType.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 12);
            this.label7.TabIndex = 29;
            this.label7.Text = "受信ポート型";
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 190);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "全てクリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FMEA4FlowSearchFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(506, 218);
            this.ControlBox = false;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chkInPortType);
            this.Controls.Add(this.txtInPortType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chkInPortName);
            this.Controls.Add(this.txtInPortName);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.chkInBlock);
            this.Controls.Add(this.txtInBlock);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkFlow);
            this.Controls.Add(this.txtFlow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkOutPortType);
            this.Controls.Add(this.txtOutPortType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkOutPortName);
            this.Controls.Add(this.txtOutPortName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkOutBlock);
            this.Controls.Add(this.txtOutBlock);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FMEASearchFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索条件設定";
            this.Load += new System.EventHandler(this.FMEASearchFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOutBlock;
        private System.Windows.Forms.CheckBox chkOutBlock;
        private System.Windows.Forms.CheckBox chkOutPortName;
        private System.Windows.Forms.TextBox txtOutPortName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkOutPortType;
        private System.Windows.Forms.TextBox txtOutPortType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkFlow;
        private System.Windows.Forms.TextBox txtFlow;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkInBlock;
        private System.Windows.Forms.TextBox txtInBlock;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkInPortName;
        private System.Windows.Forms.TextBox txtInPortName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkInPortType;
        private System.Windows.Forms.TextBox txtInPortType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnClear;
    }
}
