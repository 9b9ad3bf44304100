namespace QuariNex
{
    partial class FormAddRig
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
            this.label_fileName = new System.Windows.Forms.Label();
            this.textBox_fileName = new System.Windows.Forms.TextBox();
            this.label_id = new System.Windows.Forms.Label();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.label_password = new System.Windows.Forms.Label();
            this.textBox_password = new System.Windows.Forms.TextBox();
            this.label_group = new System.Windows.Forms.Label();
            this.comboBox_group = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ip
            // 
            this.label_ip.AutoSize = true;
            this.label_ip.Location = new System.Drawing.Point(20, 23);
            this.label_ip.Name = "label_ip";
            this.label_ip.Size = new System.Drawing.Size(46, 17);
            this.label_ip.TabIndex = 0;
            this.label_ip.Text = "IP地址";
            // 
            // ipAddressControl_ip
            // 
            this.ipAddressControl_ip.Location = new System.Drawing.Point(100, 20);
            this.ipAddressControl_ip.Name = "ipAddressControl_ip";
            this.ipAddressControl_ip.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_ip.TabIndex = 1;
            // 
            // label_fileName
            // 
            this.label_fileName.AutoSize = true;
            this.label_fileName.Location = new System.Drawing.Point(20, 63);
            this.label_fileName.Name = "label_fileName";
            this.label_fileName.Size = new System.Drawing.Size(46, 17);
            this.label_fileName.TabIndex = 2;
            this.label_fileName.Text = "文件名";
            // 
            // textBox_fileName
            // 
            this.textBox_fileName.Location = new System.Drawing.Point(100, 60);
            this.textBox_fileName.Name = "textBox_fileName";
            this.textBox_fileName.Size = new System.Drawing.Size(200, 23);
            this.textBox_fileName.TabIndex = 3;
            // 
            // label_id
            // 
            this.label_id.AutoSize = true;
            this.label_id.Location = new System.Drawing.Point(20, 103);
            this.label_id.Name = "label_id";
            this.label_id.Size = new System.Drawing.Size(46, 17);
            this.label_id.TabIndex = 4;
            this.label_id.Text = "矿机ID";
            // 
            // textBox_id
            // 
            this.textBox_id.Location = new System.Drawing.Point(100, 100);
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.Size = new System.Drawing.Size(200, 23);
            this.textBox_id.TabIndex = 5;
            // 
            // label_password
            // 
            this.label_password.AutoSize = true;
            this.label_password.Location = new System.Drawing.Point(20, 143);
            this.label_password.Name = "label_password";
            this.label_password.Size = new System.Drawing.Size(60, 17);
            this.label_password.TabIndex = 6;
            this.label_password.Text = "矿机密码";
            // 
            // textBox_password
            // 
            this.textBox_password.Location = new System.Drawing.Point(100, 140);
            this.textBox_password.Name = "textBox_password";
            this.textBox_password.Size = new System.Drawing.Size(200, 23);
            this.textBox_password.TabIndex = 7;
            // 
            // label_group
            // 
            this.label_group.AutoSize = true;
            this.label_group.Location = new System.Drawing.Point(20, 183);
            this.label_group.Name = "label_group";
            this.label_group.Size = new System.Drawing.Size(32, 17);
            this.label_group.TabIndex = 8;
            this.label_group.Text = "分组";
            // 
            // comboBox_group
            // 
            this.comboBox_group.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_group.FormattingEnabled = true;
            this.comboBox_group.Location = new System.Drawing.Point(100, 180);
            this.comboBox_group.Name = "comboBox_group";
            this.comboBox_group.Size = new System.Drawing.Size(200, 23);
            this.comboBox_group.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(130, 215);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 30);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 215);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormAddRig
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 265);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.comboBox_group);
            this.Controls.Add(this.label_group);
            this.Controls.Add(this.textBox_password);
            this.Controls.Add(this.label_password);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_fileName);
            this.Controls.Add(this.label_fileName);
            this.Controls.Add(this.ipAddressControl_ip);
            this.Controls.Add(this.label_ip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddRig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加矿机";
            this.Load += new System.EventHandler(this.FormAddRig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_ip;
        private IPAddressControlLib.IPAddressControl ipAddressControl_ip;
        private System.Windows.Forms.Label label_fileName;
        private System.Windows.Forms.TextBox textBox_fileName;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.TextBox textBox_id;
        private System.Windows.Forms.Label label_password;
        private System.Windows.Forms.TextBox textBox_password;
        private System.Windows.Forms.Label label_group;
        private System.Windows.Forms.ComboBox comboBox_group;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
