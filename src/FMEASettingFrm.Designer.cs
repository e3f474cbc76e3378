namespace ModelAnalysis
{
    partial class FMEASettingFrm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgCols = new System.Windows.Forms.DataGridView();
            this.btnAddCol = new System.Windows.Forms.Button();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDelCol = new System.Windows.Forms.Button();
            this.btnUpCol = new System.Windows.Forms.Button();
            this.btnDownCol = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDownWord = new System.Windows.Forms.Button();
            this.btnUpWord = new System.Windows.Forms.Button();
            this.btnDelWord = new System.Windows.Forms.Button();
            this.btnAddWord = new System.Windows.Forms.Button();
            this.dgWords = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCols)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWords)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 307);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(532, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnDownCol);
            this.groupBox1.Controls.Add(this.btnUpCol);
            this.groupBox1.Controls.Add(this.btnDelCol);
            this.groupBox1.Controls.Add(this.btnAddCol);
            this.groupBox1.Controls.Add(this.dgCols);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(293, 289);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "分析列";
            // 
            // dgCols
            // 
            this.dgCols.AllowUserToAddRows = false;
            this.dgCols.AllowUserToDeleteRows = false;
            this.dgCols.AllowUserToResizeRows = false;
            this.dgCols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column8});
            this.dgCols.Location = new System.Drawing.Point(6, 18);
            this.dgCols.Name = "dgCols";
            this.dgCols.RowHeadersVisible = false;
            this.dgCols.RowTemplate.Height = 21;
            this.dgCols.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCols.Size = new System.Drawing.Size(222, 266);
            this.dgCols.TabIndex = 8;
            this.dgCols.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgCols_CellValueChanged);
            // 
            // btnAddCol
            // 
            this.btnAddCol.Location = new System.Drawing.Point(234, 18);
            this.btnAddCol.Name = "btnAddCol";
            this.btnAddCol.Size = new System.Drawing.Size(53, 23);
            this.btnAddCol.TabIndex = 11;
            this.btnAddCol.Text = "追加";
            this.btnAddCol.UseVisualStyleBackColor = true;
            this.btnAddCol.Click += new System.EventHandler(this.btnAddCol_Click);
            // 
            // Column8
            // 
            this.Column8.HeaderText = "列名";
            this.Column8.Name = "Column8";
            this.Column8.Width = 200;
            // 
            // btnDelCol
            // 
            this.btnDelCol.Location = new System.Drawing.Point(234, 47);
            this.btnDelCol.Name = "btnDelCol";
            this.btnDelCol.Size = new System.Drawing.Size(53, 23);
            this.btnDelCol.TabIndex = 12;
            this.btnDelCol.Text = "削除";
            this.btnDelCol.UseVisualStyleBackColor = true;
            this.btnDelCol.Click += new System.EventHandler(this.btnDelCol_Click);
            // 
            // btnUpCol
            // 
            this.btnUpCol.Location = new System.Drawing.Point(234, 145);
            this.btnUpCol.Name = "btnUpCol";
            this.btnUpCol.Size = new System.Drawing.Size(53, 23);
            this.btnUpCol.TabIndex = 13;
            this.btnUpCol.Text = "↑";
            this.btnUpCol.UseVisualStyleBackColor = true;
            this.btnUpCol.Click += new System.EventHandler(this.btnUpCol_Click);
            // 
            // btnDownCol
            // 
            this.btnDownCol.Location = new System.Drawing.Point(234, 174);
            this.btnDownCol.Name = "btnDownCol";
            this.btnDownCol.Size = new System.Drawing.Size(53, 23);
            this.btnDownCol.TabIndex = 14;
            this.btnDownCol.Text = "↓";
            this.btnDownCol.UseVisualStyleBackColor = true;
            this.btnDownCol.Click += new System.EventHandler(this.btnDownCol_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDownWord);
            this.groupBox2.Controls.Add(this.btnUpWord);
            this.groupBox2.Controls.Add(this.btnDelWord);
            this.groupBox2.Controls.Add(this.btnAddWord);
            this.groupBox2.Controls.Add(this.dgWords);
            this.groupBox2.Location = new System.Drawing.Point(314, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(293, 289);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ガイドワード";
            // 
            // btnDownWord
            // 
            this.btnDownWord.Location = new System.Drawing.Point(234, 174);
            this.btnDownWord.Name = "btnDownWord";
            this.btnDownWord.Size = new System.Drawing.Size(53, 23);
            this.btnDownWord.TabIndex = 14;
            this.btnDownWord.Text = "↓";
            this.btnDownWord.UseVisualStyleBackColor = true;
            this.btnDownWord.Click += new System.EventHandler(this.btnDownWord_Click);
            // 
            // btnUpWord
            // 
            this.btnUpWord.Location = new System.Drawing.Point(234, 145);
            this.btnUpWord.Name = "btnUpWord";
            this.btnUpWord.Size = new System.Drawing.Size(53, 23);
            this.btnUpWord.TabIndex = 13;
            this.btnUpWord.Text = "↑";
            this.btnUpWord.UseVisualStyleBackColor = true;
            this.btnUpWord.Click += new System.EventHandler(this.btnUpWord_Click);
            // 
            // btnDelWord
            // 
            this.btnDelWord.Location = new System.Drawing.Point(234, 47);
            this.btnDelWord.Name = "btnDelWord";
            this.btnDelWord.Size = new System.Drawing.Size(53, 23);
            this.btnDelWord.TabIndex = 12;
            this.btnDelWord.Text = "削除";
            this.btnDelWord.UseVisualStyleBackColor = true;
            this.btnDelWord.Click += new System.EventHandler(this.btnDelWord_Click);
            // 
            // btnAddWord
            // 
            this.btnAddWord.Location = new System.Drawing.Point(234, 18);
            this.btnAddWord.Name = "btnAddWord";
            this.btnAddWord.Size = new System.Drawing.Size(53, 23);
            this.btnAddWord.TabIndex = 11;
            this.btnAddWord.Text = "追加";
            this.btnAddWord.UseVisualStyleBackColor = true;
            this.btnAddWord.Click += new System.EventHandler(this.btnAddWord_Click);
            // 
            // dgWords
            // 
            this.dgWords.AllowUserToAddRows = false;
            this.dgWords.AllowUserToDeleteRows = false;
            this.dgWords.AllowUserToResizeRows = false;
            this.dgWords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgWords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgWords.Location = new System.Drawing.Point(6, 18);
            this.dgWords.Name = "dgWords";
            this.dgWords.RowHeadersVisible = false;
            this.dgWords.RowTemplate.Height = 21;
            this.dgWords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgWords.Size = new System.Drawing.Size(222, 266);
            this.dgWords.TabIndex = 8;
            this.dgWords.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgWords_CellValueChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "ガイドワード";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Width = 200;
            // 
            // FMEASettingFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(622, 335);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FMEASettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FMEA設定";
            this.Load += new System.EventHandler(this.FMEASettingFrm_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCols)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgWords)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDownCol;
        private System.Windows.Forms.Button btnUpCol;
        private System.Windows.Forms.Button btnDelCol;
        private System.Windows.Forms.Button btnAddCol;
        private System.Windows.Forms.DataGridView dgCols;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnDownWord;
        private System.Windows.Forms.Button btnUpWord;
        private System.Windows.Forms.Button btnDelWord;
        private System.Windows.Forms.Button btnAddWord;
        private System.Windows.Forms.DataGridView dgWords;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
