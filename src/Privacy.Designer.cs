namespace SerialTool
{
    partial class Privacy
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.基本加密秘钥值 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.高级加密ARC4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.高级加密AES256 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button3);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Location = new System.Drawing.Point(30, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(830, 445);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "加密列表";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(431, 370);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 3;
            this.button3.Text = "删除";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(153, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "增加";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.基本加密秘钥值,
            this.高级加密ARC4,
            this.高级加密AES256});
            this.dataGridView1.Location = new System.Drawing.Point(59, 43);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView1.RowHeadersWidth = 55;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(749, 278);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // 基本加密秘钥值
            // 
            this.基本加密秘钥值.HeaderText = "基本加密秘钥值";
            this.基本加密秘钥值.Name = "基本加密秘钥值";
            this.基本加密秘钥值.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.基本加密秘钥值.Width = 120;
            // 
            // 高级加密ARC4
            // 
            this.高级加密ARC4.HeaderText = "高级加密ARC4";
            this.高级加密ARC4.Name = "高级加密ARC4";
            this.高级加密ARC4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.高级加密ARC4.Width = 120;
            // 
            // 高级加密AES256
            // 
            dataGridViewCellStyle1.NullValue = "0000001";
            this.高级加密AES256.DefaultCellStyle = dataGridViewCellStyle1;
            this.高级加密AES256.HeaderText = "高级加密AES256";
            this.高级加密AES256.Name = "高级加密AES256";
            this.高级加密AES256.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.高级加密AES256.Width = 450;
            // 
            // Privacy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(899, 562);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "Privacy";
            this.Text = "PrivacyList";
            this.Deactivate += new System.EventHandler(this.Privacy_Deactivate);
            this.Shown += new System.EventHandler(this.Privacy_Shown);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 基本加密秘钥值;
        private System.Windows.Forms.DataGridViewTextBoxColumn 高级加密ARC4;
        private System.Windows.Forms.DataGridViewTextBoxColumn 高级加密AES256;
    }
}
