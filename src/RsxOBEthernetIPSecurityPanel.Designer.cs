namespace RsxOBEthernetIPPanel
{
    partial class RsxOBEthernetIPSecurityPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RsxOBEthernetIPPanel.RsxOBEthernetIPSecurityPanel));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelCurrentUser = new System.Windows.Forms.Panel();
            this.btnCheckPassword = new System.Windows.Forms.Button();
            this.tbCurrentPassword = new System.Windows.Forms.TextBox();
            this.tbCurrentName = new System.Windows.Forms.TextBox();
            this.cbSecurityLevel = new System.Windows.Forms.ComboBox();
            this.lblCurrentPassword = new System.Windows.Forms.Label();
            this.lblCurrentName = new System.Windows.Forms.Label();
            this.lblSecurityLevel = new System.Windows.Forms.Label();
            this.panelNewUser = new System.Windows.Forms.Panel();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSubmitPassword = new System.Windows.Forms.Button();
            this.tbConfirmPassword = new System.Windows.Forms.TextBox();
            this.tbNewPassword = new System.Windows.Forms.TextBox();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.lblConfirmPassword = new System.Windows.Forms.Label();
            this.lblNewPassword = new System.Windows.Forms.Label();
            this.lblNewName = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panelCurrentUser.SuspendLayout();
            this.panelNewUser.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelCurrentUser);
            this.groupBox1.Controls.Add(this.panelNewUser);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // panelCurrentUser
            // 
            this.panelCurrentUser.Controls.Add(this.btnCheckPassword);
            this.panelCurrentUser.Controls.Add(this.tbCurrentPassword);
            this.panelCurrentUser.Controls.Add(this.tbCurrentName);
            this.panelCurrentUser.Controls.Add(this.cbSecurityLevel);
            this.panelCurrentUser.Controls.Add(this.lblCurrentPassword);
            this.panelCurrentUser.Controls.Add(this.lblCurrentName);
            this.panelCurrentUser.Controls.Add(this.lblSecurityLevel);
            resources.ApplyResources(this.panelCurrentUser, "panelCurrentUser");
            this.panelCurrentUser.Name = "panelCurrentUser";
            // 
            // btnCheckPassword
            // 
            resources.ApplyResources(this.btnCheckPassword, "btnCheckPassword");
            this.btnCheckPassword.Name = "btnCheckPassword";
            this.btnCheckPassword.UseVisualStyleBackColor = true;
            this.btnCheckPassword.Click += new System.EventHandler(this.btnCheckPassword_Click);
            // 
            // tbCurrentPassword
            // 
            resources.ApplyResources(this.tbCurrentPassword, "tbCurrentPassword");
            this.tbCurrentPassword.Name = "tbCurrentPassword";
            this.tbCurrentPassword.UseSystemPasswordChar = true;
            // 
            // tbCurrentName
            // 
            resources.ApplyResources(this.tbCurrentName, "tbCurrentName");
            this.tbCurrentName.Name = "tbCurrentName";
            // 
            // cbSecurityLevel
            // 
            this.cbSecurityLevel.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbSecurityLevel.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbSecurityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSecurityLevel.FormattingEnabled = true;
            this.cbSecurityLevel.Items.AddRange(new object[] {
            resources.GetString("cbSecurityLevel.Items"),
            resources.GetString("cbSecurityLevel.Items1"),
            resources.GetString("cbSecurityLevel.Items2")});
            resources.ApplyResources(this.cbSecurityLevel, "cbSecurityLevel");
            this.cbSecurityLevel.Name = "cbSecurityLevel";
            // 
            // lblCurrentPassword
            // 
            resources.ApplyResources(this.lblCurrentPassword, "lblCurrentPassword");
            this.lblCurrentPassword.Name = "lblCurrentPassword";
            // 
            // lblCurrentName
            // 
            resources.ApplyResources(this.lblCurrentName, "lblCurrentName");
            this.lblCurrentName.Name = "lblCurrentName";
            // 
            // lblSecurityLevel
            // 
            resources.ApplyResources(this.lblSecurityLevel, "lblSecurityLevel");
            this.lblSecurityLevel.Name = "lblSecurityLevel";
            // 
            // panelNewUser
            // 
            this.panelNewUser.Controls.Add(this.btnReset);
            this.panelNewUser.Controls.Add(this.btnSubmitPassword);
            this.panelNewUser.Controls.Add(this.tbConfirmPassword);
            this.panelNewUser.Controls.Add(this.tbNewPassword);
            this.panelNewUser.Controls.Add(this.tbNewName);
            this.panelNewUser.Controls.Add(this.lblConfirmPassword);
            this.panelNewUser.Controls.Add(this.lblNewPassword);
            this.panelNewUser.Controls.Add(this.lblNewName);
            resources.ApplyResources(this.panelNewUser, "panelNewUser");
            this.panelNewUser.Name = "panelNewUser";
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSubmitPassword
            // 
            resources.ApplyResources(this.btnSubmitPassword, "btnSubmitPassword");
            this.btnSubmitPassword.Name = "btnSubmitPassword";
            this.btnSubmitPassword.UseVisualStyleBackColor = true;
            this.btnSubmitPassword.Click += new System.EventHandler(this.btnSubmitPassword_Click);
            // 
            // tbConfirmPassword
            // 
            resources.ApplyResources(this.tbConfirmPassword, "tbConfirmPassword");
            this.tbConfirmPassword.Name = "tbConfirmPassword";
            this.tbConfirmPassword.UseSystemPasswordChar = true;
            // 
            // tbNewPassword
            // 
            resources.ApplyResources(this.tbNewPassword, "tbNewPassword");
            this.tbNewPassword.Name = "tbNewPassword";
            this.tbNewPassword.UseSystemPasswordChar = true;
            // 
            // tbNewName
            // 
            resources.ApplyResources(this.tbNewName, "tbNewName");
            this.tbNewName.Name = "tbNewName";
            // 
            // lblConfirmPassword
            // 
            resources.ApplyResources(this.lblConfirmPassword, "lblConfirmPassword");
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            // 
            // lblNewPassword
            // 
            resources.ApplyResources(this.lblNewPassword, "lblNewPassword");
            this.lblNewPassword.Name = "lblNewPassword";
            // 
            // lblNewName
            // 
            resources.ApplyResources(this.lblNewName, "lblNewName");
            this.lblNewName.Name = "lblNewName";
            // 
            // RsxOBEthernetIPSecurityPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "RsxOBEthernetIPSecurityPanel";
            // 
            // 
            // 
            this.PSBackColor.AttributeName = "Error, user/password incorrect.";
            this.PSBackColor.AttributeType = "Error, user/password incorrect.";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Get_Value;
            // 
            // 
            // 
            this.PSVisible.AttributeName = "Error, user/password incorrect.";
            this.PSVisible.AttributeType = "Error, user/password incorrect.";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Get_Value;
            // 
            // 
            // 
            this.PSWidgetIdentifer.AttributeName = "Error, user/password incorrect.";
            this.PSWidgetIdentifer.AttributeType = "Error, user/password incorrect.";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Get_Value;
            this.groupBox1.ResumeLayout(false);
            this.panelCurrentUser.ResumeLayout(false);
            this.panelCurrentUser.PerformLayout();
            this.panelNewUser.ResumeLayout(false);
            this.panelNewUser.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #region Private members

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbConfirmPassword;
        private System.Windows.Forms.TextBox tbNewPassword;
        private System.Windows.Forms.TextBox tbNewName;
        private System.Windows.Forms.TextBox tbCurrentPassword;
        private System.Windows.Forms.TextBox tbCurrentName;
        private System.Windows.Forms.ComboBox cbSecurityLevel;
        private System.Windows.Forms.Label lblConfirmPassword;
        private System.Windows.Forms.Label lblNewPassword;
        private System.Windows.Forms.Label lblNewName;
        private System.Windows.Forms.Label lblCurrentPassword;
        private System.Windows.Forms.Label lblCurrentName;
        private System.Windows.Forms.Label lblSecurityLevel;
        private System.Windows.Forms.Button btnSubmitPassword;
        private System.Windows.Forms.Button btnCheckPassword;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Panel panelCurrentUser;
        private System.Windows.Forms.Panel panelNewUser;

        #endregion

        /// <summary>
        /// Synchronized flag
        /// </summary>
        private bool synchronized;

        /// <summary>
        /// Indicates current password values have been verified
        /// </summary>
        private bool currentPasswordValid;
    }
}
