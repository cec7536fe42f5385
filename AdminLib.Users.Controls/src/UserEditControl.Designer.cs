namespace AdminLib.Users.Controls
{
    partial class UserEditControl
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.LoginTrimEdit = new CustomControls.TrimEdit();
            this.PasswordTrimEdit = new CustomControls.TrimEdit();
            this.customSimpleButton5 = new CustomControls.CustomSimpleButton();
            this.resetAuthenticationCustomSimpleButton = new CustomControls.CustomSimpleButton();
            this.xanaRateCustomLookUpEdit = new CustomControls.CustomLookUpEdit();
            this.eulaCustomSimpleButton = new CustomControls.CustomSimpleButton();
            this.userPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.customSimpleButton1 = new CustomControls.CustomSimpleButton();
            this.sigPictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.customSimpleButton2 = new CustomControls.CustomSimpleButton();
            this.emailHostLookUpEdit = new CustomControls.CustomLookUpEdit();
            this.outlookComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.trimEdit1 = new CustomControls.TrimEdit();
            this.trimEdit2 = new CustomControls.TrimEdit();
            this.trimEdit3 = new CustomControls.TrimEdit();
            this.emailTenantIdTrimEdit = new CustomControls.TrimEdit();
            this.customSimpleButton3 = new CustomControls.CustomSimpleButton();
            this.textHostLookUpEdit = new CustomControls.CustomLookUpEdit();
            this.trimEdit6 = new CustomControls.TrimEdit();
            this.trimEdit4 = new CustomControls.TrimEdit();
            this.trimEdit5 = new CustomControls.TrimEdit();
            this.textTenantIdTrimEdit = new CustomControls.TrimEdit();
            this.customSimpleButton4 = new CustomControls.CustomSimpleButton();
            this.agencyRightsCheckEdit = new CustomControls.CustomCheckEdit();
            this.agencyRightsGridControl1 = new DevExpress.XtraGrid.GridControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emailUserInfoLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.textUserInfoLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emailTenantIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textTenantIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.userBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.Controls.Add(this.LoginTrimEdit);
            this.customLayoutControl1.Controls.Add(this.PasswordTrimEdit);
            this.customLayoutControl1.Controls.Add(this.customSimpleButton5);
            this.customLayoutControl1.Controls.Add(this.resetAuthenticationCustomSimpleButton);
            this.customLayoutControl1.Controls.Add(this.xanaRateCustomLookUpEdit);
            this.customLayoutControl1.Controls.Add(this.eulaCustomSimpleButton);
            this.customLayoutControl1.Controls.Add(this.userPictureEdit);
            this.customLayoutControl1.Controls.Add(this.customSimpleButton1);
            this.customLayoutControl1.Controls.Add(this.sigPictureEdit);
            this.customLayoutControl1.Controls.Add(this.customSimpleButton2);
            this.customLayoutControl1.Controls.Add(this.emailHostLookUpEdit);
            this.customLayoutControl1.Controls.Add(this.outlookComboBoxEdit);
            this.customLayoutControl1.Controls.Add(this.trimEdit1);
            this.customLayoutControl1.Controls.Add(this.trimEdit2);
            this.customLayoutControl1.Controls.Add(this.trimEdit3);
            this.customLayoutControl1.Controls.Add(this.emailTenantIdTrimEdit);
            this.customLayoutControl1.Controls.Add(this.customSimpleButton3);
            this.customLayoutControl1.Controls.Add(this.textHostLookUpEdit);
            this.customLayoutControl1.Controls.Add(this.trimEdit6);
            this.customLayoutControl1.Controls.Add(this.trimEdit4);
            this.customLayoutControl1.Controls.Add(this.trimEdit5);
            this.customLayoutControl1.Controls.Add(this.textTenantIdTrimEdit);
            this.customLayoutControl1.Controls.Add(this.customSimpleButton4);
            this.customLayoutControl1.Controls.Add(this.agencyRightsCheckEdit);
            this.customLayoutControl1.Controls.Add(this.agencyRightsGridControl1);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(600, 420);
            this.customLayoutControl1.TabIndex = 0;
            // 
            // LoginTrimEdit
            // 
            this.LoginTrimEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Login", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.LoginTrimEdit.Location = new System.Drawing.Point(130, 40);
            this.LoginTrimEdit.Name = "LoginTrimEdit";
            this.LoginTrimEdit.Size = new System.Drawing.Size(200, 20);
            this.LoginTrimEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.LoginTrimEdit_ParseEditValue);
            // 
            // PasswordTrimEdit
            // 
            this.PasswordTrimEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.PasswordTrimEdit.Location = new System.Drawing.Point(130, 70);
            this.PasswordTrimEdit.Name = "PasswordTrimEdit";
            this.PasswordTrimEdit.Properties.PasswordChar = '*';
            this.PasswordTrimEdit.ReadOnly = true;
            this.PasswordTrimEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // customSimpleButton5
            // 
            this.customSimpleButton5.Location = new System.Drawing.Point(340, 68);
            this.customSimpleButton5.Name = "customSimpleButton5";
            this.customSimpleButton5.Size = new System.Drawing.Size(130, 24);
            this.customSimpleButton5.Text = "Change Password";
            this.customSimpleButton5.Click += new System.EventHandler(this.customSimpleButton5_Click);
            // 
            // resetAuthenticationCustomSimpleButton
            // 
            this.resetAuthenticationCustomSimpleButton.Location = new System.Drawing.Point(130, 100);
            this.resetAuthenticationCustomSimpleButton.Name = "resetAuthenticationCustomSimpleButton";
            this.resetAuthenticationCustomSimpleButton.Size = new System.Drawing.Size(200, 24);
            this.resetAuthenticationCustomSimpleButton.Text = "Reset Authentication";
            this.resetAuthenticationCustomSimpleButton.Click += new System.EventHandler(this.resetAuthenticationCustomSimpleButton_Click);
            // 
            // xanaRateCustomLookUpEdit
            // 
            this.xanaRateCustomLookUpEdit.Location = new System.Drawing.Point(130, 135);
            this.xanaRateCustomLookUpEdit.Name = "xanaRateCustomLookUpEdit";
            this.xanaRateCustomLookUpEdit.Properties.DisplayMember = "Name";
            this.xanaRateCustomLookUpEdit.Properties.ValueMember = "Code";
            this.xanaRateCustomLookUpEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // eulaCustomSimpleButton
            // 
            this.eulaCustomSimpleButton.Location = new System.Drawing.Point(340, 133);
            this.eulaCustomSimpleButton.Name = "eulaCustomSimpleButton";
            this.eulaCustomSimpleButton.Size = new System.Drawing.Size(80, 24);
            this.eulaCustomSimpleButton.Text = "EULA";
            this.eulaCustomSimpleButton.Click += new System.EventHandler(this.eulaCustomSimpleButton_Click);
            // 
            // userPictureEdit
            // 
            this.userPictureEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.userPictureEdit.Location = new System.Drawing.Point(130, 170);
            this.userPictureEdit.Name = "userPictureEdit";
            this.userPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.userPictureEdit.Size = new System.Drawing.Size(120, 120);
            this.userPictureEdit.Click += new System.EventHandler(this.userPictureEdit_Click);
            // 
            // customSimpleButton1
            // 
            this.customSimpleButton1.Location = new System.Drawing.Point(130, 295);
            this.customSimpleButton1.Name = "customSimpleButton1";
            this.customSimpleButton1.Size = new System.Drawing.Size(120, 24);
            this.customSimpleButton1.Text = "Clear Picture";
            this.customSimpleButton1.Click += new System.EventHandler(this.customSimpleButton1_Click);
            // 
            // sigPictureEdit
            // 
            this.sigPictureEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sigPictureEdit.Location = new System.Drawing.Point(370, 170);
            this.sigPictureEdit.Name = "sigPictureEdit";
            this.sigPictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.sigPictureEdit.Size = new System.Drawing.Size(200, 120);
            this.sigPictureEdit.Click += new System.EventHandler(this.sigPictureEdit_Click);
            // 
            // customSimpleButton2
            // 
            this.customSimpleButton2.Location = new System.Drawing.Point(370, 295);
            this.customSimpleButton2.Name = "customSimpleButton2";
            this.customSimpleButton2.Size = new System.Drawing.Size(120, 24);
            this.customSimpleButton2.Text = "Clear Signature";
            this.customSimpleButton2.Click += new System.EventHandler(this.customSimpleButton2_Click);
            // 
            // emailHostLookUpEdit
            // 
            this.emailHostLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "EmailHostUID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.emailHostLookUpEdit.Location = new System.Drawing.Point(130, 40);
            this.emailHostLookUpEdit.Name = "emailHostLookUpEdit";
            this.emailHostLookUpEdit.Properties.DisplayMember = "Name";
            this.emailHostLookUpEdit.Properties.ValueMember = "UID";
            this.emailHostLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this.emailHostLookUpEdit.EditValueChanged += new System.EventHandler(this.emailHostLookUpEdit_EditValueChanged);
            // 
            // outlookComboBoxEdit
            // 
            this.outlookComboBoxEdit.Location = new System.Drawing.Point(130, 70);
            this.outlookComboBoxEdit.Name = "outlookComboBoxEdit";
            this.outlookComboBoxEdit.Properties.Items.AddRange(new object[] {
            "IMS Email Settings",
            "Outlook Profile"});
            this.outlookComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.outlookComboBoxEdit.Size = new System.Drawing.Size(200, 20);
            this.outlookComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.outlookComboBoxEdit_SelectedIndexChanged);
            // 
            // trimEdit1
            // 
            this.trimEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "ReturnEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit1.Location = new System.Drawing.Point(130, 100);
            this.trimEdit1.Name = "trimEdit1";
            this.trimEdit1.Size = new System.Drawing.Size(200, 20);
            // 
            // trimEdit2
            // 
            this.trimEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "EmailLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit2.Location = new System.Drawing.Point(130, 130);
            this.trimEdit2.Name = "trimEdit2";
            this.trimEdit2.Size = new System.Drawing.Size(200, 20);
            // 
            // trimEdit3
            // 
            this.trimEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "EmailPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit3.Location = new System.Drawing.Point(130, 160);
            this.trimEdit3.Name = "trimEdit3";
            this.trimEdit3.Properties.PasswordChar = '*';
            this.trimEdit3.Size = new System.Drawing.Size(200, 20);
            // 
            // emailTenantIdTrimEdit
            // 
            this.emailTenantIdTrimEdit.Location = new System.Drawing.Point(130, 190);
            this.emailTenantIdTrimEdit.Name = "emailTenantIdTrimEdit";
            this.emailTenantIdTrimEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // customSimpleButton3
            // 
            this.customSimpleButton3.Location = new System.Drawing.Point(130, 225);
            this.customSimpleButton3.Name = "customSimpleButton3";
            this.customSimpleButton3.Size = new System.Drawing.Size(200, 26);
            this.customSimpleButton3.Text = "Verify Email Settings";
            this.customSimpleButton3.Click += new System.EventHandler(this.customSimpleButton3_Click);
            // 
            // textHostLookUpEdit
            // 
            this.textHostLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "TextHostUID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textHostLookUpEdit.Location = new System.Drawing.Point(130, 40);
            this.textHostLookUpEdit.Name = "textHostLookUpEdit";
            this.textHostLookUpEdit.Properties.DisplayMember = "Name";
            this.textHostLookUpEdit.Properties.ValueMember = "UID";
            this.textHostLookUpEdit.Size = new System.Drawing.Size(200, 20);
            this.textHostLookUpEdit.EditValueChanged += new System.EventHandler(this.textHostLookUpEdit_EditValueChanged);
            // 
            // trimEdit6
            // 
            this.trimEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "TextReturnEmail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit6.Location = new System.Drawing.Point(130, 100);
            this.trimEdit6.Name = "trimEdit6";
            this.trimEdit6.Size = new System.Drawing.Size(200, 20);
            // 
            // trimEdit4
            // 
            this.trimEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "TextLogin", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit4.Location = new System.Drawing.Point(130, 130);
            this.trimEdit4.Name = "trimEdit4";
            this.trimEdit4.Size = new System.Drawing.Size(200, 20);
            // 
            // trimEdit5
            // 
            this.trimEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.userBindingSource, "TextPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.trimEdit5.Location = new System.Drawing.Point(130, 160);
            this.trimEdit5.Name = "trimEdit5";
            this.trimEdit5.Properties.PasswordChar = '*';
            this.trimEdit5.Size = new System.Drawing.Size(200, 20);
            // 
            // textTenantIdTrimEdit
            // 
            this.textTenantIdTrimEdit.Location = new System.Drawing.Point(130, 190);
            this.textTenantIdTrimEdit.Name = "textTenantIdTrimEdit";
            this.textTenantIdTrimEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // customSimpleButton4
            // 
            this.customSimpleButton4.Location = new System.Drawing.Point(130, 225);
            this.customSimpleButton4.Name = "customSimpleButton4";
            this.customSimpleButton4.Size = new System.Drawing.Size(200, 26);
            this.customSimpleButton4.Text = "Verify Text Settings";
            this.customSimpleButton4.Click += new System.EventHandler(this.customSimpleButton4_Click);
            // 
            // agencyRightsCheckEdit
            // 
            this.agencyRightsCheckEdit.Location = new System.Drawing.Point(20, 40);
            this.agencyRightsCheckEdit.Name = "agencyRightsCheckEdit";
            this.agencyRightsCheckEdit.Properties.Caption = "Rights to all agencies";
            this.agencyRightsCheckEdit.Size = new System.Drawing.Size(200, 20);
            // 
            // agencyRightsGridControl1
            // 
            this.agencyRightsGridControl1.Location = new System.Drawing.Point(20, 70);
            this.agencyRightsGridControl1.Name = "agencyRightsGridControl1";
            this.agencyRightsGridControl1.Size = new System.Drawing.Size(560, 300);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.GroupBordersVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup5,
            this.layoutControlGroup9,
            this.layoutControlGroup3});
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(600, 420);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10});
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Text = "General";
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.emailUserInfoLayoutControlGroup,
            this.emailTenantIdLayoutControlItem,
            this.layoutControlItem16});
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Text = "Email";
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.textUserInfoLayoutControlGroup,
            this.textTenantIdLayoutControlItem,
            this.layoutControlItem21});
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Text = "Text";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem23});
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Text = "Agency Rights";
            // 
            // emailUserInfoLayoutControlGroup
            // 
            this.emailUserInfoLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem14,
            this.layoutControlItem15});
            this.emailUserInfoLayoutControlGroup.Name = "emailUserInfoLayoutControlGroup";
            this.emailUserInfoLayoutControlGroup.GroupBordersVisible = false;
            // 
            // textUserInfoLayoutControlGroup
            // 
            this.textUserInfoLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.layoutControlItem20});
            this.textUserInfoLayoutControlGroup.Name = "textUserInfoLayoutControlGroup";
            this.textUserInfoLayoutControlGroup.GroupBordersVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.LoginTrimEdit;
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Text = "Login:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.PasswordTrimEdit;
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Text = "Password:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.customSimpleButton5;
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.resetAuthenticationCustomSimpleButton;
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.xanaRateCustomLookUpEdit;
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Text = "Rater:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.eulaCustomSimpleButton;
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.userPictureEdit;
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Text = "Picture:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.customSimpleButton1;
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.sigPictureEdit;
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Text = "Signature:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.customSimpleButton2;
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.emailHostLookUpEdit;
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Text = "Email Host:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.outlookComboBoxEdit;
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Text = "Send With:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.trimEdit1;
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Text = "Return Address:";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.trimEdit2;
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Text = "Login:";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.trimEdit3;
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Text = "Password:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(100, 13);
            // 
            // emailTenantIdLayoutControlItem
            // 
            this.emailTenantIdLayoutControlItem.Control = this.emailTenantIdTrimEdit;
            this.emailTenantIdLayoutControlItem.Name = "emailTenantIdLayoutControlItem";
            this.emailTenantIdLayoutControlItem.Text = "Tenant ID:";
            this.emailTenantIdLayoutControlItem.TextSize = new System.Drawing.Size(100, 13);
            this.emailTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.customSimpleButton3;
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.textHostLookUpEdit;
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Text = "Text Host:";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.trimEdit6;
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Text = "Return Address:";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.trimEdit4;
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Text = "Login:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.trimEdit5;
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Text = "Password:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(100, 13);
            // 
            // textTenantIdLayoutControlItem
            // 
            this.textTenantIdLayoutControlItem.Control = this.textTenantIdTrimEdit;
            this.textTenantIdLayoutControlItem.Name = "textTenantIdLayoutControlItem";
            this.textTenantIdLayoutControlItem.Text = "Tenant ID:";
            this.textTenantIdLayoutControlItem.TextSize = new System.Drawing.Size(100, 13);
            this.textTenantIdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.customSimpleButton4;
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.TextVisible = false;
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.agencyRightsCheckEdit;
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.agencyRightsGridControl1;
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.TextVisible = false;
            // 
            // userBindingSource
            // 
            this.userBindingSource.DataSource = typeof(Entities.User);
            // 
            // UserEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.customLayoutControl1);
            this.Name = "UserEditControl";
            this.Size = new System.Drawing.Size(600, 420);
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.userBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CustomLayoutControl customLayoutControl1;
        private System.Windows.Forms.BindingSource userBindingSource;
        private CustomControls.TrimEdit LoginTrimEdit;
        private CustomControls.TrimEdit PasswordTrimEdit;
        private CustomControls.CustomSimpleButton customSimpleButton5;
        private CustomControls.CustomSimpleButton resetAuthenticationCustomSimpleButton;
        private CustomControls.CustomLookUpEdit xanaRateCustomLookUpEdit;
        private CustomControls.CustomSimpleButton eulaCustomSimpleButton;
        private DevExpress.XtraEditors.PictureEdit userPictureEdit;
        private CustomControls.CustomSimpleButton customSimpleButton1;
        private DevExpress.XtraEditors.PictureEdit sigPictureEdit;
        private CustomControls.CustomSimpleButton customSimpleButton2;
        private CustomControls.CustomLookUpEdit emailHostLookUpEdit;
        private DevExpress.XtraEditors.ComboBoxEdit outlookComboBoxEdit;
        private CustomControls.TrimEdit trimEdit1;
        private CustomControls.TrimEdit trimEdit2;
        private CustomControls.TrimEdit trimEdit3;
        private CustomControls.TrimEdit emailTenantIdTrimEdit;
        private CustomControls.CustomSimpleButton customSimpleButton3;
        private CustomControls.CustomLookUpEdit textHostLookUpEdit;
        private CustomControls.TrimEdit trimEdit6;
        private CustomControls.TrimEdit trimEdit4;
        private CustomControls.TrimEdit trimEdit5;
        private CustomControls.TrimEdit textTenantIdTrimEdit;
        private CustomControls.CustomSimpleButton customSimpleButton4;
        private CustomControls.CustomCheckEdit agencyRightsCheckEdit;
        private DevExpress.XtraGrid.GridControl agencyRightsGridControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup emailUserInfoLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup textUserInfoLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem emailTenantIdLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem textTenantIdLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
    }
}
