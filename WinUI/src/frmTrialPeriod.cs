/*
 * Shows a fixed-size dialog that offers a paid CD and mobile versions, with a link to decline. On
 * load, the offer panel and the decline panel swap vertical positions depending on the current
 * second, so either one can appear first. Clicking any part of the offer opens a store page and
 * closes the dialog. The mobile link and picture open another page and close it, and the decline
 * link only closes it. Mouse handlers on the offer panel and its group box switch the panel
 * between a white, bordered look with a hand cursor and a transparent, borderless look with an
 * arrow cursor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Core.Common; 

namespace WinUI
{
	/// <summary>
	/// Adds no public members besides the constructor, so every way out of the dialog goes through
	/// one of the handlers below that calls Close.
	/// </summary>
	public class frmTrialPeriod : System.Windows.Forms.Form
    {
        /// <summary>
        /// Heading link inside pnlAd. Clicking it runs CD, like the other parts of the offer.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblFreeCD;
        private System.Windows.Forms.LinkLabel llContinue;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        /// <summary>
        /// Holds only the decline link. Its Top is traded with pnlAd's in the Load handler.
        /// </summary>
        private System.Windows.Forms.Panel pnlNoAd;
        /// <summary>
        /// Holds the offer picture, heading and text. The mouse handlers change its colour, border
        /// and cursor, and its Top is traded with pnlNoAd's on load.
        /// </summary>
        private System.Windows.Forms.Panel pnlAd;
        private System.Windows.Forms.ImageList imageList1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.LinkLabel hlmobile;
        private System.Windows.Forms.PictureBox picMobile;
        private System.ComponentModel.IContainer components;

		public frmTrialPeriod()
		{
			// Any exception from building the controls is swallowed, so construction still
			// succeeds.
			try
			{
				InitializeComponent();
			}
			catch 
			{
				
			}
			
		}

        protected override void Dispose( bool disposing )
        {
            // Disposes the container, which owns the image list.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTrialPeriod));
            this.llContinue = new System.Windows.Forms.LinkLabel();
            this.lblFreeCD = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.pnlNoAd = new System.Windows.Forms.Panel();
            this.pnlAd = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.hlmobile = new System.Windows.Forms.LinkLabel();
            this.picMobile = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.pnlNoAd.SuspendLayout();
            this.pnlAd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // llContinue
            // 
            this.llContinue.BackColor = System.Drawing.Color.Transparent;
            this.llContinue.Location = new System.Drawing.Point(48, 8);
            this.llContinue.Name = "llContinue";
            this.llContinue.Size = new System.Drawing.Size(256, 48);
            this.llContinue.TabIndex = 5;
            this.llContinue.TabStop = true;
            this.llContinue.Text = "No thanks, maybe later. Right now I don\'t want the $2.99 CD with 43 Bibles, and l" +
                "ots of great tools :)";
            this.llContinue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llContinue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llContinue_LinkClicked);
            // 
            // lblFreeCD
            // 
            this.lblFreeCD.AutoSize = true;
            this.lblFreeCD.BackColor = System.Drawing.Color.Transparent;
            this.lblFreeCD.Location = new System.Drawing.Point(64, 8);
            this.lblFreeCD.Name = "lblFreeCD";
            this.lblFreeCD.Size = new System.Drawing.Size(274, 16);
            this.lblFreeCD.TabIndex = 4;
            this.lblFreeCD.TabStop = true;
            this.lblFreeCD.Text = "$2.99 Full CD with Hundreds of Resources and Bibles";
            this.lblFreeCD.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFreeCD_LinkClicked);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(64, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 32);
            this.label1.TabIndex = 7;
            this.label1.Text = "43 Bibles  250,000 Commentaries  1,000,000 References, 100+ Bible Maps";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.pnlNoAd);
            this.uiGroupBox1.Controls.Add(this.pnlAd);
            this.uiGroupBox1.Location = new System.Drawing.Point(8, 8);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(368, 176);
            this.uiGroupBox1.TabIndex = 8;
            this.uiGroupBox1.Text = "$2.99 CD - Does not have these messages.";
            this.uiGroupBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.uiGroupBox1_MouseMove);
            // 
            // pnlNoAd
            // 
            this.pnlNoAd.BackColor = System.Drawing.Color.Transparent;
            this.pnlNoAd.Controls.Add(this.llContinue);
            this.pnlNoAd.Location = new System.Drawing.Point(16, 96);
            this.pnlNoAd.Name = "pnlNoAd";
            this.pnlNoAd.Size = new System.Drawing.Size(336, 64);
            this.pnlNoAd.TabIndex = 9;
            // 
            // pnlAd
            // 
            this.pnlAd.BackColor = System.Drawing.Color.Transparent;
            this.pnlAd.Controls.Add(this.label1);
            this.pnlAd.Controls.Add(this.pictureBox1);
            this.pnlAd.Controls.Add(this.lblFreeCD);
            this.pnlAd.Location = new System.Drawing.Point(16, 24);
            this.pnlAd.Name = "pnlAd";
            this.pnlAd.Size = new System.Drawing.Size(336, 64);
            this.pnlAd.TabIndex = 8;
            this.pnlAd.Click += new System.EventHandler(this.panel1_Click);
            this.pnlAd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlAd_MouseMove);
            this.pnlAd.MouseLeave += new System.EventHandler(this.pnlAd_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.picMobile);
            this.uiGroupBox2.Controls.Add(this.hlmobile);
            this.uiGroupBox2.Location = new System.Drawing.Point(9, 184);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(367, 128);
            this.uiGroupBox2.TabIndex = 9;
            this.uiGroupBox2.Text = "New iPhone and Android Versions!";
            // 
            // hlmobile
            // 
            this.hlmobile.BackColor = System.Drawing.Color.Transparent;
            this.hlmobile.Location = new System.Drawing.Point(120, 96);
            this.hlmobile.Name = "hlmobile";
            this.hlmobile.Size = new System.Drawing.Size(120, 24);
            this.hlmobile.TabIndex = 6;
            this.hlmobile.TabStop = true;
            this.hlmobile.Text = "iPhone and Android";
            this.hlmobile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.hlmobile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.hlmobile_LinkClicked);
            // 
            // picMobile
            // 
            this.picMobile.Image = ((System.Drawing.Image)(resources.GetObject("picMobile.Image")));
            this.picMobile.Location = new System.Drawing.Point(120, 32);
            this.picMobile.Name = "picMobile";
            this.picMobile.Size = new System.Drawing.Size(120, 60);
            this.picMobile.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMobile.TabIndex = 7;
            this.picMobile.TabStop = false;
            this.picMobile.Click += new System.EventHandler(this.picMobile_Click);
            // 
            // frmTrialPeriod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(386, 320);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTrialPeriod";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BiblePro at store.example";
            this.Load += new System.EventHandler(this.frmTrialPeriod_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.pnlNoAd.ResumeLayout(false);
            this.pnlAd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion



        private void lblFreeCD_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            CD();
        }

        /// <summary>
        /// Declining opens no page and only closes the dialog.
        /// </summary>
        private void llContinue_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {            
            this.Close();
        }

        private void llEvbeLix_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            CD();            
        }

        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            CD();
        }

        /// <summary>
        /// The offer panel, its picture, heading and text all route here: open the store page, then
        /// close.
        /// </summary>
        void CD() 
        {
            GeneralTools.InternetRun("http://store.example/default.aspx?UC=FREECD"); 
            // Pending window messages are processed before the form closes.
            System.Windows.Forms.Application.DoEvents();
            this.Close();
        }

        private void panel1_Click(object sender, System.EventArgs e)
        {
            CD();
        }

        private void label1_Click(object sender, System.EventArgs e)
        {
            CD();
        }

        private void frmTrialPeriod_Load(object sender, System.EventArgs e)
        {
            // Seconds 0 to 29 keep the designer layout, with the offer on top at 24 and the
            // decline link below at 96. Seconds 30 to 59 swap them, so 29 puts the offer first and
            // 30 puts the decline first.
            if (DateTime.Now.Second < 30)
            {                
                this.pnlAd.Top = 24;
                this.pnlNoAd.Top = 96;
            }
            else 
            {
                // Both panels are 64 pixels high, so the panel at 24 ends at 88, leaving an
                // 8-pixel gap before the panel at 96 in either order.
                this.pnlNoAd.Top = 24;
                this.pnlAd.Top = 96;
            }
          
        }

        private void pnlAd_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {            
        }
        /// <summary>
        /// Leaving the panel gives it the white, bordered look with a hand cursor. The colour check
        /// skips reassigning when it is already white, and uiGroupBox1_MouseMove sets the
        /// transparent look back when the mouse moves over the group box.
        /// </summary>
        private void pnlAd_MouseLeave(object sender, System.EventArgs e)
        {
            if (this.pnlAd.BackColor != Color.White ) 
            {
                this.pnlAd.BackColor = Color.White ;
                this.pnlAd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.pnlAd.Cursor = Cursors.Hand;
            }

        }

        /// <summary>
        /// Moving over the group box outside the panel resets the panel's look. The check skips
        /// reassigning it on every mouse move.
        /// </summary>
        private void uiGroupBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.pnlAd.BackColor != Color.Transparent ) 
            {
                this.pnlAd.BackColor = Color.Transparent;
                this.pnlAd.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.pnlAd.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// The mobile link and picture open the same page and then close the dialog.
        /// </summary>
        private void hlmobile_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            GeneralTools.InternetRun("http://mobile.example/iPhone?sourceBP");
            this.Close();
        }

        private void picMobile_Click(object sender, System.EventArgs e)
        {
            GeneralTools.InternetRun("http://mobile.example/iPhone?sourceBP");
            this.Close();
 
        }

    }
}
