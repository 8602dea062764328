namespace EmailWOChange
{
    partial class Form1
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
            this.GB_EmailSettings = new System.Windows.Forms.GroupBox();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.Btn_Test = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.Txt_FromName = new System.Windows.Forms.TextBox();
            this.Chk_SSL = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Txt_Password = new System.Windows.Forms.TextBox();
            this.Txt_SMTPPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Txt_Username = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_SMTPServerName = new System.Windows.Forms.TextBox();
            this.Btn_Save = new System.Windows.Forms.Button();
            this.GB_Main = new System.Windows.Forms.GroupBox();
            this.Btn_OpenEmailSettings = new System.Windows.Forms.Button();
            this.Btn_SendEmail = new System.Windows.Forms.Button();
            this.GB_EmailSettings.SuspendLayout();
            this.GB_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_EmailSettings
            // 
            this.GB_EmailSettings.Controls.Add(this.Btn_Cancel);
            this.GB_EmailSettings.Controls.Add(this.Btn_Test);
            this.GB_EmailSettings.Controls.Add(this.label6);
            this.GB_EmailSettings.Controls.Add(this.Txt_FromName);
            this.GB_EmailSettings.Controls.Add(this.Chk_SSL);
            this.GB_EmailSettings.Controls.Add(this.label5);
            this.GB_EmailSettings.Controls.Add(this.label4);
            this.GB_EmailSettings.Controls.Add(this.Txt_Password);
            this.GB_EmailSettings.Controls.Add(this.Txt_SMTPPort);
            this.GB_EmailSettings.Controls.Add(this.label3);
            this.GB_EmailSettings.Controls.Add(this.label2);
            this.GB_EmailSettings.Controls.Add(this.Txt_Username);
            this.GB_EmailSettings.Controls.Add(this.label1);
            this.GB_EmailSettings.Controls.Add(this.Txt_SMTPServerName);
            this.GB_EmailSettings.Controls.Add(this.Btn_Save);
            this.GB_EmailSettings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_EmailSettings.Location = new System.Drawing.Point(20, 14);
            this.GB_EmailSettings.Name = "GB_EmailSettings";
            this.GB_EmailSettings.Size = new System.Drawing.Size(565, 293);
            this.GB_EmailSettings.TabIndex = 2;
            this.GB_EmailSettings.TabStop = false;
            this.GB_EmailSettings.Text = "Email Server Settings";
            this.GB_EmailSettings.Visible = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btn_Cancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Cancel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Btn_Cancel.Location = new System.Drawing.Point(186, 244);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(96, 32);
            this.Btn_Cancel.TabIndex = 18;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = false;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Btn_Test
            // 
            this.Btn_Test.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btn_Test.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Test.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Btn_Test.Location = new System.Drawing.Point(392, 244);
            this.Btn_Test.Name = "Btn_Test";
            this.Btn_Test.Size = new System.Drawing.Size(154, 32);
            this.Btn_Test.TabIndex = 17;
            this.Btn_Test.Text = "Test Email Settings";
            this.Btn_Test.UseVisualStyleBackColor = false;
            this.Btn_Test.Click += new System.EventHandler(this.Btn_Test_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 13);
            this.label6.TabIndex = 16;
            this.label6.Text = "From Name";
            // 
            // Txt_FromName
            // 
            this.Txt_FromName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Txt_FromName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_FromName.Location = new System.Drawing.Point(37, 121);
            this.Txt_FromName.Name = "Txt_FromName";
            this.Txt_FromName.Size = new System.Drawing.Size(232, 21);
            this.Txt_FromName.TabIndex = 4;
            // 
            // Chk_SSL
            // 
            this.Chk_SSL.AutoSize = true;
            this.Chk_SSL.Location = new System.Drawing.Point(500, 64);
            this.Chk_SSL.Name = "Chk_SSL";
            this.Chk_SSL.Size = new System.Drawing.Size(15, 14);
            this.Chk_SSL.TabIndex = 3;
            this.Chk_SSL.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(483, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Is SSL?";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(345, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Password:";
            // 
            // Txt_Password
            // 
            this.Txt_Password.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Txt_Password.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_Password.Location = new System.Drawing.Point(345, 182);
            this.Txt_Password.Name = "Txt_Password";
            this.Txt_Password.PasswordChar = '*';
            this.Txt_Password.Size = new System.Drawing.Size(170, 21);
            this.Txt_Password.TabIndex = 6;
            // 
            // Txt_SMTPPort
            // 
            this.Txt_SMTPPort.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Txt_SMTPPort.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_SMTPPort.Location = new System.Drawing.Point(345, 61);
            this.Txt_SMTPPort.Name = "Txt_SMTPPort";
            this.Txt_SMTPPort.Size = new System.Drawing.Size(108, 21);
            this.Txt_SMTPPort.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(345, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "SMTP Port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(37, 166);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(212, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Username/From Email Address";
            // 
            // Txt_Username
            // 
            this.Txt_Username.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Txt_Username.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_Username.Location = new System.Drawing.Point(37, 182);
            this.Txt_Username.Name = "Txt_Username";
            this.Txt_Username.Size = new System.Drawing.Size(232, 21);
            this.Txt_Username.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "SMTP Server Name:";
            // 
            // Txt_SMTPServerName
            // 
            this.Txt_SMTPServerName.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Txt_SMTPServerName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Txt_SMTPServerName.Location = new System.Drawing.Point(37, 61);
            this.Txt_SMTPServerName.Name = "Txt_SMTPServerName";
            this.Txt_SMTPServerName.Size = new System.Drawing.Size(232, 21);
            this.Txt_SMTPServerName.TabIndex = 1;
            // 
            // Btn_Save
            // 
            this.Btn_Save.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btn_Save.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_Save.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Btn_Save.Location = new System.Drawing.Point(37, 244);
            this.Btn_Save.Name = "Btn_Save";
            this.Btn_Save.Size = new System.Drawing.Size(130, 32);
            this.Btn_Save.TabIndex = 10;
            this.Btn_Save.Text = "Save Settings";
            this.Btn_Save.UseVisualStyleBackColor = false;
            this.Btn_Save.Click += new System.EventHandler(this.Btn_Save_Click);
            // 
            // GB_Main
            // 
            this.GB_Main.Controls.Add(this.Btn_OpenEmailSettings);
            this.GB_Main.Controls.Add(this.Btn_SendEmail);
            this.GB_Main.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Main.Location = new System.Drawing.Point(19, 13);
            this.GB_Main.Name = "GB_Main";
            this.GB_Main.Size = new System.Drawing.Size(565, 293);
            this.GB_Main.TabIndex = 3;
            this.GB_Main.TabStop = false;
            this.GB_Main.Text = "Email WO Change";
            // 
            // Btn_OpenEmailSettings
            // 
            this.Btn_OpenEmailSettings.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btn_OpenEmailSettings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_OpenEmailSettings.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Btn_OpenEmailSettings.Location = new System.Drawing.Point(205, 183);
            this.Btn_OpenEmailSettings.Name = "Btn_OpenEmailSettings";
            this.Btn_OpenEmailSettings.Size = new System.Drawing.Size(154, 32);
            this.Btn_OpenEmailSettings.TabIndex = 17;
            this.Btn_OpenEmailSettings.Text = "Open Email Settings";
            this.Btn_OpenEmailSettings.UseVisualStyleBackColor = false;
            this.Btn_OpenEmailSettings.Click += new System.EventHandler(this.Btn_OpenEmailSettings_Click);
            // 
            // Btn_SendEmail
            // 
            this.Btn_SendEmail.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.Btn_SendEmail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Btn_SendEmail.ForeColor = System.Drawing.SystemColors.Desktop;
            this.Btn_SendEmail.Location = new System.Drawing.Point(205, 58);
            this.Btn_SendEmail.Name = "Btn_SendEmail";
            this.Btn_SendEmail.Size = new System.Drawing.Size(154, 32);
            this.Btn_SendEmail.TabIndex = 10;
            this.Btn_SendEmail.Text = "Send Email";
            this.Btn_SendEmail.UseVisualStyleBackColor = false;
            this.Btn_SendEmail.Click += new System.EventHandler(this.Btn_SendEmail_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(602, 319);
            this.Controls.Add(this.GB_Main);
            this.Controls.Add(this.GB_EmailSettings);
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CYDELIX Email WO Change";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.GB_EmailSettings.ResumeLayout(false);
            this.GB_EmailSettings.PerformLayout();
            this.GB_Main.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox GB_EmailSettings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Txt_Username;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Txt_SMTPServerName;
        private System.Windows.Forms.Button Btn_Save;
        private System.Windows.Forms.TextBox Txt_SMTPPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Txt_Password;
        private System.Windows.Forms.CheckBox Chk_SSL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox Txt_FromName;
        private System.Windows.Forms.Button Btn_Test;
        private System.Windows.Forms.GroupBox GB_Main;
        private System.Windows.Forms.Button Btn_OpenEmailSettings;
        private System.Windows.Forms.Button Btn_SendEmail;
        private System.Windows.Forms.Button Btn_Cancel;
    }
}
