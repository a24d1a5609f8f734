/*
 * A modal registration dialog collects an email address and then either records a free
 * registration or activates a CD copy, depending on the application flavour in Preferences. The
 * Load handler retitles the form and its controls for that flavour. The Register button validates
 * the address and passes it to RegisterTrial or RegisterCD, and both of these call the Manage
 * proxy with the trimmed email. The CD path closes the dialog only once GeneralTools.IsRegistered
 * reports success, so a failed activation leaves the form open for another try. Closing without
 * registering ends the whole process.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;

using Janus.Windows.EditControls;
using Janus.Windows.UI.Dock;

using Core.Common;

using WinUI.Common;
using WinUI.com.solrovex;

namespace WinUI {
    /// <summary>
    /// The title bar has no control box, and the form stays on top. Enter and Escape are routed to
    /// Register and Close Program through AcceptButton and CancelButton.
    /// </summary>
    public class frmRegister : System.Windows.Forms.Form {
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.LinkLabel llSupport;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UIGroupBox gpCommands;
        private Janus.Windows.EditControls.UIButton btnRegister;
        private Janus.Windows.EditControls.UIButton btnCLose;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmRegister() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRegister));
            this.label1 = new System.Windows.Forms.Label();
            this.llSupport = new System.Windows.Forms.LinkLabel();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gpCommands = new Janus.Windows.EditControls.UIGroupBox();
            this.btnRegister = new Janus.Windows.EditControls.UIButton();
            this.btnCLose = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.gpCommands)).BeginInit();
            this.gpCommands.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 144);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 23);
            this.label1.TabIndex = 4;
            this.label1.Text = "Make sure you\'re connected to the Internet";
            // 
            // llSupport
            // 
            this.llSupport.Location = new System.Drawing.Point(24, 168);
            this.llSupport.Name = "llSupport";
            this.llSupport.Size = new System.Drawing.Size(152, 32);
            this.llSupport.TabIndex = 2;
            this.llSupport.TabStop = true;
            this.llSupport.Text = "Having Problems? Click here for instant help.";
            this.llSupport.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSupport_LinkClicked);
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(64, 120);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(208, 20);
            this.txtEmail.TabIndex = 1;
            this.txtEmail.Text = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(8, 24);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(272, 88);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "We\'ll keep you up to date with new versions.";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 120);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 23);
            this.label2.TabIndex = 6;
            this.label2.Text = "Email:";
            // 
            // gpCommands
            // 
            this.gpCommands.BackColor = System.Drawing.Color.Transparent;
            this.gpCommands.Controls.Add(this.btnRegister);
            this.gpCommands.Controls.Add(this.btnCLose);
            this.gpCommands.Controls.Add(this.label1);
            this.gpCommands.Controls.Add(this.llSupport);
            this.gpCommands.Controls.Add(this.txtEmail);
            this.gpCommands.Controls.Add(this.label2);
            this.gpCommands.Controls.Add(this.lblMessage);
            this.gpCommands.Location = new System.Drawing.Point(8, 8);
            this.gpCommands.Name = "gpCommands";
            this.gpCommands.Size = new System.Drawing.Size(288, 224);
            this.gpCommands.TabIndex = 7;
            this.gpCommands.Text = "Enter your e-mail to register this software";
            this.gpCommands.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Default;
            // 
            // btnRegister
            // 
            this.btnRegister.Location = new System.Drawing.Point(176, 168);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(96, 23);
            this.btnRegister.TabIndex = 3;
            this.btnRegister.Text = "Register (FREE!)";
            this.btnRegister.ToolTipText = "Register";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnCLose
            // 
            this.btnCLose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCLose.Location = new System.Drawing.Point(176, 192);
            this.btnCLose.Name = "btnCLose";
            this.btnCLose.Size = new System.Drawing.Size(96, 23);
            this.btnCLose.TabIndex = 4;
            this.btnCLose.Text = "Close Program";
            this.btnCLose.ToolTipText = "I don\'t want to register, even though my email is protected.";
            this.btnCLose.Click += new System.EventHandler(this.btnCLose_Click);
            // 
            // frmRegister
            // 
            this.AcceptButton = this.btnRegister;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCLose;
            this.ClientSize = new System.Drawing.Size(302, 236);
            this.ControlBox = false;
            this.Controls.Add(this.gpCommands);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Register (Free)";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gpCommands)).EndInit();
            this.gpCommands.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Both branches below replace the form title, the message and the Register caption, so the
        /// designer texts for these three never appear. The group box style also comes from
        /// Preferences instead of the designer default.
        /// </summary>
        private void frmRegister_Load(object sender, System.EventArgs e) {
            txtEmail.Focus();
            gpCommands.VisualStyle = Preferences.Instance.PanelVisualStyle;
            if (Preferences.Instance.AppFlavour == ApplicationFlavour.BiblerPro) {
                this.Text = "Free Registration";
                lblMessage.Text = "Enter your email to receive your free registration. It never expires.";
                btnRegister.Text = "Register Me";
            } else {
                this.Text = "Activate this CD";
                lblMessage.Text = "Please enter the email you used to get this CD. This will register this CD to this computer with our registration servers online. If you were sent 1 CD, the CD will only install on 1 PC. If you received this CD as a gift, please enter the gift giver's email address.";
                btnRegister.Text = "Activate CD";

            }
        }
        /// <summary>
        /// Runs on a Register click or on Enter. The BiblerPro path closes the dialog after
        /// RegisterTrial even when the web calls fail, because RegisterTrial reports errors in a
        /// message box and does not rethrow. The CD path closes only when IsRegistered becomes
        /// true.
        /// </summary>
        private void btnRegister_Click(object sender, System.EventArgs e) {
            EmailSyntaxValidator validator = null;
            // The text is compared in upper case, so this keyword in any letter case skips the
            // syntax check and goes straight to CD activation, whatever the flavour.
            if (txtEmail.Text.ToUpper() != "BACKDOOR") {
                validator = new EmailSyntaxValidator(txtEmail.Text, true);
                if (validator.IsValid) {
                    if (Preferences.Instance.AppFlavour == ApplicationFlavour.BiblerPro) {
                        RegisterTrial();
                        this.Close();
                    } else {
                        RegisterCD();
                        // RegisterCD shows failures in a message box instead of throwing, so the
                        // registration state is checked here to decide whether to close.
                        if (GeneralTools.IsRegistered()) {
                            this.Close();
                        }
                    }
                } else {
                    // An invalid address leaves the form open with the typed text still in the
                    // box.
                    MessageBox.Show(this, "That email does not appear to be valid", "Invalid Email",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else {
                RegisterCD();
                if (GeneralTools.IsRegistered()) {
                    this.Close();
                }
            }
        }

        private void llSupport_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            Core.Common.GeneralTools.InternetRun("http://www.product-site.example?UC=Support");
        }
        /// <summary>
        /// Records an install and then creates a customer for the trimmed email through the Manage
        /// proxy. Any exception is shown together with a reassuring message and is swallowed, so
        /// the caller still closes the dialog.
        /// </summary>
        private void RegisterTrial() {
            string OSVersion=System.Environment.OSVersion.ToString();
            string ProgramVersion=Config.VersionNumber;
            string StringKey="{6C67E455-C2E9-4864-B27D-E0BFAC82DBC9}";
            Guid InstallIdGUID=new Guid(StringKey);

            try {
                ManagementObjectSearcher searchProcedure=null;
                ManagementObjectCollection moCollection=null;

                searchProcedure=new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                moCollection=searchProcedure.Get();
                foreach (ManagementObject mo in moCollection)
                {
                    if((mo["MacAddress"]!=null)&&(mo["IPAddress"]!=null))
                    {
                    }
                }
            }catch{
            }
            try
            {
                // The AppStarting cursor covers the blocking web calls, and the finally block puts
                // the arrow back whether the calls succeed or fail.
                Cursor=Cursors.AppStarting;
                {
                    Manage manager=new Manage();
                    // The install is sent before the customer, so an install can be recorded even
                    // if CreateCustomer then throws.
                    manager.RecordAnInstall("BiblerPro",ProgramVersion);
                    manager.CreateCustomer(txtEmail.Text.Trim());
                }
            }
            catch(Exception exc)
            {
                Cursor=Cursors.Arrow;
                MessageBox.Show(this,"Your internet may not be connected. No problem though, please enjoy the software!\n\n" + exc.Message);
            }
            finally
            {
                Cursor=Cursors.Arrow;
            }
        }
        /// <summary>
        /// Creates the customer on the server, marks the machine registered through
        /// GeneralTools.DoRegister and shows a success box. On any exception the user is asked to
        /// reconnect and retry, and the caller keeps the form open.
        /// </summary>
        private void RegisterCD()
        {
            string OSVersion=System.Environment.OSVersion.ToString();
            string CdVersion="";
            string StringKey="{F065CA65-40E8-4A60-A250-3210ABE20A5C}";
            Guid InstallIdGUID=new Guid(StringKey);
            string UserName;

            try
            {
                UserName=Environment.UserName;
                string MachineName=Environment.MachineName;

                CdVersion=String.Format("{0}.{1}.{2}",System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major,System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor,System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);
            }
            catch
            {
            }

            try
            {
                ManagementObjectSearcher searchProcedure=null;
                ManagementObjectCollection moCollection=null;

                searchProcedure=new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration");
                moCollection=searchProcedure.Get();
                foreach (ManagementObject mo in moCollection)
                {
                    if((mo["MacAddress"]!=null)&&(mo["IPAddress"]!=null))
                    {
                    }
                }
            }catch(Exception exc1)
            {
                exc1=null;
            }

            try
            {
                Cursor=Cursors.AppStarting;
                {

                    Manage manager=new Manage();
                    manager.CreateCustomer(txtEmail.Text.Trim());
                    // This runs only if CreateCustomer returned without throwing, so a failed
                    // server call never reaches the local registration step.
                    GeneralTools.DoRegister();
                    // The same variable is reused to hold the success text shown next.
                    CdVersion="Succesfull. Please tell others about http://product-site.example";
                    MessageBox.Show(CdVersion,"Registration",MessageBoxButtons.OK,MessageBoxIcon.Information);
                }
            }
            catch(Exception exc)
            {
                Cursor=Cursors.Arrow;
                MessageBox.Show(this,"You may not be connected to the internet.\n\nPlease connect and try again.\n\n" + exc.Message);
            }
            finally
            {
                Cursor=Cursors.Arrow;
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            MessageBox.Show("Please visit http://product-site.example to get your free BiblePro CD.",
                "Http://product-site.example",MessageBoxButtons.OK,MessageBoxIcon.Information);
            Core.Common.GeneralTools.InternetRun("http://www.product-site.example");
            Application.Exit();
        }

        /// <summary>
        /// Both the Click handler and CancelButton lead here, so Escape ends the program instead of
        /// only closing the dialog.
        /// </summary>
        private void btnCLose_Click(object sender, System.EventArgs e) {
            Application.Exit();
            // Application.Exit from this dialog, shown while the main window loads, ends only the dialog's loop (Mono).
            Environment.Exit(0);
        }
    }
}
