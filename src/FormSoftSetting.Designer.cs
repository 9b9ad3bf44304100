namespace QuariNex
{
    partial class FormSoftSetting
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
            this.label_pool = new System.Windows.Forms.Label();
            this.textBox_pool = new System.Windows.Forms.TextBox();
            this.label_mask = new System.Windows.Forms.Label();
            this.ipAddressControl_mask = new IPAddressControlLib.IPAddressControl();
            this.label_router = new System.Windows.Forms.Label();
            this.ipAddressControl_router = new IPAddressControlLib.IPAddressControl();
            this.label_dns0 = new System.Windows.Forms.Label();
            this.ipAddressControl_dns0 = new IPAddressControlLib.IPAddressControl();
            this.label_dns1 = new System.Windows.Forms.Label();
            this.ipAddressControl_dns1 = new IPAddressControlLib.IPAddressControl();
            this.label_next = new System.Windows.Forms.Label();
            this.ipAddressControl_next = new IPAddressControlLib.IPAddressControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_pool
            // 
            this.label_pool.AutoSize = true;
            this.label_pool.Location = new System.Drawing.Point(20, 27);
            this.label_pool.Name = "label_pool";
            this.label_pool.Size = new System.Drawing.Size(56, 17);
            this.label_pool.TabIndex = 0;
            this.label_pool.Text = "地址池：";
            // 
            // textBox_pool
            // 
            this.textBox_pool.Location = new System.Drawing.Point(106, 24);
            this.textBox_pool.Name = "textBox_pool";
            this.textBox_pool.Size = new System.Drawing.Size(200, 23);
            this.textBox_pool.TabIndex = 1;
            // 
            // label_mask
            // 
            this.label_mask.AutoSize = true;
            this.label_mask.Location = new System.Drawing.Point(20, 67);
            this.label_mask.Name = "label_mask";
            this.label_mask.Size = new System.Drawing.Size(68, 17);
            this.label_mask.TabIndex = 2;
            this.label_mask.Text = "子网掩码：";
            // 
            // ipAddressControl_mask
            // 
            this.ipAddressControl_mask.Location = new System.Drawing.Point(106, 64);
            this.ipAddressControl_mask.Name = "ipAddressControl_mask";
            this.ipAddressControl_mask.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_mask.TabIndex = 3;
            // 
            // label_router
            // 
            this.label_router.AutoSize = true;
            this.label_router.Location = new System.Drawing.Point(20, 107);
            this.label_router.Name = "label_router";
            this.label_router.Size = new System.Drawing.Size(44, 17);
            this.label_router.TabIndex = 4;
            this.label_router.Text = "网关：";
            // 
            // ipAddressControl_router
            // 
            this.ipAddressControl_router.Location = new System.Drawing.Point(106, 104);
            this.ipAddressControl_router.Name = "ipAddressControl_router";
            this.ipAddressControl_router.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_router.TabIndex = 5;
            // 
            // label_dns0
            // 
            this.label_dns0.AutoSize = true;
            this.label_dns0.Location = new System.Drawing.Point(20, 147);
            this.label_dns0.Name = "label_dns0";
            this.label_dns0.Size = new System.Drawing.Size(65, 17);
            this.label_dns0.TabIndex = 6;
            this.label_dns0.Text = "首选DNS：";
            // 
            // ipAddressControl_dns0
            // 
            this.ipAddressControl_dns0.Location = new System.Drawing.Point(106, 144);
            this.ipAddressControl_dns0.Name = "ipAddressControl_dns0";
            this.ipAddressControl_dns0.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_dns0.TabIndex = 7;
            // 
            // label_dns1
            // 
            this.label_dns1.AutoSize = true;
            this.label_dns1.Location = new System.Drawing.Point(20, 187);
            this.label_dns1.Name = "label_dns1";
            this.label_dns1.Size = new System.Drawing.Size(65, 17);
            this.label_dns1.TabIndex = 8;
            this.label_dns1.Text = "备用DNS：";
            // 
            // ipAddressControl_dns1
            // 
            this.ipAddressControl_dns1.Location = new System.Drawing.Point(106, 184);
            this.ipAddressControl_dns1.Name = "ipAddressControl_dns1";
            this.ipAddressControl_dns1.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_dns1.TabIndex = 9;
            // 
            // label_next
            // 
            this.label_next.AutoSize = true;
            this.label_next.Location = new System.Drawing.Point(20, 227);
            this.label_next.Name = "label_next";
            this.label_next.Size = new System.Drawing.Size(80, 17);
            this.label_next.TabIndex = 10;
            this.label_next.Text = "启动服务器：";
            // 
            // ipAddressControl_next
            // 
            this.ipAddressControl_next.Location = new System.Drawing.Point(106, 224);
            this.ipAddressControl_next.Name = "ipAddressControl_next";
            this.ipAddressControl_next.Size = new System.Drawing.Size(200, 23);
            this.ipAddressControl_next.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(106, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormSoftSetting
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 316);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ipAddressControl_next);
            this.Controls.Add(this.label_next);
            this.Controls.Add(this.ipAddressControl_dns1);
            this.Controls.Add(this.label_dns1);
            this.Controls.Add(this.ipAddressControl_dns0);
            this.Controls.Add(this.label_dns0);
            this.Controls.Add(this.ipAddressControl_router);
            this.Controls.Add(this.label_router);
            this.Controls.Add(this.ipAddressControl_mask);
            this.Controls.Add(this.label_mask);
            this.Controls.Add(this.textBox_pool);
            this.Controls.Add(this.label_pool);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSoftSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label_pool;
        private System.Windows.Forms.TextBox textBox_pool;
        private System.Windows.Forms.Label label_mask;
        private IPAddressControlLib.IPAddressControl ipAddressControl_mask;
        private System.Windows.Forms.Label label_router;
        private IPAddressControlLib.IPAddressControl ipAddressControl_router;
        private System.Windows.Forms.Label label_dns0;
        private IPAddressControlLib.IPAddressControl ipAddressControl_dns0;
        private System.Windows.Forms.Label label_dns1;
        private IPAddressControlLib.IPAddressControl ipAddressControl_dns1;
        private System.Windows.Forms.Label label_next;
        private IPAddressControlLib.IPAddressControl ipAddressControl_next;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
