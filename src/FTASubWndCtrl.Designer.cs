namespace ModelAnalysis
{
    partial class FTASubWndCtrl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnTree = new System.Windows.Forms.Button();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOutput = new System.Windows.Forms.Button();
            this.dgTree = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).BeginInit();
            this.SuspendLayout();
            // 
            // btnTree
            // 
            this.btnTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTree.Location = new System.Drawing.Point(1122, 5);
            this.btnTree.Name = "btnTree";
            this.btnTree.Size = new System.Drawing.Size(105, 23);
            this.btnTree.TabIndex = 37;
            this.btnTree.Text = "FTAツリー抽出";
            this.btnTree.UseVisualStyleBackColor = true;
            this.btnTree.Click += new System.EventHandler(this.btnTree_Click);
            // 
            // Column8
            // 
            this.Column8.Frozen = true;
            this.Column8.HeaderText = "No";
            this.Column8.Name = "Column8";
            this.Column8.ReadOnly = true;
            this.Column8.Width = 30;
            // 
            // btnOutput
            // 
            this.btnOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutput.Location = new System.Drawing.Point(1122, 188);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(105, 23);
            this.btnOutput.TabIndex = 35;
            this.btnOutput.Text = "出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // dgTree
            // 
            this.dgTree.AllowUserToAddRows = false;
            this.dgTree.AllowUserToDeleteRows = false;
            this.dgTree.AllowUserToResizeRows = false;
            this.dgTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgTree.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgTree.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8});
            this.dgTree.Location = new System.Drawing.Point(3, 3);
            this.dgTree.MultiSelect = false;
            this.dgTree.Name = "dgTree";
            this.dgTree.ReadOnly = true;
            this.dgTree.RowHeadersVisible = false;
            this.dgTree.RowTemplate.Height = 21;
            this.dgTree.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgTree.Size = new System.Drawing.Size(1113, 401);
            this.dgTree.TabIndex = 36;
            // 
            // FTASubWndCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnTree);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.dgTree);
            this.Name = "FTASubWndCtrl";
            this.Size = new System.Drawing.Size(1230, 407);
            ((System.ComponentModel.ISupportInitialize)(this.dgTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnTree;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.Button btnOutput;
        private System.Windows.Forms.DataGridView dgTree;
    }
}
