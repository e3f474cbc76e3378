namespace ModelAnalysis
{
    partial class RequirementSubWndCtrl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnExtractReq = new System.Windows.Forms.Button();
            this.btnExtractBl = new System.Windows.Forms.Button();
            this.btnExtractUC = new System.Windows.Forms.Button();
            this.btnOutput = new System.Windows.Forms.Button();
            this.dgReq = new System.Windows.Forms.DataGridView();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgReq)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExtractReq
            // 
            this.btnExtractReq.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtractReq.Location = new System.Drawing.Point(1122, 3);
            this.btnExtractReq.Name = "btnExtractReq";
            this.btnExtractReq.Size = new System.Drawing.Size(105, 23);
            this.btnExtractReq.TabIndex = 23;
            this.btnExtractReq.Text = "要求抽出";
            this.btnExtractReq.UseVisualStyleBackColor = true;
            this.btnExtractReq.Click += new System.EventHandler(this.btnExtractReq_Click);
            // 
            // btnExtractBl
            // 
            this.btnExtractBl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtractBl.Location = new System.Drawing.Point(1122, 49);
            this.btnExtractBl.Name = "btnExtractBl";
            this.btnExtractBl.Size = new System.Drawing.Size(105, 23);
            this.btnExtractBl.TabIndex = 27;
            this.btnExtractBl.Text = "要求-要素抽出";
            this.btnExtractBl.UseVisualStyleBackColor = true;
            this.btnExtractBl.Click += new System.EventHandler(this.btnExtractBl_Click);
            // 
            // btnExtractUC
            // 
            this.btnExtractUC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExtractUC.Location = new System.Drawing.Point(1122, 26);
            this.btnExtractUC.Name = "btnExtractUC";
            this.btnExtractUC.Size = new System.Drawing.Size(105, 23);
            this.btnExtractUC.TabIndex = 26;
            this.btnExtractUC.Text = "要求-機能抽出";
            this.btnExtractUC.UseVisualStyleBackColor = true;
            this.btnExtractUC.Click += new System.EventHandler(this.btnExtractUC_Click);
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.Location = new System.Drawing.Point(1122, 188);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(105, 23);
            this.btnOutput.TabIndex = 24;
            this.btnOutput.Text = "出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // dgReq
            // 
            this.dgReq.AllowUserToAddRows = false;
            this.dgReq.AllowUserToDeleteRows = false;
            this.dgReq.AllowUserToResizeRows = false;
            this.dgReq.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgReq.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgReq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column10});
            this.dgReq.Location = new System.Drawing.Point(3, 3);
            this.dgReq.MultiSelect = false;
            this.dgReq.Name = "dgReq";
            this.dgReq.RowHeadersVisible = false;
            this.dgReq.RowTemplate.Height = 21;
            this.dgReq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgReq.Size = new System.Drawing.Size(1113, 401);
            this.dgReq.TabIndex = 25;
            this.dgReq.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgReq_CellFormatting);
            this.dgReq.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgReq_CellPainting);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "No";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 30;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "要求ID";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "要求";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 150;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "要求詳細";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            this.Column5.Width = 250;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Column10";
            this.Column10.Name = "Column10";
            this.Column10.Visible = false;
            // 
            // RequirementSubWndCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnExtractReq);
            this.Controls.Add(this.btnExtractBl);
            this.Controls.Add(this.btnExtractUC);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.dgReq);
            this.Name = "RequirementSubWndCtrl";
            this.Size = new System.Drawing.Size(1230, 407);
            this.Load += new System.EventHandler(this.RequirementSubWndCtrl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgReq)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnExtractReq;
        private System.Windows.Forms.Button btnExtractBl;
        private System.Windows.Forms.Button btnExtractUC;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.DataGridView dgReq;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
    }
}
