namespace QuariNex
{
    partial class FormConfig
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
            this.label_start = new System.Windows.Forms.Label();
            this.ipAddressControl_start = new IPAddressControlLib.IPAddressControl();
            this.label_end = new System.Windows.Forms.Label();
            this.ipAddressControl_end = new IPAddressControlLib.IPAddressControl();
            this.label_group = new System.Windows.Forms.Label();
            this.comboBox_group = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_start
            // 
            this.label_start.AutoSize = true;
            this.label_start.Location = new System.Drawing.Point(20, 27);
            this.label_start.Name = "label_start";
            this.label_start.Size = new System.Drawing.Size(58, 17);
            this.label_start.TabIndex = 0;
            this.label_start.Text = "起始IP：";
            // 
            // ipAddressControl_start
            // 
            this.ipAddressControl_start.Location = new System.Drawing.Point(84, 24);
            this.ipAddressControl_start.Name = "ipAddressControl_start";
            this.ipAddressControl_start.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_start.TabIndex = 1;
            // 
            // label_end
            // 
            this.label_end.AutoSize = true;
            this.label_end.Location = new System.Drawing.Point(20, 67);
            this.label_end.Name = "label_end";
            this.label_end.Size = new System.Drawing.Size(58, 17);
            this.label_end.TabIndex = 2;
            this.label_end.Text = "结束IP：";
            // 
            // ipAddressControl_end
            // 
            this.ipAddressControl_end.Location = new System.Drawing.Point(84, 64);
            this.ipAddressControl_end.Name = "ipAddressControl_end";
            this.ipAddressControl_end.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_end.TabIndex = 3;
            // 
            // label_group
            // 
            this.label_group.AutoSize = true;
            this.label_group.Location = new System.Drawing.Point(20, 107);
            this.label_group.Name = "label_group";
            this.label_group.Size = new System.Drawing.Size(44, 17);
            this.label_group.TabIndex = 4;
            this.label_group.Text = "分组：";
            // 
            // comboBox_group
            // 
            this.comboBox_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_group.FormattingEnabled = true;
            this.comboBox_group.Location = new System.Drawing.Point(84, 104);
            this.comboBox_group.Name = "comboBox_group";
            this.comboBox_group.Size = new System.Drawing.Size(200, 25);
            this.comboBox_group.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(84, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(209, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(310, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBox_group);
            this.Controls.Add(this.label_group);
            this.Controls.Add(this.ipAddressControl_end);
            this.Controls.Add(this.label_end);
            this.Controls.Add(this.ipAddressControl_start);
            this.Controls.Add(this.label_start);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置向导";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_start;
        private IPAddressControlLib.IPAddressControl ipAddressControl_start;
        private System.Windows.Forms.Label label_end;
        private IPAddressControlLib.IPAddressControl ipAddressControl_end;
        private System.Windows.Forms.Label label_group;
        private System.Windows.Forms.ComboBox comboBox_group;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
