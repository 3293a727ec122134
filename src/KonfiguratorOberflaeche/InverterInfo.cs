/*
 * Shows the technical data of one inverter entry in a fixed-size window that stays out of the
 * taskbar. The constructor first builds the controls through InitializeComponent, which applies
 * the designer resources, and then replaces the caption texts with strings from StaticMethods.rm
 * in StaticMethods.culture. A caller then passes a WRParam, a position in its WRds entries and a
 * country to SetData. SetData copies that entry's text fields into the value labels and picks the
 * pictures, their positions and the visible rows by that position. SetData resets every layout
 * property it later changes, so it can be called again on the same window; the close button ends
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

//Die Klasse stellt ein neues Fenster dar, in dem Informationen zum Wechselrichter angezeigt werden

namespace KonfiguratorOberflaeche
{
	/// <summary>
	/// Most caption labels get their text in the constructor, while the value labels keep their
	/// designer text until SetData fills them.
	/// </summary>
	public class InverterInfo : System.Windows.Forms.Form
	{
		/// <summary>
		/// The caption labels label1 to label10 and label13 get their text only in the constructor;
		/// SetData never changes them.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;
		/// <summary>
		/// The value labels from labelMpp to labelSizeOpt receive the fields of the selected WRds
		/// entry in SetData; labelWeightOpt and labelSizeOpt belong to the optional rows that
		/// SetData may hide.
		/// </summary>
		private System.Windows.Forms.Label labelMpp;
		private System.Windows.Forms.Label labelMaxU;
		private System.Windows.Forms.Label labelNomPower;
		private System.Windows.Forms.Label labelMaxPower;
		private System.Windows.Forms.Label labelMaxDCPower;
		private System.Windows.Forms.Label labelMaxEff;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label labelEnv;
		private System.Windows.Forms.Label labelWeight;
		private System.Windows.Forms.Label labelWeightOpt;
		private System.Windows.Forms.Label labelSize;
		private System.Windows.Forms.Label labelSizeOpt;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label labelInvName;
		private System.Windows.Forms.Label labelEuroEff;
		/// <summary>
		/// These are the captions of the optional weight and size rows. SetData shows both with the
		/// two-picture layout of positions 0 to 5 and hides the weight caption for every position
		/// above 5.
		/// </summary>
		private System.Windows.Forms.Label labelOptWeightText;
		private System.Windows.Forms.Label labelOptSizeText;
		/// <summary>
		/// Positions 0 to 5 show both pictures stacked, while every higher position shows only the
		/// upper one, moved and resized, with the lower picture hidden.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureUpperBox;
		private System.Windows.Forms.PictureBox pictureLowerBox;
		/// <summary>
		/// The captions over the two pictures are built in the constructor from a resource string
		/// plus a fixed protection-class suffix; SetData shows them only together with both
		/// pictures.
		/// </summary>
		private System.Windows.Forms.Label labelUpperBox;
		private System.Windows.Forms.Label labelLowerBox;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent has to run first, because it creates every label and applies the
		/// designer resources; the assignments below need the controls to exist and then override
		/// those designer texts.
		/// </summary>
		public InverterInfo()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

			// Each caption is the resource string for the current culture followed by a colon.
			// ResourceManager.GetString returns null for a missing key, and the concatenation then
			// leaves just the colon.
			label1.Text = StaticMethods.rm.GetString("LabelUmppBereich",StaticMethods.culture) + ":";
			label2.Text = StaticMethods.rm.GetString("LabelUInmax",StaticMethods.culture) + ":";
			label3.Text = StaticMethods.rm.GetString("LabelUnenn",StaticMethods.culture) + ":";
			label4.Text = StaticMethods.rm.GetString("LabelPmax",StaticMethods.culture) + ":";
			label5.Text = StaticMethods.rm.GetString("LabelPDCmax",StaticMethods.culture) + ":";
			label6.Text = StaticMethods.rm.GetString("LabelWirkungsgradMax",StaticMethods.culture) + ":";
			label7.Text = StaticMethods.rm.GetString("LabelWirkungsgradEuro",StaticMethods.culture) + ":";
			label8.Text = StaticMethods.rm.GetString("LabelKuehlung",StaticMethods.culture) + ":";
			// There is no colon here, since this label holds the cooling value that SetData may
			// later replace rather than a caption.
			label21.Text = StaticMethods.rm.GetString("LabelgeregeltKuehl",StaticMethods.culture);
			// Two resource strings are joined by a slash and a line break, so this caption takes
			// two lines: the temperature text with the slash, then the humidity text with the
			// colon.
			label9.Text = StaticMethods.rm.GetString("LabelAmbientTemp",StaticMethods.culture)+ "/" +"\r\n"+ StaticMethods.rm.GetString("LabelLuftfeuchte",StaticMethods.culture) + ":";
			label10.Text = StaticMethods.rm.GetString("Labelwight",StaticMethods.culture) + ":";
			// This is the caption for the optional weight row, which SetData hides for positions
			// above 5.
			labelOptWeightText.Text = StaticMethods.rm.GetString("LabelwightIP45",StaticMethods.culture) + ":";
			label13.Text = StaticMethods.rm.GetString("LabelsizeHBT",StaticMethods.culture) + ":";
			// The protection-class text is appended straight to the resource string with no
			// separator, so any space between them has to be part of the resource string itself.
			labelUpperBox.Text = StaticMethods.rm.GetString("Labelindoor",StaticMethods.culture) + "IP 21";
			labelLowerBox.Text = StaticMethods.rm.GetString("LabeOutdoor",StaticMethods.culture)+"IP 45";
			// The close button text is localized as well; its click handler is button1_Click.
			button1.Text = StaticMethods.rm.GetString("LabelClose",StaticMethods.culture);

		}

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true for an explicit Dispose call and false when this runs from the
			// finalizer, where other managed objects must not be touched.
			if( disposing )
			{
				// components starts as null, so it is checked before it is disposed.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs on both paths and disposes the form together with the controls in
			// its Controls collection.
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InverterInfo));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.labelInvName = new System.Windows.Forms.Label();
			this.labelOptWeightText = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.labelOptSizeText = new System.Windows.Forms.Label();
			this.labelMpp = new System.Windows.Forms.Label();
			this.labelMaxU = new System.Windows.Forms.Label();
			this.labelNomPower = new System.Windows.Forms.Label();
			this.labelMaxPower = new System.Windows.Forms.Label();
			this.labelMaxDCPower = new System.Windows.Forms.Label();
			this.labelMaxEff = new System.Windows.Forms.Label();
			this.labelEuroEff = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.labelEnv = new System.Windows.Forms.Label();
			this.labelWeight = new System.Windows.Forms.Label();
			this.labelWeightOpt = new System.Windows.Forms.Label();
			this.labelSize = new System.Windows.Forms.Label();
			this.labelSizeOpt = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.pictureUpperBox = new System.Windows.Forms.PictureBox();
			this.pictureLowerBox = new System.Windows.Forms.PictureBox();
			this.labelUpperBox = new System.Windows.Forms.Label();
			this.labelLowerBox = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureUpperBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLowerBox)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// labelInvName
			// 
			this.labelInvName.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelInvName, "labelInvName");
			this.labelInvName.Name = "labelInvName";
			// 
			// labelOptWeightText
			// 
			this.labelOptWeightText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelOptWeightText, "labelOptWeightText");
			this.labelOptWeightText.Name = "labelOptWeightText";
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// labelOptSizeText
			// 
			this.labelOptSizeText.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelOptSizeText, "labelOptSizeText");
			this.labelOptSizeText.Name = "labelOptSizeText";
			// 
			// labelMpp
			// 
			this.labelMpp.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelMpp, "labelMpp");
			this.labelMpp.Name = "labelMpp";
			// 
			// labelMaxU
			// 
			this.labelMaxU.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelMaxU, "labelMaxU");
			this.labelMaxU.Name = "labelMaxU";
			// 
			// labelNomPower
			// 
			this.labelNomPower.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelNomPower, "labelNomPower");
			this.labelNomPower.Name = "labelNomPower";
			// 
			// labelMaxPower
			// 
			this.labelMaxPower.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelMaxPower, "labelMaxPower");
			this.labelMaxPower.Name = "labelMaxPower";
			// 
			// labelMaxDCPower
			// 
			this.labelMaxDCPower.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelMaxDCPower, "labelMaxDCPower");
			this.labelMaxDCPower.Name = "labelMaxDCPower";
			// 
			// labelMaxEff
			// 
			this.labelMaxEff.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelMaxEff, "labelMaxEff");
			this.labelMaxEff.Name = "labelMaxEff";
			// 
			// labelEuroEff
			// 
			this.labelEuroEff.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelEuroEff, "labelEuroEff");
			this.labelEuroEff.Name = "labelEuroEff";
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.label21, "label21");
			this.label21.Name = "label21";
			// 
			// labelEnv
			// 
			this.labelEnv.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelEnv, "labelEnv");
			this.labelEnv.Name = "labelEnv";
			// 
			// labelWeight
			// 
			this.labelWeight.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelWeight, "labelWeight");
			this.labelWeight.Name = "labelWeight";
			// 
			// labelWeightOpt
			// 
			this.labelWeightOpt.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelWeightOpt, "labelWeightOpt");
			this.labelWeightOpt.Name = "labelWeightOpt";
			// 
			// labelSize
			// 
			this.labelSize.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelSize, "labelSize");
			this.labelSize.Name = "labelSize";
			// 
			// labelSizeOpt
			// 
			this.labelSizeOpt.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelSizeOpt, "labelSizeOpt");
			this.labelSizeOpt.Name = "labelSizeOpt";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// pictureUpperBox
			// 
			this.pictureUpperBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pictureUpperBox, "pictureUpperBox");
			this.pictureUpperBox.Name = "pictureUpperBox";
			this.pictureUpperBox.TabStop = false;
			// 
			// pictureLowerBox
			// 
			this.pictureLowerBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.pictureLowerBox, "pictureLowerBox");
			this.pictureLowerBox.Name = "pictureLowerBox";
			this.pictureLowerBox.TabStop = false;
			// 
			// labelUpperBox
			// 
			this.labelUpperBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelUpperBox, "labelUpperBox");
			this.labelUpperBox.Name = "labelUpperBox";
			// 
			// labelLowerBox
			// 
			this.labelLowerBox.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.labelLowerBox, "labelLowerBox");
			this.labelLowerBox.Name = "labelLowerBox";
			// 
			// InverterInfo
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.labelEnv);
			this.Controls.Add(this.labelUpperBox);
			this.Controls.Add(this.pictureUpperBox);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.labelInvName);
			this.Controls.Add(this.labelOptWeightText);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.labelOptSizeText);
			this.Controls.Add(this.labelMpp);
			this.Controls.Add(this.labelMaxU);
			this.Controls.Add(this.labelNomPower);
			this.Controls.Add(this.labelMaxPower);
			this.Controls.Add(this.labelMaxDCPower);
			this.Controls.Add(this.labelMaxEff);
			this.Controls.Add(this.labelEuroEff);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.labelWeight);
			this.Controls.Add(this.labelWeightOpt);
			this.Controls.Add(this.labelSize);
			this.Controls.Add(this.labelSizeOpt);
			this.Controls.Add(this.pictureLowerBox);
			this.Controls.Add(this.labelLowerBox);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(79)), ((System.Byte)(88)), ((System.Byte)(98)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InverterInfo";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.pictureUpperBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureLowerBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Fills the window for entry iIndex of param.WRds, so iIndex must be a valid position in
		/// WRds; otherwise the first read below fails before any label changes. country is only
		/// compared when the inverter name matches the literal, so a null country throws for that
		/// one name only. All values are shown as stored strings, with no parsing or unit
		/// conversion apart from the " mm" added to the size.
		/// </summary>
		public void SetData(WRParam param, int iIndex, string country)
		{
			// Every picture below comes from this assembly's embedded resources. Each name must
			// match an embedded name exactly, including case. GetManifestResourceStream returns
			// null for an unknown name, and building the Bitmap from that stream then throws.
			Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();

			// The country rule below reads the name back from labelInvName, so this assignment
			// must stay before it.
			labelInvName.Text = param.WRds[iIndex].WRName;
			labelMpp.Text = param.WRds[iIndex].strMppRange;
			labelMaxU.Text = param.WRds[iIndex].strMaxU;
			labelNomPower.Text = param.WRds[iIndex].strNomPower;

			// This is an exact, case-sensitive match on one model name. For country "Spain" or
			// "Italy", the nominal power just copied is replaced by the fixed text "5000 W". The
			// same entry shows its own stored value for any other country.
			if(labelInvName.Text == "Torvavel IG 60 HV" && (country.Equals("Spain") || country.Equals("Italy")))
			{
				labelNomPower.Text = "5000 W";
			}
			labelMaxPower.Text = param.WRds[iIndex].strMaxPower;
			labelMaxDCPower.Text = param.WRds[iIndex].strMaxDCPower;
			labelMaxEff.Text = param.WRds[iIndex].strMaxEff;
			labelEuroEff.Text = param.WRds[iIndex].strEuroEff;
			labelEnv.Text = param.WRds[iIndex].strTemp;
			labelWeight.Text = param.WRds[iIndex].strWeight;
			labelWeightOpt.Text = param.WRds[iIndex].strWeightOpt;
			// Only the main size gets the unit appended here. The optional size and all other
			// fields are shown exactly as stored, so any unit has to be part of the stored string.
			labelSize.Text = param.WRds[iIndex].strSize + " mm";
			labelSizeOpt.Text = param.WRds[iIndex].strSizeOpt;


			// Two layers run in sequence here. This if/else sets a default layout by index range,
			// and the specific index checks after it then override that default. An index above 5
			// that has no later block (6 to 9, and anything above 54) keeps the IG500Info picture,
			// while 24 and 10 to 54 are replaced below.
			// The optional-size row and the regulated-cooling text are the defaults for every
			// index; the blocks below hide the row and index 24 replaces the text.
			labelOptSizeText.Visible = true;
			labelSizeOpt.Visible = true;
			label21.Text = StaticMethods.rm.GetString("LabelgeregeltKuehl",StaticMethods.culture);
			// Positions above 5 start from a single-picture layout. The lower picture and both
			// picture captions are hidden, and the upper picture moves up to y 30 and is resized
			// to 111 by 257. The optional weight row is hidden, and the optional size caption
			// switches to the LabelSizeIG500 text.
			if(iIndex>5)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				// A new Bitmap is built from the stream on every call and replaces the picture
				// shown before.
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IG500Info.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(111,257);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
			}
			else
			{
				// Positions 0 to 5 restore both pictures and their captions, undoing anything an
				// earlier call for a higher position had hidden.
				labelUpperBox.Visible = true;
				labelLowerBox.Visible = true;
				pictureLowerBox.Visible = true;
				// Positions 0 to 3 use one pair of bitmaps and positions 4 and 5 another. Both
				// pairs sit stacked at y 46 and y 172, but the first pair is 130 pixels wide and
				// the second only 87.
				if(iIndex < 4)
				{
					pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IG30IndoorInfo.bmp"));
					pictureLowerBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IG30OutdoorInfo.bmp"));
					pictureUpperBox.Location = new System.Drawing.Point(13,46);
					pictureLowerBox.Location = new System.Drawing.Point(13,172);
					pictureUpperBox.Size = new System.Drawing.Size(130,112);
					pictureLowerBox.Size = new System.Drawing.Size(130,112);
				}
				else
				{
					pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IG60IndoorInfo.bmp"));
					pictureLowerBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IG60OutdoorInfo.bmp"));
					pictureUpperBox.Location = new System.Drawing.Point(13,46);
					pictureLowerBox.Location = new System.Drawing.Point(13,172);
					pictureUpperBox.Size = new System.Drawing.Size(87,112);
					pictureLowerBox.Size = new System.Drawing.Size(87,112);
				}
				// The optional weight row and the LabelSizeIG30 caption belong only to this
				// two-picture layout. No later block tests a position from 0 to 5, so these
				// settings are final for them.
				labelWeightOpt.Visible = true;
				labelOptWeightText.Visible = true;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG30",StaticMethods.culture);
			}
			// Each position matches at most one of the blocks from here on, so their order among
			// themselves does not matter. All of them follow one pattern: a single upper picture
			// at (13, 30), with the lower picture, both box captions and both optional rows
			// hidden. They differ only in the bitmap and the picture size, here 88 by 112.
			if(iIndex == 24)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.RLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
				// Only index 24 replaces the regulated-cooling text set above.
				label21.Text = StaticMethods.rm.GetString("PassiveCooling",StaticMethods.culture);

			}
			// Positions 10 to 13 are split over three blocks with identical bodies, and all of
			// them show the IGPlus50HGInfo bitmap at 88 by 112.
			if(iIndex == 11 || iIndex == 10)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus50HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 12)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus50HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 13)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus50HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 14 to 16 share the IGPlus100HIinfo bitmap. The lower-case i in that name
			// has to match the embedded resource name, since the lookup is case-sensitive.
			if(iIndex == 14)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus100HIinfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 15)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus100HIinfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 16)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus100HIinfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 17 to 23 all show IGPlus150HGInfo at 88 by 112. Only 17 and 18 share one
			// test; the other positions each have their own block.
			if(iIndex == 18 || iIndex == 17)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 19)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 20)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 21)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 22)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 23)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGPlus150HGInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 25 to 29 use IGTLInfo, with the same place and size as the blocks above.
			if(iIndex == 25)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGTLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 26)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGTLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 27)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGTLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 28)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGTLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 29)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGTLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 30 to 32 use IGCLInfo, again at 88 by 112.
			if(iIndex == 30)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGCLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 31)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGCLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 32)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.IGCLInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 33 and 34 use AgiloInfo and are the only ones with a taller picture, 88 by
			// 130 instead of 88 by 112.
			if(iIndex == 33)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.AgiloInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,130);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			if(iIndex == 34)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.AgiloInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(88,130);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// Positions 35 to 39 here and 40 to 54 in the next block get identical settings: the
			// SymoInfo bitmap at 130 by 112, which is wider than the other single pictures.
			if(iIndex == 35 || iIndex == 36 || iIndex == 37 || iIndex == 38 || iIndex == 39)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.SymoInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(130,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}
			// The range test is inclusive at both ends, so 40 and 54 match, while 55 matches no
			// block and keeps the defaults from the if branch.
			if(iIndex >= 40 && iIndex <= 54)
			{
				labelUpperBox.Visible = false;
				labelLowerBox.Visible = false;
				pictureLowerBox.Visible = false;
				pictureUpperBox.Image = new System.Drawing.Bitmap(executingAssembly.GetManifestResourceStream("KonfiguratorOberflaeche.Bilder.BilderInverterInfo.SymoInfo.bmp"));
				pictureUpperBox.Location = new System.Drawing.Point(13,30);
				pictureUpperBox.Size = new System.Drawing.Size(130,112);
				labelWeightOpt.Visible = false;
				labelOptWeightText.Visible = false;
				labelOptSizeText.Text = StaticMethods.rm.GetString("LabelSizeIG500",StaticMethods.culture);
				labelOptSizeText.Visible = false;
				labelSizeOpt.Visible = false;
			}

		}

		/// <summary>
		/// This handler is attached to button1.Click in InitializeComponent, and it only closes the
		/// form.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
