namespace JaldeDor
{
    partial class frmCloudConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.lvKeys = new System.Windows.Forms.ListView();
            this.chCloudName = new System.Windows.Forms.ColumnHeader();
            this.chWebServer = new System.Windows.Forms.ColumnHeader();
            this.chIdentifier = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCloudName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtWebServer = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtAccessKeyId = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccessKeySecret = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtIdentifier = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvKeys
            // 
            this.lvKeys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCloudName,
            this.chWebServer,
            this.chIdentifier});
            this.lvKeys.FullRowSelect = true;
            this.lvKeys.GridLines = true;
            this.lvKeys.HideSelection = false;
            this.lvKeys.Location = new System.Drawing.Point(12, 12);
            this.lvKeys.MultiSelect = false;
            this.lvKeys.Name = "lvKeys";
            this.lvKeys.Size = new System.Drawing.Size(520, 180);
            this.lvKeys.TabIndex = 0;
            this.lvKeys.UseCompatibleStateImageBehavior = false;
            this.lvKeys.View = System.Windows.Forms.View.Details;
            this.lvKeys.SelectedIndexChanged += new System.EventHandler(this.lvKeys_SelectedIndexChanged);
            // 
            // chCloudName
            // 
            this.chCloudName.Text = "云平台名称";
            this.chCloudName.Width = 140;
            // 
            // chWebServer
            // 
            this.chWebServer.Text = "WebServer";
            this.chWebServer.Width = 200;
            // 
            // chIdentifier
            // 
            this.chIdentifier.Text = "Identifier";
            this.chIdentifier.Width = 150;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "云平台名称";
            // 
            // txtCloudName
            // 
            this.txtCloudName.Location = new System.Drawing.Point(120, 206);
            this.txtCloudName.Name = "txtCloudName";
            this.txtCloudName.Size = new System.Drawing.Size(412, 21);
            this.txtCloudName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "WebServer";
            // 
            // txtWebServer
            // 
            this.txtWebServer.Location = new System.Drawing.Point(120, 233);
            this.txtWebServer.Name = "txtWebServer";
            this.txtWebServer.Size = new System.Drawing.Size(412, 21);
            this.txtWebServer.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 263);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "AccessKeyId";
            // 
            // txtAccessKeyId
            // 
            this.txtAccessKeyId.Location = new System.Drawing.Point(120, 260);
            this.txtAccessKeyId.Name = "txtAccessKeyId";
            this.txtAccessKeyId.Size = new System.Drawing.Size(412, 21);
            this.txtAccessKeyId.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 290);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "AccessKeySecret";
            // 
            // txtAccessKeySecret
            // 
            this.txtAccessKeySecret.Location = new System.Drawing.Point(120, 287);
            this.txtAccessKeySecret.Name = "txtAccessKeySecret";
            this.txtAccessKeySecret.Size = new System.Drawing.Size(412, 21);
            this.txtAccessKeySecret.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 317);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "Identifier";
            // 
            // txtIdentifier
            // 
            this.txtIdentifier.Location = new System.Drawing.Point(120, 314);
            this.txtIdentifier.Name = "txtIdentifier";
            this.txtIdentifier.Size = new System.Drawing.Size(412, 21);
            this.txtIdentifier.TabIndex = 10;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(213, 348);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 11;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(293, 348);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Text = "修改";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(373, 348);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(453, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCloudConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 383);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtIdentifier);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtAccessKeySecret);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAccessKeyId);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtWebServer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtCloudName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvKeys);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCloudConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "云平台配置";
            this.Load += new System.EventHandler(this.frmCloudConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ListView lvKeys;
        private System.Windows.Forms.ColumnHeader chCloudName;
        private System.Windows.Forms.ColumnHeader chWebServer;
        private System.Windows.Forms.ColumnHeader chIdentifier;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCloudName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtWebServer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtAccessKeyId;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAccessKeySecret;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtIdentifier;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose;
    }
}
