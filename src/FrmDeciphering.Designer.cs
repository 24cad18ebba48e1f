namespace CardMaking
{
    partial class FrmDeciphering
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
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.btnDeciphering = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(20, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "端口：";
            // 
            // cmbCom
            // 
            this.cmbCom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCom.Font = new System.Drawing.Font("宋体", 16F);
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(95, 24);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(150, 29);
            this.cmbCom.TabIndex = 1;
            // 
            // btnDeciphering
            // 
            this.btnDeciphering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeciphering.Font = new System.Drawing.Font("宋体", 15F);
            this.btnDeciphering.Location = new System.Drawing.Point(255, 22);
            this.btnDeciphering.Name = "btnDeciphering";
            this.btnDeciphering.Size = new System.Drawing.Size(91, 32);
            this.btnDeciphering.TabIndex = 2;
            this.btnDeciphering.Text = "解密";
            this.btnDeciphering.UseVisualStyleBackColor = true;
            this.btnDeciphering.Click += new System.EventHandler(this.btnDeciphering_Click);
            // 
            // FrmDeciphering
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.ClientSize = new System.Drawing.Size(370, 80);
            this.Controls.Add(this.btnDeciphering);
            this.Controls.Add(this.cmbCom);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDeciphering";
            this.Text = "解密";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbCom;
        private System.Windows.Forms.Button btnDeciphering;
    }
}
