namespace ServoConfig
{
    partial class ParamSingle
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
            this.PA1 = new System.Windows.Forms.Label();
            this.PA2 = new System.Windows.Forms.Label();
            this.PA3 = new System.Windows.Forms.Label();
            this.PA4 = new System.Windows.Forms.Label();
            this.PA1_NUM = new System.Windows.Forms.TextBox();
            this.PA2_NUM = new System.Windows.Forms.TextBox();
            this.PA3_NUM = new System.Windows.Forms.TextBox();
            this.PA4_NUM = new System.Windows.Forms.TextBox();
            this.PA1_V = new System.Windows.Forms.Label();
            this.PA2_V = new System.Windows.Forms.Label();
            this.PA3_V = new System.Windows.Forms.Label();
            this.PA4_V = new System.Windows.Forms.Label();
            this.PA1_VALUE = new System.Windows.Forms.TextBox();
            this.PA4_VALUE = new System.Windows.Forms.TextBox();
            this.PA3_VALUE = new System.Windows.Forms.TextBox();
            this.PA2_VALUE = new System.Windows.Forms.TextBox();
            this.WRITE_PA1 = new System.Windows.Forms.Button();
            this.WRITE_PA4 = new System.Windows.Forms.Button();
            this.WRITE_PA3 = new System.Windows.Forms.Button();
            this.WRITE_PA2 = new System.Windows.Forms.Button();
            this.ParamEditLog = new System.Windows.Forms.TextBox();
            this.button_Delete_Last = new System.Windows.Forms.Button();
            this.button_Clear_Cache = new System.Windows.Forms.Button();
            this.button_Open_Cache = new System.Windows.Forms.Button();
            this.button_WriteToDrv = new System.Windows.Forms.Button();
            this.Display_Cache = new System.Windows.Forms.TextBox();
            this.button_save_cache = new System.Windows.Forms.Button();
            this.saveSParamDialog = new System.Windows.Forms.SaveFileDialog();
            this.openSParamDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // PA1
            // 
            this.PA1.AutoSize = true;
            this.PA1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA1.Location = new System.Drawing.Point(49, 34);
            this.PA1.Name = "PA1";
            this.PA1.Size = new System.Drawing.Size(120, 16);
            this.PA1.TabIndex = 0;
            this.PA1.Text = "PA Number：";
            // 
            // PA2
            // 
            this.PA2.AutoSize = true;
            this.PA2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA2.Location = new System.Drawing.Point(47, 86);
            this.PA2.Name = "PA2";
            this.PA2.Size = new System.Drawing.Size(128, 16);
            this.PA2.TabIndex = 1;
            this.PA2.Text = "P2 Number：";
            this.PA2.Visible = false;
            // 
            // PA3
            // 
            this.PA3.AutoSize = true;
            this.PA3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA3.Location = new System.Drawing.Point(47, 86);
            this.PA3.Name = "PA3";
            this.PA3.Size = new System.Drawing.Size(120, 16);
            this.PA3.TabIndex = 2;
            this.PA3.Text = "P3 Number：";
            // 
            // PA4
            // 
            this.PA4.AutoSize = true;
            this.PA4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA4.Location = new System.Drawing.Point(47, 139);
            this.PA4.Name = "PA4";
            this.PA4.Size = new System.Drawing.Size(120, 16);
            this.PA4.TabIndex = 3;
            this.PA4.Text = "P4 Number：";
            // 
            // PA1_NUM
            // 
            this.PA1_NUM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA1_NUM.Location = new System.Drawing.Point(161, 31);
            this.PA1_NUM.Name = "PA1_NUM";
            this.PA1_NUM.Size = new System.Drawing.Size(100, 26);
            this.PA1_NUM.TabIndex = 4;
            // 
            // PA2_NUM
            // 
            this.PA2_NUM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA2_NUM.Location = new System.Drawing.Point(161, 83);
            this.PA2_NUM.Name = "PA2_NUM";
            this.PA2_NUM.Size = new System.Drawing.Size(100, 26);
            this.PA2_NUM.TabIndex = 5;
            this.PA2_NUM.Visible = false;
            // 
            // PA3_NUM
            // 
            this.PA3_NUM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA3_NUM.Location = new System.Drawing.Point(161, 83);
            this.PA3_NUM.Name = "PA3_NUM";
            this.PA3_NUM.Size = new System.Drawing.Size(100, 26);
            this.PA3_NUM.TabIndex = 6;
            // 
            // PA4_NUM
            // 
            this.PA4_NUM.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA4_NUM.Location = new System.Drawing.Point(161, 136);
            this.PA4_NUM.Name = "PA4_NUM";
            this.PA4_NUM.Size = new System.Drawing.Size(100, 26);
            this.PA4_NUM.TabIndex = 7;
            // 
            // PA1_V
            // 
            this.PA1_V.AutoSize = true;
            this.PA1_V.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA1_V.Location = new System.Drawing.Point(296, 34);
            this.PA1_V.Name = "PA1_V";
            this.PA1_V.Size = new System.Drawing.Size(72, 16);
            this.PA1_V.TabIndex = 8;
            this.PA1_V.Text = "Value：";
            // 
            // PA2_V
            // 
            this.PA2_V.AutoSize = true;
            this.PA2_V.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA2_V.Location = new System.Drawing.Point(296, 86);
            this.PA2_V.Name = "PA2_V";
            this.PA2_V.Size = new System.Drawing.Size(72, 16);
            this.PA2_V.TabIndex = 9;
            this.PA2_V.Text = "Value：";
            this.PA2_V.Visible = false;
            // 
            // PA3_V
            // 
            this.PA3_V.AutoSize = true;
            this.PA3_V.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA3_V.Location = new System.Drawing.Point(296, 86);
            this.PA3_V.Name = "PA3_V";
            this.PA3_V.Size = new System.Drawing.Size(72, 16);
            this.PA3_V.TabIndex = 10;
            this.PA3_V.Text = "Value：";
            // 
            // PA4_V
            // 
            this.PA4_V.AutoSize = true;
            this.PA4_V.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA4_V.Location = new System.Drawing.Point(296, 139);
            this.PA4_V.Name = "PA4_V";
            this.PA4_V.Size = new System.Drawing.Size(72, 16);
            this.PA4_V.TabIndex = 11;
            this.PA4_V.Text = "Value：";
            // 
            // PA1_VALUE
            // 
            this.PA1_VALUE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA1_VALUE.Location = new System.Drawing.Point(358, 31);
            this.PA1_VALUE.Name = "PA1_VALUE";
            this.PA1_VALUE.Size = new System.Drawing.Size(100, 26);
            this.PA1_VALUE.TabIndex = 12;
            // 
            // PA4_VALUE
            // 
            this.PA4_VALUE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA4_VALUE.Location = new System.Drawing.Point(358, 136);
            this.PA4_VALUE.Name = "PA4_VALUE";
            this.PA4_VALUE.Size = new System.Drawing.Size(100, 26);
            this.PA4_VALUE.TabIndex = 13;
            // 
            // PA3_VALUE
            // 
            this.PA3_VALUE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA3_VALUE.Location = new System.Drawing.Point(358, 83);
            this.PA3_VALUE.Name = "PA3_VALUE";
            this.PA3_VALUE.Size = new System.Drawing.Size(100, 26);
            this.PA3_VALUE.TabIndex = 14;
            // 
            // PA2_VALUE
            // 
            this.PA2_VALUE.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PA2_VALUE.Location = new System.Drawing.Point(358, 83);
            this.PA2_VALUE.Name = "PA2_VALUE";
            this.PA2_VALUE.Size = new System.Drawing.Size(100, 26);
            this.PA2_VALUE.TabIndex = 15;
            this.PA2_VALUE.Visible = false;
            // 
            // WRITE_PA1
            // 
            this.WRITE_PA1.Location = new System.Drawing.Point(558, 21);
            this.WRITE_PA1.Name = "WRITE_PA1";
            this.WRITE_PA1.Size = new System.Drawing.Size(168, 46);
            this.WRITE_PA1.TabIndex = 16;
            this.WRITE_PA1.Text = "Write PA value to cache";
            this.WRITE_PA1.UseVisualStyleBackColor = true;
            this.WRITE_PA1.Click += new System.EventHandler(this.WRITE_PA1_Click);
            // 
            // WRITE_PA4
            // 
            this.WRITE_PA4.Location = new System.Drawing.Point(558, 127);
            this.WRITE_PA4.Name = "WRITE_PA4";
            this.WRITE_PA4.Size = new System.Drawing.Size(168, 44);
            this.WRITE_PA4.TabIndex = 17;
            this.WRITE_PA4.Text = "Write P4 value to cache";
            this.WRITE_PA4.UseVisualStyleBackColor = true;
            this.WRITE_PA4.Click += new System.EventHandler(this.WRITE_PA4_Click);
            // 
            // WRITE_PA3
            // 
            this.WRITE_PA3.Location = new System.Drawing.Point(558, 73);
            this.WRITE_PA3.Name = "WRITE_PA3";
            this.WRITE_PA3.Size = new System.Drawing.Size(168, 46);
            this.WRITE_PA3.TabIndex = 18;
            this.WRITE_PA3.Text = "Write P3 value to cache";
            this.WRITE_PA3.UseVisualStyleBackColor = true;
            this.WRITE_PA3.Click += new System.EventHandler(this.WRITE_PA3_Click);
            // 
            // WRITE_PA2
            // 
            this.WRITE_PA2.Location = new System.Drawing.Point(558, 177);
            this.WRITE_PA2.Name = "WRITE_PA2";
            this.WRITE_PA2.Size = new System.Drawing.Size(168, 46);
            this.WRITE_PA2.TabIndex = 19;
            this.WRITE_PA2.Text = "Write PA2 value to cache";
            this.WRITE_PA2.UseVisualStyleBackColor = true;
            this.WRITE_PA2.Visible = false;
            this.WRITE_PA2.Click += new System.EventHandler(this.WRITE_PA2_Click);
            // 
            // ParamEditLog
            // 
            this.ParamEditLog.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ParamEditLog.Location = new System.Drawing.Point(750, 21);
            this.ParamEditLog.Multiline = true;
            this.ParamEditLog.Name = "ParamEditLog";
            this.ParamEditLog.ReadOnly = true;
            this.ParamEditLog.Size = new System.Drawing.Size(485, 762);
            this.ParamEditLog.TabIndex = 20;
            this.ParamEditLog.Text = "Log:";
            // 
            // button_Delete_Last
            // 
            this.button_Delete_Last.Location = new System.Drawing.Point(52, 185);
            this.button_Delete_Last.Name = "button_Delete_Last";
            this.button_Delete_Last.Size = new System.Drawing.Size(157, 43);
            this.button_Delete_Last.TabIndex = 21;
            this.button_Delete_Last.Text = "Remove the last parameter from the cache";
            this.button_Delete_Last.UseVisualStyleBackColor = true;
            this.button_Delete_Last.Click += new System.EventHandler(this.button_Delete_Last_Click);
            // 
            // button_Clear_Cache
            // 
            this.button_Clear_Cache.Location = new System.Drawing.Point(52, 255);
            this.button_Clear_Cache.Name = "button_Clear_Cache";
            this.button_Clear_Cache.Size = new System.Drawing.Size(157, 43);
            this.button_Clear_Cache.TabIndex = 22;
            this.button_Clear_Cache.Text = "Empty the cache";
            this.button_Clear_Cache.UseVisualStyleBackColor = true;
            this.button_Clear_Cache.Click += new System.EventHandler(this.button_Clear_Cache_Click);
            // 
            // button_Open_Cache
            // 
            this.button_Open_Cache.Location = new System.Drawing.Point(301, 185);
            this.button_Open_Cache.Name = "button_Open_Cache";
            this.button_Open_Cache.Size = new System.Drawing.Size(157, 43);
            this.button_Open_Cache.TabIndex = 23;
            this.button_Open_Cache.Text = "Open local cache parameters";
            this.button_Open_Cache.UseVisualStyleBackColor = true;
            this.button_Open_Cache.Click += new System.EventHandler(this.button_Open_Cache_Click);
            // 
            // button_WriteToDrv
            // 
            this.button_WriteToDrv.Location = new System.Drawing.Point(558, 236);
            this.button_WriteToDrv.Name = "button_WriteToDrv";
            this.button_WriteToDrv.Size = new System.Drawing.Size(168, 43);
            this.button_WriteToDrv.TabIndex = 24;
            this.button_WriteToDrv.Text = "Write drive";
            this.button_WriteToDrv.UseVisualStyleBackColor = true;
            this.button_WriteToDrv.Click += new System.EventHandler(this.button_WriteToDrv_Click);
            // 
            // Display_Cache
            // 
            this.Display_Cache.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Display_Cache.Location = new System.Drawing.Point(52, 321);
            this.Display_Cache.Multiline = true;
            this.Display_Cache.Name = "Display_Cache";
            this.Display_Cache.ReadOnly = true;
            this.Display_Cache.Size = new System.Drawing.Size(674, 462);
            this.Display_Cache.TabIndex = 25;
            this.Display_Cache.Text = "The parameter in the current cache is empty。";
            // 
            // button_save_cache
            // 
            this.button_save_cache.Location = new System.Drawing.Point(301, 255);
            this.button_save_cache.Name = "button_save_cache";
            this.button_save_cache.Size = new System.Drawing.Size(157, 43);
            this.button_save_cache.TabIndex = 26;
            this.button_save_cache.Text = "Save cache parameters as";
            this.button_save_cache.UseVisualStyleBackColor = true;
            this.button_save_cache.Click += new System.EventHandler(this.button_save_cache_Click);
            // 
            // ParamSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1266, 795);
            this.Controls.Add(this.button_save_cache);
            this.Controls.Add(this.Display_Cache);
            this.Controls.Add(this.button_WriteToDrv);
            this.Controls.Add(this.button_Open_Cache);
            this.Controls.Add(this.button_Clear_Cache);
            this.Controls.Add(this.button_Delete_Last);
            this.Controls.Add(this.ParamEditLog);
            this.Controls.Add(this.WRITE_PA2);
            this.Controls.Add(this.WRITE_PA3);
            this.Controls.Add(this.WRITE_PA4);
            this.Controls.Add(this.WRITE_PA1);
            this.Controls.Add(this.PA2_VALUE);
            this.Controls.Add(this.PA3_VALUE);
            this.Controls.Add(this.PA4_VALUE);
            this.Controls.Add(this.PA1_VALUE);
            this.Controls.Add(this.PA4_V);
            this.Controls.Add(this.PA3_V);
            this.Controls.Add(this.PA2_V);
            this.Controls.Add(this.PA1_V);
            this.Controls.Add(this.PA4_NUM);
            this.Controls.Add(this.PA3_NUM);
            this.Controls.Add(this.PA2_NUM);
            this.Controls.Add(this.PA1_NUM);
            this.Controls.Add(this.PA4);
            this.Controls.Add(this.PA3);
            this.Controls.Add(this.PA2);
            this.Controls.Add(this.PA1);
            this.Name = "ParamSingle";
            this.Text = "Discontinuous parameter modification interface";
            this.Load += new System.EventHandler(this.ParamSingle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label PA1;
        private System.Windows.Forms.Label PA2;
        private System.Windows.Forms.Label PA3;
        private System.Windows.Forms.Label PA4;
        private System.Windows.Forms.TextBox PA1_NUM;
        private System.Windows.Forms.TextBox PA2_NUM;
        private System.Windows.Forms.TextBox PA3_NUM;
        private System.Windows.Forms.TextBox PA4_NUM;
        private System.Windows.Forms.Label PA1_V;
        private System.Windows.Forms.Label PA2_V;
        private System.Windows.Forms.Label PA3_V;
        private System.Windows.Forms.Label PA4_V;
        private System.Windows.Forms.TextBox PA1_VALUE;
        private System.Windows.Forms.TextBox PA4_VALUE;
        private System.Windows.Forms.TextBox PA3_VALUE;
        private System.Windows.Forms.TextBox PA2_VALUE;
        private System.Windows.Forms.Button WRITE_PA1;
        private System.Windows.Forms.Button WRITE_PA4;
        private System.Windows.Forms.Button WRITE_PA3;
        private System.Windows.Forms.Button WRITE_PA2;
        public System.Windows.Forms.TextBox ParamEditLog;
        private System.Windows.Forms.Button button_Delete_Last;
        private System.Windows.Forms.Button button_Clear_Cache;
        private System.Windows.Forms.Button button_Open_Cache;
        private System.Windows.Forms.Button button_WriteToDrv;
        private System.Windows.Forms.TextBox Display_Cache;
        private System.Windows.Forms.Button button_save_cache;
        private System.Windows.Forms.SaveFileDialog saveSParamDialog;
        private System.Windows.Forms.OpenFileDialog openSParamDialog;
    }
}
