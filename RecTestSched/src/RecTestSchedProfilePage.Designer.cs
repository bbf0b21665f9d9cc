namespace RecTestSched
{
    partial class RecTestSchedProfilePage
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.textBoxAddArgv = new System.Windows.Forms.TextBox();
            this.labelAddArgv = new System.Windows.Forms.Label();
            this.buttonAddArgv = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxAddArgv
            // 
            this.textBoxAddArgv.Location = new System.Drawing.Point(24, 40);
            this.textBoxAddArgv.Name = "textBoxAddArgv";
            this.textBoxAddArgv.ReadOnly = true;
            this.textBoxAddArgv.Size = new System.Drawing.Size(312, 22);
            this.textBoxAddArgv.TabIndex = 0;
            this.textBoxAddArgv.TabStop = false;
            // 
            // labelAddArgv
            // 
            this.labelAddArgv.AutoSize = true;
            this.labelAddArgv.Location = new System.Drawing.Point(16, 16);
            this.labelAddArgv.Name = "labelAddArgv";
            this.labelAddArgv.Size = new System.Drawing.Size(130, 15);
            this.labelAddArgv.TabIndex = 1;
            this.labelAddArgv.Text = "追加のコマンド引数：";
            // 
            // buttonAddArgv
            // 
            this.buttonAddArgv.Location = new System.Drawing.Point(352, 40);
            this.buttonAddArgv.Name = "buttonAddArgv";
            this.buttonAddArgv.Size = new System.Drawing.Size(64, 24);
            this.buttonAddArgv.TabIndex = 2;
            this.buttonAddArgv.Text = "編集";
            this.buttonAddArgv.UseVisualStyleBackColor = true;
            this.buttonAddArgv.Click += new System.EventHandler(this.buttonAddArgv_Click);
            // 
            // RecTestSchedProfilePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(445, 185);
            this.Controls.Add(this.buttonAddArgv);
            this.Controls.Add(this.labelAddArgv);
            this.Controls.Add(this.textBoxAddArgv);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "RecTestSchedProfilePage";
            this.Text = "RecTestSchedProfilePage";
            this.Shown += new System.EventHandler(this.PropertyPage_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxAddArgv;
        private System.Windows.Forms.Label labelAddArgv;
        private System.Windows.Forms.Button buttonAddArgv;
    }
}
