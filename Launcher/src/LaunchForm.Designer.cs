namespace Launcher
{
    partial class LaunchForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaunchForm));
            this.updateController1 = new Kjs.AppLife.Update.Controller.UpdateController(this.components);
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.styleController = new DevExpress.XtraEditors.StyleController(this.components);
            this.customLayoutControl1 = new CustomControls.CustomLayoutControl();
            this.bypassUpdateCustomCheckEdit = new CustomControls.CustomCheckEdit();
            this.updateCustomSimpleButton = new CustomControls.CustomSimpleButton();
            this.repairCustomSimpleButton = new CustomControls.CustomSimpleButton();
            this.activateSimpleButton = new CustomControls.CustomSimpleButton();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.updateRichEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            this.passwordTrimEdit = new CustomControls.TrimEdit();
            this.usernameTrimEdit = new CustomControls.TrimEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.loginButton = new CustomControls.CustomSimpleButton();
            this.cancelButton = new CustomControls.CustomSimpleButton();
            this.repairLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.activateControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loginButtonControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.updateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.progressLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.loginSeparator = new DevExpress.XtraLayout.SimpleSeparator();
            this.loginControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).BeginInit();
            this.customLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bypassUpdateCustomCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTrimEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameTrimEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginButtonControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // updateController1
            // 
            this.updateController1.ApplicationId = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.updateController1.BypassProxyOnLocal = true;
            this.updateController1.ElevationType = Kjs.AppLife.Update.Controller.UpdateElevationType.AppLifeUpdateService;
            this.updateController1.EnableAutoChaining = true;
            this.updateController1.PublicKeyToken = resources.GetString("updateController1.PublicKeyToken");
            this.updateController1.UpdateLocation = "ftp://updates.example";
            this.updateController1.UpdateLocationPassword = "<FTP_PASSWORD>";
            this.updateController1.UpdateLocationUserName = "ftpuser@updates.example";
            this.updateController1.UseHostAssemblyVersion = true;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "xlf";
            this.openFileDialog.FileName = "license.xlf";
            this.openFileDialog.Filter = "Telnenia License File | *.xlf";
            // 
            // styleController
            // 
            this.styleController.Appearance.BackColor = System.Drawing.Color.White;
            this.styleController.Appearance.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceFocused.ForeColor = System.Drawing.Color.Blue;
            this.styleController.AppearanceFocused.Options.UseBackColor = true;
            this.styleController.AppearanceFocused.Options.UseForeColor = true;
            this.styleController.AppearanceReadOnly.BackColor = System.Drawing.Color.White;
            this.styleController.AppearanceReadOnly.ForeColor = System.Drawing.Color.Gray;
            this.styleController.AppearanceReadOnly.Options.UseBackColor = true;
            this.styleController.AppearanceReadOnly.Options.UseForeColor = true;
            // 
            // customLayoutControl1
            // 
            this.customLayoutControl1.AllowCustomization = false;
            this.customLayoutControl1.Controls.Add(this.bypassUpdateCustomCheckEdit);
            this.customLayoutControl1.Controls.Add(this.updateCustomSimpleButton);
            this.customLayoutControl1.Controls.Add(this.repairCustomSimpleButton);
            this.customLayoutControl1.Controls.Add(this.activateSimpleButton);
            this.customLayoutControl1.Controls.Add(this.progressBarControl1);
            this.customLayoutControl1.Controls.Add(this.updateRichEditControl);
            this.customLayoutControl1.Controls.Add(this.passwordTrimEdit);
            this.customLayoutControl1.Controls.Add(this.usernameTrimEdit);
            this.customLayoutControl1.Controls.Add(this.pictureEdit1);
            this.customLayoutControl1.Controls.Add(this.loginButton);
            this.customLayoutControl1.Controls.Add(this.cancelButton);
            this.customLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.repairLayoutControlItem});
            this.customLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.customLayoutControl1.Name = "customLayoutControl1";
            this.customLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2942, 173, 450, 335);
            this.customLayoutControl1.Root = this.layoutControlGroup1;
            this.customLayoutControl1.Size = new System.Drawing.Size(477, 368);
            this.customLayoutControl1.StyleController = this.styleController;
            this.customLayoutControl1.TabIndex = 3;
            this.customLayoutControl1.Text = "customLayoutControl1";
            // 
            // bypassUpdateCustomCheckEdit
            // 
            this.bypassUpdateCustomCheckEdit.Location = new System.Drawing.Point(189, 340);
            this.bypassUpdateCustomCheckEdit.Name = "bypassUpdateCustomCheckEdit";
            this.bypassUpdateCustomCheckEdit.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.bypassUpdateCustomCheckEdit.Properties.Appearance.Options.UseBackColor = true;
            this.bypassUpdateCustomCheckEdit.Properties.Caption = "Bypass Update";
            this.bypassUpdateCustomCheckEdit.Size = new System.Drawing.Size(94, 19);
            this.bypassUpdateCustomCheckEdit.StyleController = this.customLayoutControl1;
            this.bypassUpdateCustomCheckEdit.TabIndex = 12;
            this.bypassUpdateCustomCheckEdit.TabStop = false;
            // 
            // updateCustomSimpleButton
            // 
            this.updateCustomSimpleButton.Location = new System.Drawing.Point(99, 332);
            this.updateCustomSimpleButton.Name = "updateCustomSimpleButton";
            this.updateCustomSimpleButton.Size = new System.Drawing.Size(86, 27);
            this.updateCustomSimpleButton.StyleController = this.customLayoutControl1;
            this.updateCustomSimpleButton.TabIndex = 11;
            this.updateCustomSimpleButton.Text = "Retry Update";
            this.updateCustomSimpleButton.Click += new System.EventHandler(this.updateCustomSimpleButton_Click);
            // 
            // repairCustomSimpleButton
            // 
            this.repairCustomSimpleButton.Location = new System.Drawing.Point(126, 315);
            this.repairCustomSimpleButton.Name = "repairCustomSimpleButton";
            this.repairCustomSimpleButton.Size = new System.Drawing.Size(113, 27);
            this.repairCustomSimpleButton.StyleController = this.customLayoutControl1;
            this.repairCustomSimpleButton.TabIndex = 10;
            this.repairCustomSimpleButton.Text = "Repair";
            this.repairCustomSimpleButton.Click += new System.EventHandler(this.repairCustomSimpleButton_Click);
            // 
            // activateSimpleButton
            // 
            this.activateSimpleButton.Location = new System.Drawing.Point(9, 332);
            this.activateSimpleButton.Name = "activateSimpleButton";
            this.activateSimpleButton.Size = new System.Drawing.Size(86, 27);
            this.activateSimpleButton.StyleController = this.customLayoutControl1;
            this.activateSimpleButton.TabIndex = 9;
            this.activateSimpleButton.Text = "Activate";
            this.activateSimpleButton.Click += new System.EventHandler(this.activateSimpleButton_Click);
            // 
            // progressBarControl1
            // 
            this.progressBarControl1.Location = new System.Drawing.Point(8, 263);
            this.progressBarControl1.Name = "progressBarControl1";
            this.progressBarControl1.Size = new System.Drawing.Size(461, 25);
            this.progressBarControl1.StyleController = this.customLayoutControl1;
            this.progressBarControl1.TabIndex = 7;
            // 
            // updateRichEditControl
            // 
            this.updateRichEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.updateRichEditControl.Appearance.Text.Options.UseFont = true;
            this.updateRichEditControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.updateRichEditControl.Location = new System.Drawing.Point(8, 169);
            this.updateRichEditControl.Name = "updateRichEditControl";
            this.updateRichEditControl.Options.HorizontalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.updateRichEditControl.Options.HorizontalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.updateRichEditControl.Options.VerticalRuler.Visibility = DevExpress.XtraRichEdit.RichEditRulerVisibility.Hidden;
            this.updateRichEditControl.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.updateRichEditControl.ReadOnly = true;
            this.updateRichEditControl.Size = new System.Drawing.Size(461, 94);
            this.updateRichEditControl.TabIndex = 6;
            this.updateRichEditControl.TabStop = false;
            // 
            // passwordTrimEdit
            // 
            this.passwordTrimEdit.Location = new System.Drawing.Point(303, 295);
            this.passwordTrimEdit.Name = "passwordTrimEdit";
            this.passwordTrimEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.passwordTrimEdit.Properties.PasswordChar = '*';
            this.passwordTrimEdit.Size = new System.Drawing.Size(161, 20);
            this.passwordTrimEdit.StyleController = this.customLayoutControl1;
            this.passwordTrimEdit.TabIndex = 5;
            this.passwordTrimEdit.Enter += new System.EventHandler(this.passwordTrimEdit_Enter);
            this.passwordTrimEdit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.passwordTrimEdit_KeyPress);
            this.passwordTrimEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.passwordTrimEdit_KeyUp);
            this.passwordTrimEdit.Leave += new System.EventHandler(this.passwordTrimEdit_Leave);
            // 
            // usernameTrimEdit
            // 
            this.usernameTrimEdit.Location = new System.Drawing.Point(72, 295);
            this.usernameTrimEdit.Name = "usernameTrimEdit";
            this.usernameTrimEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.usernameTrimEdit.Size = new System.Drawing.Size(166, 20);
            this.usernameTrimEdit.StyleController = this.customLayoutControl1;
            this.usernameTrimEdit.TabIndex = 4;
            this.usernameTrimEdit.Enter += new System.EventHandler(this.usernameTrimEdit_Enter);
            this.usernameTrimEdit.Leave += new System.EventHandler(this.usernameTrimEdit_Leave);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureEdit1.EditValue = global::Launcher.Properties.Resources.IMS_Updated_Logo_Jan2017_wName;
            this.pictureEdit1.Location = new System.Drawing.Point(8, 8);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureEdit1.Properties.InitialImage")));
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit1.Size = new System.Drawing.Size(461, 159);
            this.pictureEdit1.StyleController = this.customLayoutControl1;
            this.pictureEdit1.TabIndex = 8;
            // 
            // loginButton
            // 
            this.loginButton.Location = new System.Drawing.Point(316, 332);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new System.Drawing.Size(74, 27);
            this.loginButton.StyleController = this.customLayoutControl1;
            this.loginButton.TabIndex = 0;
            this.loginButton.Text = "Log In";
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(394, 332);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(74, 27);
            this.cancelButton.StyleController = this.customLayoutControl1;
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // repairLayoutControlItem
            // 
            this.repairLayoutControlItem.Control = this.repairCustomSimpleButton;
            this.repairLayoutControlItem.CustomizationFormText = "layoutControlItem7";
            this.repairLayoutControlItem.Location = new System.Drawing.Point(117, 0);
            this.repairLayoutControlItem.MinSize = new System.Drawing.Size(117, 26);
            this.repairLayoutControlItem.Name = "repairLayoutControlItem";
            this.repairLayoutControlItem.Size = new System.Drawing.Size(117, 31);
            this.repairLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.repairLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.repairLayoutControlItem.TextVisible = false;
            this.repairLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlGroup1.Size = new System.Drawing.Size(477, 368);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem1,
            this.activateControlItem,
            this.loginButtonControlGroup,
            this.updateLayoutControlItem,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 318);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(467, 40);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(278, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 31);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 31);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(29, 31);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // activateControlItem
            // 
            this.activateControlItem.Control = this.activateSimpleButton;
            this.activateControlItem.CustomizationFormText = "activateControlItem";
            this.activateControlItem.Location = new System.Drawing.Point(0, 0);
            this.activateControlItem.MinSize = new System.Drawing.Size(90, 26);
            this.activateControlItem.Name = "activateControlItem";
            this.activateControlItem.Size = new System.Drawing.Size(90, 31);
            this.activateControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.activateControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.activateControlItem.TextVisible = false;
            this.activateControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // loginButtonControlGroup
            // 
            this.loginButtonControlGroup.CustomizationFormText = "loginButtonControlGroup";
            this.loginButtonControlGroup.GroupBordersVisible = false;
            this.loginButtonControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.loginButtonControlGroup.Location = new System.Drawing.Point(307, 0);
            this.loginButtonControlGroup.Name = "loginButtonControlGroup";
            this.loginButtonControlGroup.Size = new System.Drawing.Size(156, 31);
            this.loginButtonControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.loginButton;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(78, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(78, 22);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(78, 31);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cancelButton;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(78, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(78, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(78, 22);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(78, 31);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // updateLayoutControlItem
            // 
            this.updateLayoutControlItem.Control = this.updateCustomSimpleButton;
            this.updateLayoutControlItem.CustomizationFormText = "updateLayoutControlItem";
            this.updateLayoutControlItem.Location = new System.Drawing.Point(90, 0);
            this.updateLayoutControlItem.MinSize = new System.Drawing.Size(90, 26);
            this.updateLayoutControlItem.Name = "updateLayoutControlItem";
            this.updateLayoutControlItem.Size = new System.Drawing.Size(90, 31);
            this.updateLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.updateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.updateLayoutControlItem.TextVisible = false;
            this.updateLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.bypassUpdateCustomCheckEdit;
            this.layoutControlItem7.Location = new System.Drawing.Point(180, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 10, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(98, 31);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.AppearanceGroup.BackColor = System.Drawing.Color.White;
            this.layoutControlGroup3.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup3";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.progressLayoutControlItem,
            this.layoutControlItem6,
            this.simpleSeparator1,
            this.loginSeparator,
            this.loginControlGroup});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(467, 318);
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.updateRichEditControl;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 161);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(461, 94);
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // progressLayoutControlItem
            // 
            this.progressLayoutControlItem.Control = this.progressBarControl1;
            this.progressLayoutControlItem.CustomizationFormText = "progressLayoutControlItem";
            this.progressLayoutControlItem.Location = new System.Drawing.Point(0, 255);
            this.progressLayoutControlItem.MaxSize = new System.Drawing.Size(0, 25);
            this.progressLayoutControlItem.MinSize = new System.Drawing.Size(50, 25);
            this.progressLayoutControlItem.Name = "progressLayoutControlItem";
            this.progressLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.progressLayoutControlItem.Size = new System.Drawing.Size(461, 25);
            this.progressLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.progressLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.progressLayoutControlItem.TextVisible = false;
            this.progressLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.pictureEdit1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 159);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(30, 159);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem6.Size = new System.Drawing.Size(461, 159);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.CustomizationFormText = "simpleSeparator1";
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 159);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(461, 2);
            // 
            // loginSeparator
            // 
            this.loginSeparator.AllowHotTrack = false;
            this.loginSeparator.CustomizationFormText = "simpleSeparator2";
            this.loginSeparator.Location = new System.Drawing.Point(0, 280);
            this.loginSeparator.Name = "loginSeparator";
            this.loginSeparator.Size = new System.Drawing.Size(461, 2);
            this.loginSeparator.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // loginControlGroup
            // 
            this.loginControlGroup.CustomizationFormText = "loginControlGroup";
            this.loginControlGroup.GroupBordersVisible = false;
            this.loginControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4});
            this.loginControlGroup.Location = new System.Drawing.Point(0, 282);
            this.loginControlGroup.Name = "loginControlGroup";
            this.loginControlGroup.Size = new System.Drawing.Size(461, 30);
            this.loginControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.passwordTrimEdit;
            this.layoutControlItem5.CustomizationFormText = "Password:";
            this.layoutControlItem5.Location = new System.Drawing.Point(235, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem5.Size = new System.Drawing.Size(226, 30);
            this.layoutControlItem5.Text = "Password:";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 13);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.usernameTrimEdit;
            this.layoutControlItem4.CustomizationFormText = "User Name:";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.layoutControlItem4.Size = new System.Drawing.Size(235, 30);
            this.layoutControlItem4.Text = "User Name:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(56, 13);
            this.layoutControlItem4.TextToControlDistance = 3;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Entities.UsersView);
            // 
            // LaunchForm
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 368);
            this.Controls.Add(this.customLayoutControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LaunchForm";
            this.Text = "IMS Launcher";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LaunchForm_FormClosed);
            this.Shown += new System.EventHandler(this.LaunchForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.styleController)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customLayoutControl1)).EndInit();
            this.customLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bypassUpdateCustomCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTrimEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usernameTrimEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repairLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.activateControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginButtonControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.updateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loginControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomControls.CustomSimpleButton loginButton;
        private CustomControls.CustomSimpleButton cancelButton;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Kjs.AppLife.Update.Controller.UpdateController updateController1;
        private CustomControls.CustomLayoutControl customLayoutControl1;
        private CustomControls.TrimEdit passwordTrimEdit;
        private CustomControls.TrimEdit usernameTrimEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraRichEdit.RichEditControl updateRichEditControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraLayout.LayoutControlItem progressLayoutControlItem;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator loginSeparator;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private CustomControls.CustomSimpleButton activateSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem activateControlItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraLayout.LayoutControlGroup loginControlGroup;
        private DevExpress.XtraLayout.LayoutControlGroup loginButtonControlGroup;
        private DevExpress.XtraEditors.StyleController styleController;
        private CustomControls.CustomSimpleButton repairCustomSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem repairLayoutControlItem;
        private CustomControls.CustomSimpleButton updateCustomSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem updateLayoutControlItem;
        private CustomControls.CustomCheckEdit bypassUpdateCustomCheckEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
