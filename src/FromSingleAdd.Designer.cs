namespace QuariNex
{
    partial class FromSingleAdd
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
            this.label_ip = new System.Windows.Forms.Label();
            this.ipAddressControl_ip = new IPAddressControlLib.IPAddressControl();
            this.label_mac = new System.Windows.Forms.Label();
            this.textBox_mac = new System.Windows.Forms.TextBox();
            this.label_group = new System.Windows.Forms.Label();
            this.comboBox_group = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.Location = new System.Drawing.Point(20, 27);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(58, 17);
            this.label_ip.TabIndex = 0;
            this.label_ip.Text = "IP地址：";
            // 
            // ipAddressControl_ip
            // 
            this.ipAddressControl_ip.Location = new System.Drawing.Point(91, 24);
            this.ipAddressControl_ip.Name = "ipAddressControl_ip";
            this.ipAddressControl_ip.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_ip.TabIndex = 1;
            // 
            // label_mac
            // 
            this.label_mac.AutoSize = true;
            this.label_mac.Location = new System.Drawing.Point(20, 67);
            this.label_mac.Name = "label_mac";
            this.label_mac.Size = new System.Drawing.Size(65, 17);
            this.label_mac.TabIndex = 2;
            this.label_mac.Text = "MAC地址：";
            // 
            // textBox_mac
            // 
            this.textBox_mac.Location = new System.Drawing.Point(91, 64);
            this.textBox_mac.Name = "textBox_mac";
            this.textBox_mac.Size = new System.Drawing.Size(200, 23);
            this.textBox_mac.TabIndex = 3;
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
            this.comboBox_group.Location = new System.Drawing.Point(91, 104);
            this.comboBox_group.Name = "comboBox_group";
            this.comboBox_group.Size = new System.Drawing.Size(200, 25);
            this.comboBox_group.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(91, 150);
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
            this.btnCancel.Location = new System.Drawing.Point(216, 150);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FromSingleAdd
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(317, 196);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBox_group);
            this.Controls.Add(this.label_group);
            this.Controls.Add(this.textBox_mac);
            this.Controls.Add(this.label_mac);
            this.Controls.Add(this.ipAddressControl_ip);
            this.Controls.Add(this.label_ip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FromSingleAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "单台添加";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_ip;
        private IPAddressControlLib.IPAddressControl ipAddressControl_ip;
        private System.Windows.Forms.Label label_mac;
        private System.Windows.Forms.TextBox textBox_mac;
        private System.Windows.Forms.Label label_group;
        private System.Windows.Forms.ComboBox comboBox_group;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
