/*
 * Shows a summary of up to three sub-plants as pages, each made of a SummaryPanel, a
 * SummaryPicture and a clickable tab label. SetData must run first: it hands kabelber1 to
 * kabelber3 to the pictures and panels, decides from the inverter count which tabs exist, and
 * opens on page 1. The showTeilanlage methods switch pages by making one panel and picture visible
 * and darkening its tab. Back, Next and the tabs keep the Next caption in step: it reads Close on
 * the last page, where a click calls form.ExternClose, and Back on page 1 leaves the view through
 * setactview.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace KonfiguratorOberflaeche
{
    public class Summary : System.Windows.Forms.UserControl
    {
       /// <summary>
       /// Called by back_Click with uiNumKabelBer when Back is pressed on page 1, handing control
       /// to another view.
       /// </summary>
       public MyTypes.SetActViewDelegate setactview;

        /// <summary>
        /// Read by the tab handlers as the page count that decides whether Next reads Close, and
        /// passed to setactview; SetData does not set it.
        /// </summary>
        public uint uiNumKabelBer;
        /// <summary>
        /// Owner form, used for ExternClose when Next reads Close and, in lNext_Click, to read
        /// form.summary1.uiNumKabelBer.
        /// </summary>
        public Form1 form;

        /// <summary>
        /// Cable data for pages 1 to 3; must be assigned before SetData, which passes each one to
        /// its picture and panel.
        /// </summary>
        public KabelBer kabelber1;
        public KabelBer kabelber2;
        public KabelBer kabelber3;
        private SummaryPicture summaryPicture1;
        private SummaryPicture summaryPicture2;
        private SummaryPicture summaryPicture3;
        private System.Windows.Forms.Label lNext;
        private System.Windows.Forms.PictureBox pNext;
        private System.Windows.Forms.PictureBox pictureBack;
        private System.Windows.Forms.Label labelBack;
        private SummaryPanel summaryPanel3;
        private SummaryPanel summaryPanel2;
        private System.Windows.Forms.Label lblTeilAnl1;
        private System.Windows.Forms.Label lblTeilanl2;
        private System.Windows.Forms.Label lblTeilanl3;
        private SummaryPanel summaryPanel1;

       public Summary()
       {
            // User painting with double buffering and transparent backgrounds, so the transparent
            // labels and pictures draw over this control without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            
            InitializeComponent();

            //Texte anpassen, die in Form1 nicht mehr veraendert werden :
            lblTeilAnl1.Text = string.Format("{0} 1",StaticMethods.rm.GetString("LabelSub",StaticMethods.culture));
            // Tab captions are the localized LabelSub text followed by the page number, e.g. "X 2"
            // when the resource yields X.
            lblTeilanl2.Text = string.Format("{0} 2",StaticMethods.rm.GetString("LabelSub", StaticMethods.culture));
            lblTeilanl3.Text = string.Format("{0} 3",StaticMethods.rm.GetString("LabelSub", StaticMethods.culture));
            labelBack.Text = StaticMethods.rm.GetString("Labelback", StaticMethods.culture);

        }
       /// <summary>
       /// Only forwards to the base class, which disposes the child controls held in Controls.
       /// </summary>
       protected override void Dispose(bool disposing)
       {
            base.Dispose(disposing);
        }

       /// <summary>
       /// Creates the child controls and takes their size, position and images from this control's
       /// resources by name. The Next label and picture share lNext_Click, and the Back pair shares
       /// back_Click.
       /// </summary>
       private void InitializeComponent()
       {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Summary));
           this.lNext = new System.Windows.Forms.Label();
           this.pNext = new System.Windows.Forms.PictureBox();
           this.pictureBack = new System.Windows.Forms.PictureBox();
           this.labelBack = new System.Windows.Forms.Label();
           this.lblTeilAnl1 = new System.Windows.Forms.Label();
           this.lblTeilanl2 = new System.Windows.Forms.Label();
           this.lblTeilanl3 = new System.Windows.Forms.Label();
           this.summaryPicture1 = new KonfiguratorOberflaeche.SummaryPicture();
           this.summaryPicture2 = new KonfiguratorOberflaeche.SummaryPicture();
           this.summaryPicture3 = new KonfiguratorOberflaeche.SummaryPicture();
           this.summaryPanel3 = new KonfiguratorOberflaeche.SummaryPanel();
           this.summaryPanel1 = new KonfiguratorOberflaeche.SummaryPanel();
           this.summaryPanel2 = new KonfiguratorOberflaeche.SummaryPanel();
           ((System.ComponentModel.ISupportInitialize)(this.pNext)).BeginInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBack)).BeginInit();
           this.SuspendLayout();
           // 
           // lNext
           // 
           this.lNext.BackColor = System.Drawing.Color.Transparent;
           this.lNext.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.lNext, "lNext");
           this.lNext.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
           this.lNext.Name = "lNext";
           this.lNext.Click += new System.EventHandler(this.lNext_Click);
           // 
           // pNext
           // 
           this.pNext.BackColor = System.Drawing.Color.Transparent;
           this.pNext.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.pNext, "pNext");
           this.pNext.Name = "pNext";
           this.pNext.TabStop = false;
           this.pNext.Click += new System.EventHandler(this.lNext_Click);
           // 
           // pictureBack
           // 
           this.pictureBack.BackColor = System.Drawing.Color.Transparent;
           this.pictureBack.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.pictureBack, "pictureBack");
           this.pictureBack.Name = "pictureBack";
           this.pictureBack.TabStop = false;
           this.pictureBack.Click += new System.EventHandler(this.back_Click);
           // 
           // labelBack
           // 
           this.labelBack.BackColor = System.Drawing.Color.Transparent;
           this.labelBack.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.labelBack, "labelBack");
           this.labelBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
           this.labelBack.Name = "labelBack";
           this.labelBack.Click += new System.EventHandler(this.back_Click);
           // 
           // lblTeilAnl1
           // 
           this.lblTeilAnl1.BackColor = System.Drawing.Color.Transparent;
           this.lblTeilAnl1.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.lblTeilAnl1, "lblTeilAnl1");
           this.lblTeilAnl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
           this.lblTeilAnl1.Name = "lblTeilAnl1";
           this.lblTeilAnl1.Click += new System.EventHandler(this.lblTeilAnl1_Click);
           // 
           // lblTeilanl2
           // 
           this.lblTeilanl2.BackColor = System.Drawing.Color.Transparent;
           this.lblTeilanl2.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.lblTeilanl2, "lblTeilanl2");
           this.lblTeilanl2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
           this.lblTeilanl2.Name = "lblTeilanl2";
           this.lblTeilanl2.Click += new System.EventHandler(this.lblTeilanl2_Click);
           // 
           // lblTeilanl3
           // 
           this.lblTeilanl3.BackColor = System.Drawing.Color.Transparent;
           this.lblTeilanl3.Cursor = System.Windows.Forms.Cursors.Hand;
           resources.ApplyResources(this.lblTeilanl3, "lblTeilanl3");
           this.lblTeilanl3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
           this.lblTeilanl3.Name = "lblTeilanl3";
           this.lblTeilanl3.Click += new System.EventHandler(this.lblTeilanl3_Click);
           // 
           // summaryPicture1
           // 
           this.summaryPicture1.BackColor = System.Drawing.Color.White;
           resources.ApplyResources(this.summaryPicture1, "summaryPicture1");
           this.summaryPicture1.Name = "summaryPicture1";
           // 
           // summaryPicture2
           // 
           this.summaryPicture2.BackColor = System.Drawing.Color.White;
           resources.ApplyResources(this.summaryPicture2, "summaryPicture2");
           this.summaryPicture2.Name = "summaryPicture2";
           // 
           // summaryPicture3
           // 
           this.summaryPicture3.BackColor = System.Drawing.Color.White;
           resources.ApplyResources(this.summaryPicture3, "summaryPicture3");
           this.summaryPicture3.Name = "summaryPicture3";
           // 
           // summaryPanel3
           // 
           this.summaryPanel3.BackColor = System.Drawing.Color.Transparent;
           resources.ApplyResources(this.summaryPanel3, "summaryPanel3");
           this.summaryPanel3.Name = "summaryPanel3";
           this.summaryPanel3.Load += new System.EventHandler(this.summaryPanel3_Load);
           // 
           // summaryPanel1
           // 
           this.summaryPanel1.BackColor = System.Drawing.Color.Transparent;
           resources.ApplyResources(this.summaryPanel1, "summaryPanel1");
           this.summaryPanel1.Name = "summaryPanel1";
           // 
           // summaryPanel2
           // 
           this.summaryPanel2.BackColor = System.Drawing.Color.Transparent;
           resources.ApplyResources(this.summaryPanel2, "summaryPanel2");
           this.summaryPanel2.Name = "summaryPanel2";
           // 
           // Summary
           // 
           resources.ApplyResources(this, "$this");
           this.Controls.Add(this.lblTeilanl3);
           this.Controls.Add(this.lblTeilanl2);
           this.Controls.Add(this.lblTeilAnl1);
           this.Controls.Add(this.lNext);
           this.Controls.Add(this.pNext);
           this.Controls.Add(this.pictureBack);
           this.Controls.Add(this.labelBack);
           this.Controls.Add(this.summaryPicture1);
           this.Controls.Add(this.summaryPicture2);
           this.Controls.Add(this.summaryPicture3);
           this.Controls.Add(this.summaryPanel3);
           this.Controls.Add(this.summaryPanel1);
           this.Controls.Add(this.summaryPanel2);
           this.DoubleBuffered = true;
           this.Name = "Summary";
           ((System.ComponentModel.ISupportInitialize)(this.pNext)).EndInit();
           ((System.ComponentModel.ISupportInitialize)(this.pictureBack)).EndInit();
           this.ResumeLayout(false);

       }

        private void back_Click(object sender, EventArgs e)
        {
            // Steps back one page, judged by which panel is visible; on page 1 the view is left
            // through setactview instead.
            if (summaryPanel1.Visible)
            {
                setactview((int)this.uiNumKabelBer);
            }else if (summaryPanel2.Visible)
            {
                showTeilanlage1();
            }else if(summaryPanel3.Visible){
                showTeilanlage2();
            }
            // Any page reached by going back has a page after it, so a Close caption turns back
            // into Next.
            if (lNext.Text.Equals(StaticMethods.rm.GetString("LabelClose", StaticMethods.culture)))
            {
                lNext.Text = StaticMethods.rm.GetString("ButtonWeiter", StaticMethods.culture);
            }
        }

        private void lNext_Click(object sender, EventArgs e)
        {
            // The caption itself holds the state: Close means the last page is shown, and the
            // click closes through the owner form.
            if (lNext.Text.Equals(StaticMethods.rm.GetString("LabelClose", StaticMethods.culture)))
            {
                 form.ExternClose();
            }
            else { 
                if (summaryPanel1.Visible)
                {
                    showTeilanlage2();
                     // With two sub-plants page 2 is the last; the count is read from
                     // form.summary1.
                     if (form.summary1.uiNumKabelBer == 2)
                        lNext.Text = StaticMethods.rm.GetString("LabelClose", StaticMethods.culture);
                }
                else if (summaryPanel2.Visible)
                {
                    showTeilanlage3();
                    lNext.Text = StaticMethods.rm.GetString("LabelClose", StaticMethods.culture);
                }
            }
        }

        /// <summary>
        /// Example: uiNumValidInvs = 2 shows tabs 1 and 2, hides tab 3, opens page 1 and sets Next;
        /// with 1, only tab 1 remains and Next reads Close. Layout of this control and of page 1's
        /// picture and panel is suspended while they change.
        /// </summary>
        public void SetData(uint uiNumValidInvs, string strModuleManufacturer, string strModuleName, uint uiNumModules, uint uiNumInv1, uint uiNumInv2, uint uiNumInv3)
        {
            this.SuspendLayout();
            summaryPicture1.SuspendLayout();
            summaryPanel1.SuspendLayout();

            // Default for a single page; replaced below when more pages follow.
            lNext.Text = StaticMethods.rm.GetString("LabelClose",StaticMethods.culture);

            lblTeilAnl1.ForeColor = SystemColors.ControlText;

            if (uiNumValidInvs > 1)
            {
                summaryPanel1.Visible = true;
                summaryPicture1.Visible = true;
                summaryPanel2.Visible = false;
                summaryPicture2.Visible = false;

                lblTeilAnl1.Visible = true;
                lblTeilAnl1.ForeColor = SystemColors.ControlText;
                lblTeilanl2.Visible = true;
                lblTeilanl2.ForeColor = Color.FromArgb(127, 157, 185);

                lNext.Text = StaticMethods.rm.GetString("ButtonWeiter",StaticMethods.culture);
            }
            else
            {
                // Page 1 may have been left hidden by a tab of an earlier, larger plant.
                summaryPanel1.Visible = true;
                summaryPicture1.Visible = true;
                summaryPanel2.Visible = false;
                summaryPicture2.Visible = false;
                lblTeilanl2.Visible = false;
                summaryPicture2.Visible = false;
            }

            // Page 3 starts hidden either way; only its tab appears, and only when there are at
            // least three.
            if (uiNumValidInvs > 2)
            {
                summaryPanel3.Visible = false;
                summaryPicture3.Visible = false;

                lblTeilanl3.Visible = true;
                lblTeilanl3.ForeColor = Color.FromArgb(127, 157, 185);
            }
            else
            {
                summaryPanel3.Visible = false;
                summaryPicture3.Visible = false;
                lblTeilanl3.Visible = false;
            }

            // All three pages get data even when hidden, each with its 1-based index.
            summaryPicture1.SetPictureBox(this.kabelber1);
            summaryPicture2.SetPictureBox(this.kabelber2);
            summaryPicture3.SetPictureBox(this.kabelber3);
            summaryPanel1.SetData(this.kabelber1,uiNumInv1,1);
            summaryPanel2.SetData(this.kabelber2, uiNumInv2,2);
            summaryPanel3.SetData(this.kabelber3, uiNumInv3,3);
            summaryPanel1.ResumeLayout(true);
            summaryPicture1.ResumeLayout(true);
            this.ResumeLayout();

        }

        private void lblTeilAnl1_Click(object sender, EventArgs e)
        {
            showTeilanlage1();
            // A tab sets the Next caption as Next and Back do: Close on the last page only.
            if (uiNumKabelBer > 1)
                lNext.Text = StaticMethods.rm.GetString("ButtonWeiter", StaticMethods.culture);
        }

        /// <summary>
        /// Shows page 1 and hides the others; the shown page's tab gets ControlText and the others
        /// get color (127, 157, 185). showTeilanlage2 and showTeilanlage3 follow the same pattern.
        /// </summary>
        private void showTeilanlage1()
        {
            summaryPanel1.Visible = true;
            lblTeilAnl1.ForeColor = Color.FromArgb(127, 157, 185);
            lblTeilAnl1.ForeColor = SystemColors.ControlText;

            summaryPicture1.Visible = true;

            summaryPanel2.Visible = false;
            summaryPicture2.Visible = false;
            lblTeilanl2.ForeColor = Color.FromArgb(127, 157, 185);

            summaryPanel3.Visible = false;
            lblTeilanl3.ForeColor = Color.FromArgb(127, 157, 185);
            summaryPicture3.Visible = false;
        }

        private void lblTeilanl2_Click(object sender, EventArgs e)
        {
            showTeilanlage2();
            // Page 2 is the last only when uiNumKabelBer is 2.
            lNext.Text = StaticMethods.rm.GetString(uiNumKabelBer == 2 ? "LabelClose" : "ButtonWeiter", StaticMethods.culture);
        }

        private void showTeilanlage2()
        {
            summaryPanel1.Visible = false;
            summaryPicture1.Visible = false;
            lblTeilAnl1.ForeColor = Color.FromArgb(127, 157, 185);

            summaryPanel2.Visible = true;
            lblTeilanl2.ForeColor = SystemColors.ControlText;
            summaryPicture2.Visible = true;

            summaryPanel3.Visible = false;
            lblTeilanl3.ForeColor = Color.FromArgb(127, 157, 185);
            summaryPicture3.Visible = false;
        }

        private void lblTeilanl3_Click(object sender, EventArgs e)
        {
            showTeilanlage3();
            // Page 3 is always the last page, so Next reads Close.
            lNext.Text = StaticMethods.rm.GetString("LabelClose", StaticMethods.culture);
        }

        private void showTeilanlage3()
        {
            summaryPanel1.Visible = false;
            summaryPicture1.Visible = false;
            lblTeilAnl1.ForeColor = Color.FromArgb(127, 157, 185);

            summaryPanel2.Visible = false;
            summaryPicture2.Visible = false;
            lblTeilanl2.ForeColor = Color.FromArgb(127, 157, 185);

            summaryPanel3.Visible = true;
            lblTeilanl3.ForeColor = SystemColors.ControlText;
            summaryPicture3.Visible = true;
        }

        private void summaryPanel3_Load(object sender, EventArgs e)
        {

        }
    }
}
