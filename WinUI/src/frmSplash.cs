/*
 * A splash window shows one of two embedded images, picked by the application flavour in
 * Preferences. Both picture boxes start hidden and are placed at the same spot. The Load handler
 * docks both to fill the form, sizes the form for the chosen image and makes only that image
 * visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinUI {
    public class frmSplash : System.Windows.Forms.Form {
        private System.Windows.Forms.PictureBox picSplashBiblePro;
        private System.Windows.Forms.PictureBox picSplashGardeno;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmSplash() {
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSplash));
            this.picSplashBiblePro = new System.Windows.Forms.PictureBox();
            this.picSplashGardeno = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // picSplashBiblePro
            // 
            this.picSplashBiblePro.Image = ((System.Drawing.Image)(resources.GetObject("picSplashBiblePro.Image")));
            this.picSplashBiblePro.Location = new System.Drawing.Point(8, 8);
            this.picSplashBiblePro.Name = "picSplashBiblePro";
            this.picSplashBiblePro.Size = new System.Drawing.Size(296, 296);
            this.picSplashBiblePro.TabIndex = 0;
            this.picSplashBiblePro.TabStop = false;
            this.picSplashBiblePro.Visible = false;
            // 
            // picSplashGardeno
            // 
            this.picSplashGardeno.Image = ((System.Drawing.Image)(resources.GetObject("picSplashGardeno.Image")));
            this.picSplashGardeno.Location = new System.Drawing.Point(8, 8);
            this.picSplashGardeno.Name = "picSplashGardeno";
            this.picSplashGardeno.Size = new System.Drawing.Size(344, 214);
            this.picSplashGardeno.TabIndex = 1;
            this.picSplashGardeno.TabStop = false;
            this.picSplashGardeno.Visible = false;
            // 
            // frmSplash
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(352, 302);
            this.Controls.Add(this.picSplashGardeno);
            this.Controls.Add(this.picSplashBiblePro);
            this.Name = "frmSplash";
            this.Text = "frmSplash";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Docking both boxes to Fill means the form size set below decides the image area.
        /// </summary>
        private void frmSplash_Load(object sender, System.EventArgs e) {
            picSplashGardeno.Dock=DockStyle.Fill;
            picSplashBiblePro.Dock=DockStyle.Fill;
            // SuperReader and BiblerPro share the same image and size. Any other flavour reaches
            // default, which leaves both images hidden and keeps the designer's 352 by 302 client
            // area.
            switch(Core.Common.Preferences.Instance.AppFlavour) {
                case Core.Common.ApplicationFlavour.GardenoReader:
                    // Size is the outer window size including borders, unlike the designer's
                    // ClientSize, so the visible picture area is a little smaller than 352 by 220.
                    this.Size=new System.Drawing.Size(352,220);
                    picSplashGardeno.Visible=true;
                    picSplashBiblePro.Visible=false;
                    break;
                case Core.Common.ApplicationFlavour.SuperReader:
                    this.Size=new System.Drawing.Size(293,296);
                    picSplashGardeno.Visible=false;
                    picSplashBiblePro.Visible=true;
                    break;
                case Core.Common.ApplicationFlavour.BiblerPro:
                    this.Size=new System.Drawing.Size(293,296);
                    picSplashGardeno.Visible=false;
                    picSplashBiblePro.Visible=true;
                    break;
                default:
                    break;
            }
        }
    }
}
