using System;
using System.Windows.Forms;

namespace ModelAnalysis
{
    partial class FMEA4ReqSearchFrm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnClear = new System.Windows.Forms.Button();
            this.chkReqDetail = new System.Windows.Forms.CheckBox();
            this.txtReqDetail = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkReqName = new System.Windows.Forms.CheckBox();
            this.txtReqName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.chkReqId = new System.Windows.Forms.CheckBox();
            this.txtReqId = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkBlockName = new System.Windows.Forms.CheckBox();
            this.txtBlockName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chkBlockId = new System.Windows.Forms.CheckBox();
            this.txtBlockId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 133);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 46;
            this.btnClear.Text = "全てクリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // chkReqDetail
            // 
            this.chkReqDetail.AutoSize = true;
            this.chkReqDetail.Location = new System.Drawing.Point(401, 106);
            this.chkReqDetail.Name = "chkReqDetail";
            this.chkReqDetail.Size = new System.Drawing.Size(74, 16);
            this.chkReqDetail.TabIndex = 39;
            this.chkReqDetail.Text = "を含まない";
            this.chkReqDetail.UseVisualStyleBackColor = true;
            // 
            // txtReqDetail
            // 
            this.txtReqDetail.Location = new System.Drawing.Point(71, 105);
            this.txtReqDetail.Name = "txtReqDetail";
            this.txtReqDetail.Size = new System.Drawing.Size(324, 19);
            this.txtReqDetail.TabIndex = 38;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 51;
            this.label5.Text = "要求詳細";
            // 
            // chkReqName
            // 
            this.chkReqName.AutoSize = true;
            this.chkReqName.Location = new System.Drawing.Point(401, 81);
            this.chkReqName.Name = "chkReqName";
            this.chkReqName.Size = new System.Drawing.Size(74, 16);
            this.chkReqName.TabIndex = 37;
            this.chkReqName.Text = "を含まない";
            this.chkReqName.UseVisualStyleBackColor = true;
            // 
            // txtReqName
            // 
            this.txtReqName.Location = new System.Drawing.Point(71, 80);
            this.txtReqName.Name = "txtReqName";
            this.txtReqName.Size = new System.Drawing.Size(324, 19);
            this.txtReqName.TabIndex = 36;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 50;
            this.label4.Text = "要求名";
            // 
            // chkReqId
            // 
            this.chkReqId.AutoSize = true;
            this.chkReqId.Location = new System.Drawing.Point(401, 56);
            this.chkReqId.Name = "chkReqId";
            this.chkReqId.Size = new System.Drawing.Size(74, 16);
            this.chkReqId.TabIndex = 35;
            this.chkReqId.Text = "を含まない";
            this.chkReqId.UseVisualStyleBackColor = true;
            // 
            // txtReqId
            // 
            this.txtReqId.Location = new System.Drawing.Point(71, 55);
            this.txtReqId.Name = "txtReqId";
            this.txtReqId.Size = new System.Drawing.Size(324, 19);
            this.txtReqId.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(25, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 12);
            this.label3.TabIndex = 49;
            this.label3.Text = "要求ID";
            // 
            // chkBlockName
            // 
            this.chkBlockName.AutoSize = true;
            this.chkBlockName.Location = new System.Drawing.Point(401, 31);
            this.chkBlockName.Name = "chkBlockName";
            this.chkBlockName.Size = new System.Drawing.Size(74, 16);
            this.chkBlockName.TabIndex = 33;
            this.chkBlockName.Text = "を含まない";
            this.chkBlockName.UseVisualStyleBackColor = true;
            // 
            // txtBlockName
            // 
            this.txtBlockName.Location = new System.Drawing.Point(71, 30);
            this.txtBlockName.Name = "txtBlockName";
            this.txtBlockName.Size = new System.Drawing.Size(324, 19);
            this.txtBlockName.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 12);
            this.label2.TabIndex = 45;
            this.label2.Text = "ブロック名";
            // 
            // chkBlockId
            // 
            this.chkBlockId.AutoSize = true;
            this.chkBlockId.Location = new System.Drawing.Point(401, 6);
            this.chkBlockId.Name = "chkBlockId";
            this.chkBlockId.Size = new System.Drawing.Size(74, 16);
            this.chkBlockId.TabIndex = 31;
            this.chkBlockId.Text = "を含まない";
            this.chkBlockId.UseVisualStyleBackColor = true;
            // 
            // txtBlockId
            // 
            this.txtBlockId.Location = new System.Drawing.Point(71, 5);
            this.txtBlockId.Name = "txtBlockId";
            this.txtBlockId.Size = new System.Drawing.Size(324, 19);
            this.txtBlockId.TabIndex = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 12);
            this.label1.TabIndex = 41;
            this.label1.Text = "ブロックID";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(399, 133);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 48;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(318, 133);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 47;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FMEA4ReqSearchFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(478, 161);
            this.ControlBox = false;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.chkReqDetail);
            this.Controls.Add(this.txtReqDetail);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chkReqName);
            this.Controls.Add(this.txtReqName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkReqId);
            this.Controls.Add(this.txtReqId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.chkBlockName);
            this.Controls.Add(this.txtBlockName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkBlockId);
            this.Controls.Add(this.txtBlockId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FMEA4ReqSearchFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索条件設定";
            this.Load += new System.EventHandler(this.FMEA4ReqSearchFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnClear;
        private CheckBox chkReqDetail;
        private TextBox txtReqDetail;
        private Label label5;
        private CheckBox chkReqName;
        private TextBox txtReqName;
        private Label label4;
        private CheckBox chkReqId;
        private TextBox txtReqId;
        private Label label3;
        private CheckBox chkBlockName;
        private TextBox txtBlockName;
        private Label label2;
        private CheckBox chkBlockId;
        private TextBox txtBlockId;
        private Label label1;
        private Button btnCancel;
        private Button btnOK;
    }
}
