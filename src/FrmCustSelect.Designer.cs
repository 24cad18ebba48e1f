namespace CardMaking
{
    partial class FrmCustSelect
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BtnFindCard = new System.Windows.Forms.Button();
            this.btnAddCust = new System.Windows.Forms.Button();
            this.txtCustCodeName = new TextBoxEx();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.cmbType = new System.Windows.Forms.ComboBox();
            this.cmbCom = new System.Windows.Forms.ComboBox();
            this.btnLastWriteCard = new System.Windows.Forms.Button();
            this.labelRefresh = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvCust = new System.Windows.Forms.DataGridView();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openCardStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openCardStatusName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isChip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isChipName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.joinDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteCard = new DataGridViewDisableButtonColumn();
            this.refundCards = new DataGridViewDisableButtonColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel1.Controls.Add(this.BtnFindCard);
            this.panel1.Controls.Add(this.btnAddCust);
            this.panel1.Controls.Add(this.txtCustCodeName);
            this.panel1.Controls.Add(this.txtCount);
            this.panel1.Controls.Add(this.btnSelect);
            this.panel1.Controls.Add(this.cmbType);
            this.panel1.Controls.Add(this.cmbCom);
            this.panel1.Controls.Add(this.btnLastWriteCard);
            this.panel1.Controls.Add(this.labelRefresh);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1153, 57);
            this.panel1.TabIndex = 0;
            // 
            // BtnFindCard
            // 
            this.BtnFindCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnFindCard.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnFindCard.Location = new System.Drawing.Point(207, 11);
            this.BtnFindCard.Name = "BtnFindCard";
            this.BtnFindCard.Size = new System.Drawing.Size(91, 32);
            this.BtnFindCard.TabIndex = 10;
            this.BtnFindCard.Text = "读卡";
            this.BtnFindCard.UseVisualStyleBackColor = true;
            this.BtnFindCard.Click += new System.EventHandler(this.BtnFindCardClick);
            // 
            // btnAddCust
            // 
            this.btnAddCust.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddCust.Font = new System.Drawing.Font("宋体", 15F);
            this.btnAddCust.Location = new System.Drawing.Point(1040, 12);
            this.btnAddCust.Name = "btnAddCust";
            this.btnAddCust.Size = new System.Drawing.Size(102, 32);
            this.btnAddCust.TabIndex = 9;
            this.btnAddCust.Text = "新增会员";
            this.btnAddCust.UseVisualStyleBackColor = true;
            this.btnAddCust.Click += new System.EventHandler(this.btnAddCust_Click);
            // 
            // txtCustCodeName
            // 
            this.txtCustCodeName.EmptyTextTip = "姓名/卡号";
            this.txtCustCodeName.Font = new System.Drawing.Font("宋体", 15F);
            this.txtCustCodeName.Location = new System.Drawing.Point(70, 13);
            this.txtCustCodeName.Name = "txtCustCodeName";
            this.txtCustCodeName.Size = new System.Drawing.Size(131, 30);
            this.txtCustCodeName.TabIndex = 0;
            // 
            // txtCount
            // 
            this.txtCount.Font = new System.Drawing.Font("宋体", 15F);
            this.txtCount.Location = new System.Drawing.Point(399, 13);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(100, 30);
            this.txtCount.TabIndex = 5;
            this.txtCount.Text = "100";
            // 
            // btnSelect
            // 
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F);
            this.btnSelect.Location = new System.Drawing.Point(632, 12);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(91, 32);
            this.btnSelect.TabIndex = 3;
            this.btnSelect.Text = "查询";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // cmbType
            // 
            this.cmbType.Font = new System.Drawing.Font("宋体", 16F);
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new System.Drawing.Point(504, 14);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new System.Drawing.Size(121, 29);
            this.cmbType.TabIndex = 2;
            // 
            // cmbCom
            // 
            this.cmbCom.Font = new System.Drawing.Font("宋体", 16F);
            this.cmbCom.FormattingEnabled = true;
            this.cmbCom.Location = new System.Drawing.Point(826, 14);
            this.cmbCom.Name = "cmbCom";
            this.cmbCom.Size = new System.Drawing.Size(98, 29);
            this.cmbCom.TabIndex = 7;
            // 
            // btnLastWriteCard
            // 
            this.btnLastWriteCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastWriteCard.Font = new System.Drawing.Font("宋体", 15F);
            this.btnLastWriteCard.Location = new System.Drawing.Point(930, 12);
            this.btnLastWriteCard.Name = "btnLastWriteCard";
            this.btnLastWriteCard.Size = new System.Drawing.Size(103, 32);
            this.btnLastWriteCard.TabIndex = 4;
            this.btnLastWriteCard.Text = "连续制卡";
            this.btnLastWriteCard.UseVisualStyleBackColor = true;
            this.btnLastWriteCard.Click += new System.EventHandler(this.btnLastWriteCard_Click);
            // 
            // labelRefresh
            // 
            this.labelRefresh.AutoSize = true;
            this.labelRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelRefresh.Font = new System.Drawing.Font("宋体", 15F);
            this.labelRefresh.Location = new System.Drawing.Point(729, 18);
            this.labelRefresh.Name = "labelRefresh";
            this.labelRefresh.Size = new System.Drawing.Size(109, 20);
            this.labelRefresh.TabIndex = 8;
            this.labelRefresh.Text = "刷新端口：";
            this.labelRefresh.Click += new System.EventHandler(this.labelRefreshClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15F);
            this.label2.Location = new System.Drawing.Point(302, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "查询数量：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15F);
            this.label1.Location = new System.Drawing.Point(8, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 20);
            this.label1.TabIndex = 1;
            this.label1.Text = "会员：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvCust);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 57);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1153, 430);
            this.panel2.TabIndex = 1;
            // 
            // dgvCust
            // 
            this.dgvCust.AllowUserToAddRows = false;
            this.dgvCust.AllowUserToDeleteRows = false;
            this.dgvCust.BackgroundColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.dgvCust.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvCust.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.custCode,
            this.custName,
            this.custMobile,
            this.password,
            this.openCardStatus,
            this.openCardStatusName,
            this.custTypeName,
            this.custType,
            this.isChip,
            this.isChipName,
            this.joinDate,
            this.remark,
            this.WriteCard,
            this.refundCards});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCust.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCust.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvCust.Location = new System.Drawing.Point(0, 0);
            this.dgvCust.Name = "dgvCust";
            this.dgvCust.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCust.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCust.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dgvCust.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCust.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F);
            this.dgvCust.RowTemplate.Height = 30;
            this.dgvCust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCust.Size = new System.Drawing.Size(1153, 430);
            this.dgvCust.TabIndex = 1;
            this.dgvCust.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCust_CellContentClick);
            // 
            // id
            // 
            this.id.DataPropertyName = "id";
            this.id.HeaderText = "会员ID";
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            // 
            // custCode
            // 
            this.custCode.DataPropertyName = "custCode";
            this.custCode.HeaderText = "会员卡号";
            this.custCode.Name = "custCode";
            this.custCode.ReadOnly = true;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            this.custName.HeaderText = "会员姓名";
            this.custName.Name = "custName";
            this.custName.ReadOnly = true;
            // 
            // custMobile
            // 
            this.custMobile.DataPropertyName = "custMobile";
            this.custMobile.HeaderText = "会员电话";
            this.custMobile.Name = "custMobile";
            this.custMobile.ReadOnly = true;
            // 
            // password
            // 
            this.password.DataPropertyName = "password";
            this.password.HeaderText = "会员密码";
            this.password.Name = "password";
            this.password.ReadOnly = true;
            this.password.Visible = false;
            // 
            // openCardStatus
            // 
            this.openCardStatus.DataPropertyName = "openCardStatus";
            this.openCardStatus.HeaderText = "是否已发卡";
            this.openCardStatus.Name = "openCardStatus";
            this.openCardStatus.ReadOnly = true;
            this.openCardStatus.Visible = false;
            // 
            // openCardStatusName
            // 
            this.openCardStatusName.DataPropertyName = "openCardStatusName";
            this.openCardStatusName.HeaderText = "发卡状态";
            this.openCardStatusName.Name = "openCardStatusName";
            this.openCardStatusName.ReadOnly = true;
            // 
            // custTypeName
            // 
            this.custTypeName.DataPropertyName = "custTypeName";
            this.custTypeName.HeaderText = "卡类型";
            this.custTypeName.Name = "custTypeName";
            this.custTypeName.ReadOnly = true;
            // 
            // custType
            // 
            this.custType.DataPropertyName = "custType";
            this.custType.HeaderText = "卡类型";
            this.custType.Name = "custType";
            this.custType.ReadOnly = true;
            this.custType.Visible = false;
            // 
            // isChip
            // 
            this.isChip.DataPropertyName = "isChip";
            this.isChip.HeaderText = "是否有芯片";
            this.isChip.Name = "isChip";
            this.isChip.ReadOnly = true;
            this.isChip.Visible = false;
            // 
            // isChipName
            // 
            this.isChipName.DataPropertyName = "isChipName";
            this.isChipName.HeaderText = "芯片状态";
            this.isChipName.Name = "isChipName";
            this.isChipName.ReadOnly = true;
            // 
            // joinDate
            // 
            this.joinDate.DataPropertyName = "joinDate";
            this.joinDate.HeaderText = "开卡日期";
            this.joinDate.Name = "joinDate";
            this.joinDate.ReadOnly = true;
            // 
            // remark
            // 
            this.remark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.remark.DataPropertyName = "Remark";
            this.remark.HeaderText = "备注";
            this.remark.Name = "remark";
            this.remark.ReadOnly = true;
            // 
            // WriteCard
            // 
            this.WriteCard.DataPropertyName = "WriteCard";
            this.WriteCard.HeaderText = "制卡";
            this.WriteCard.Name = "WriteCard";
            this.WriteCard.ReadOnly = true;
            this.WriteCard.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // refundCards
            // 
            this.refundCards.DataPropertyName = "refundCards";
            this.refundCards.HeaderText = "退卡";
            this.refundCards.Name = "refundCards";
            this.refundCards.ReadOnly = true;
            // 
            // FrmCustSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1153, 487);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmCustSelect";
            this.Text = "消费机发卡程序20211129";
            this.Load += new System.EventHandler(this.FrmCustSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustSelectKeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCust)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label label1;
        private TextBoxEx txtCustCodeName;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dgvCust;
        private System.Windows.Forms.Button btnLastWriteCard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label labelRefresh;
        private System.Windows.Forms.ComboBox cmbCom;
        private System.Windows.Forms.Button btnAddCust;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custMobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn password;
        private System.Windows.Forms.DataGridViewTextBoxColumn openCardStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn openCardStatusName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custType;
        private System.Windows.Forms.DataGridViewTextBoxColumn isChip;
        private System.Windows.Forms.DataGridViewTextBoxColumn isChipName;
        private System.Windows.Forms.DataGridViewTextBoxColumn joinDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn remark;
        private DataGridViewDisableButtonColumn WriteCard;
        private DataGridViewDisableButtonColumn refundCards;
        private System.Windows.Forms.Button BtnFindCard;
    }
}
