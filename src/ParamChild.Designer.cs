namespace ServoConfig
{
    partial class ParamChild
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabParam = new System.Windows.Forms.TabControl();
            this.tabPA = new System.Windows.Forms.TabPage();
            this.gridPA = new System.Windows.Forms.DataGridView();
            this.colPAName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPAValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabP3 = new System.Windows.Forms.TabPage();
            this.gridP3 = new System.Windows.Forms.DataGridView();
            this.colP3Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP3Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabP4 = new System.Windows.Forms.TabPage();
            this.gridP4 = new System.Windows.Forms.DataGridView();
            this.colP4Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colP4Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Read = new System.Windows.Forms.Button();
            this.button_Write = new System.Windows.Forms.Button();
            this.paramStaDis = new System.Windows.Forms.Label();
            this.tabParam.SuspendLayout();
            this.tabPA.SuspendLayout();
            this.tabP3.SuspendLayout();
            this.tabP4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridP3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridP4)).BeginInit();
            this.SuspendLayout();
            // 
            // tabParam
            // 
            this.tabParam.Controls.Add(this.tabPA);
            this.tabParam.Controls.Add(this.tabP3);
            this.tabParam.Controls.Add(this.tabP4);
            this.tabParam.Location = new System.Drawing.Point(12, 12);
            this.tabParam.Name = "tabParam";
            this.tabParam.SelectedIndex = 0;
            this.tabParam.Size = new System.Drawing.Size(310, 330);
            this.tabParam.TabIndex = 0;
            // 
            // tabPA
            // 
            this.tabPA.Controls.Add(this.gridPA);
            this.tabPA.Location = new System.Drawing.Point(4, 22);
            this.tabPA.Name = "tabPA";
            this.tabPA.Padding = new System.Windows.Forms.Padding(3);
            this.tabPA.Size = new System.Drawing.Size(302, 304);
            this.tabPA.TabIndex = 0;
            this.tabPA.Text = "PA";
            this.tabPA.UseVisualStyleBackColor = true;
            // 
            // gridPA
            // 
            this.gridPA.AllowUserToAddRows = false;
            this.gridPA.AllowUserToDeleteRows = false;
            this.gridPA.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPA.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPAName,
            this.colPAValue});
            this.gridPA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPA.Location = new System.Drawing.Point(3, 3);
            this.gridPA.Name = "gridPA";
            this.gridPA.RowHeadersVisible = false;
            this.gridPA.RowTemplate.Height = 23;
            this.gridPA.Size = new System.Drawing.Size(296, 298);
            this.gridPA.TabIndex = 0;
            // 
            // colPAName
            // 
            this.colPAName.HeaderText = "Parameter";
            this.colPAName.Name = "colPAName";
            this.colPAName.ReadOnly = true;
            // 
            // colPAValue
            // 
            this.colPAValue.HeaderText = "Value";
            this.colPAValue.Name = "colPAValue";
            // 
            // tabP3
            // 
            this.tabP3.Controls.Add(this.gridP3);
            this.tabP3.Location = new System.Drawing.Point(4, 22);
            this.tabP3.Name = "tabP3";
            this.tabP3.Padding = new System.Windows.Forms.Padding(3);
            this.tabP3.Size = new System.Drawing.Size(302, 304);
            this.tabP3.TabIndex = 1;
            this.tabP3.Text = "P3";
            this.tabP3.UseVisualStyleBackColor = true;
            // 
            // gridP3
            // 
            this.gridP3.AllowUserToAddRows = false;
            this.gridP3.AllowUserToDeleteRows = false;
            this.gridP3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridP3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colP3Name,
            this.colP3Value});
            this.gridP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridP3.Location = new System.Drawing.Point(3, 3);
            this.gridP3.Name = "gridP3";
            this.gridP3.RowHeadersVisible = false;
            this.gridP3.RowTemplate.Height = 23;
            this.gridP3.Size = new System.Drawing.Size(296, 298);
            this.gridP3.TabIndex = 0;
            // 
            // colP3Name
            // 
            this.colP3Name.HeaderText = "Parameter";
            this.colP3Name.Name = "colP3Name";
            this.colP3Name.ReadOnly = true;
            // 
            // colP3Value
            // 
            this.colP3Value.HeaderText = "Value";
            this.colP3Value.Name = "colP3Value";
            // 
            // tabP4
            // 
            this.tabP4.Controls.Add(this.gridP4);
            this.tabP4.Location = new System.Drawing.Point(4, 22);
            this.tabP4.Name = "tabP4";
            this.tabP4.Padding = new System.Windows.Forms.Padding(3);
            this.tabP4.Size = new System.Drawing.Size(302, 304);
            this.tabP4.TabIndex = 2;
            this.tabP4.Text = "P4";
            this.tabP4.UseVisualStyleBackColor = true;
            // 
            // gridP4
            // 
            this.gridP4.AllowUserToAddRows = false;
            this.gridP4.AllowUserToDeleteRows = false;
            this.gridP4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridP4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colP4Name,
            this.colP4Value});
            this.gridP4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridP4.Location = new System.Drawing.Point(3, 3);
            this.gridP4.Name = "gridP4";
            this.gridP4.RowHeadersVisible = false;
            this.gridP4.RowTemplate.Height = 23;
            this.gridP4.Size = new System.Drawing.Size(296, 298);
            this.gridP4.TabIndex = 0;
            // 
            // colP4Name
            // 
            this.colP4Name.HeaderText = "Parameter";
            this.colP4Name.Name = "colP4Name";
            this.colP4Name.ReadOnly = true;
            // 
            // colP4Value
            // 
            this.colP4Value.HeaderText = "Value";
            this.colP4Value.Name = "colP4Value";
            // 
            // button_Read
            // 
            this.button_Read.Location = new System.Drawing.Point(12, 352);
            this.button_Read.Name = "button_Read";
            this.button_Read.Size = new System.Drawing.Size(100, 30);
            this.button_Read.TabIndex = 1;
            this.button_Read.Text = "Read";
            this.button_Read.UseVisualStyleBackColor = true;
            this.button_Read.Click += new System.EventHandler(this.button_Read_Click);
            // 
            // button_Write
            // 
            this.button_Write.Location = new System.Drawing.Point(128, 352);
            this.button_Write.Name = "button_Write";
            this.button_Write.Size = new System.Drawing.Size(100, 30);
            this.button_Write.TabIndex = 2;
            this.button_Write.Text = "Write";
            this.button_Write.UseVisualStyleBackColor = true;
            this.button_Write.Click += new System.EventHandler(this.button_Write_Click);
            // 
            // paramStaDis
            // 
            this.paramStaDis.AutoSize = true;
            this.paramStaDis.Location = new System.Drawing.Point(12, 395);
            this.paramStaDis.Name = "paramStaDis";
            this.paramStaDis.Size = new System.Drawing.Size(65, 12);
            this.paramStaDis.TabIndex = 3;
            this.paramStaDis.Text = "Not operating";
            // 
            // ParamChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 421);
            this.Controls.Add(this.paramStaDis);
            this.Controls.Add(this.button_Write);
            this.Controls.Add(this.button_Read);
            this.Controls.Add(this.tabParam);
            this.Name = "ParamChild";
            this.Text = "Edit Parameters";
            this.Load += new System.EventHandler(this.ParamChild_Load);
            this.tabParam.ResumeLayout(false);
            this.tabPA.ResumeLayout(false);
            this.tabP3.ResumeLayout(false);
            this.tabP4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridP3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridP4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabParam;
        private System.Windows.Forms.TabPage tabPA;
        private System.Windows.Forms.DataGridView gridPA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPAName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPAValue;
        private System.Windows.Forms.TabPage tabP3;
        private System.Windows.Forms.DataGridView gridP3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP3Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP3Value;
        private System.Windows.Forms.TabPage tabP4;
        private System.Windows.Forms.DataGridView gridP4;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP4Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn colP4Value;
        private System.Windows.Forms.Button button_Read;
        private System.Windows.Forms.Button button_Write;
        public System.Windows.Forms.Label paramStaDis;
    }
}
