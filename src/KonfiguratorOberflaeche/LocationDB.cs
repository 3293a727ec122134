/*
 * Dialog for editing a table of countries and towns with temperatures. The constructor works on a
 * copy of the passed KonfiguratorPC dataset and binds a country combo, a town combo and two
 * temperature boxes to it through the form's BindingContext. Only OK writes that copy to the data
 * file as XML. LandChanged and StadtChanged move the binding managers to the chosen entries and
 * then decide whether the temperature boxes and the delete button are enabled. Rows with UserDef
 * false stay locked, rows added through NewLocation get UserDef true, and after closing callers
 * read strCountry and strTown.
 */
namespace KonfiguratorOberflaeche {
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.IO;
    using System.Globalization;

    public class LocationDB : System.Windows.Forms.Form {
        /// <summary>
        /// File that buttonOK_Click overwrites with the edited data.
        /// </summary>
        private string strPath_fdata;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox Stadt;
        private System.Windows.Forms.ComboBox Land;
        private System.Windows.Forms.Button NewLocation;
        private System.Windows.Forms.Button DelLocation;
        private System.Windows.Forms.TextBox minTemp;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox maxTemp;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCanc;
        /// <summary>
        /// Working copy of the caller's dataset, so Cancel leaves the caller's data unchanged.
        /// </summary>
        private KonfiguratorPC konfiguratorPC1;
        /// <summary>
        /// Country chosen when the dialog closed or when a location was added, read by the caller
        /// afterwards.
        /// </summary>
        public string strCountry;
        private System.Windows.Forms.GroupBox groupBox1;
        public string strTown;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public LocationDB(KonfiguratorPC konfIn, string strInPath_fdata) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Resource texts for the current culture replace the designer's texts.
            buttonOK.Text = StaticMethods.rm.GetString("ButtonOK", StaticMethods.culture);
            buttonCanc.Text = StaticMethods.rm.GetString("ButtonAbbrechen", StaticMethods.culture);
            label3.Text = StaticMethods.rm.GetString("MinModultemp", StaticMethods.culture);
            label13.Text = StaticMethods.rm.GetString("MaxModultemp", StaticMethods.culture);
            label1.Text = StaticMethods.rm.GetString("Staat", StaticMethods.culture);
            label2.Text = StaticMethods.rm.GetString("Stadt", StaticMethods.culture);
            groupBox1.Text = StaticMethods.rm.GetString("Bearbeiten", StaticMethods.culture);
            NewLocation.Text = StaticMethods.rm.GetString("ButtonNeu", StaticMethods.culture);
            DelLocation.Text = StaticMethods.rm.GetString("ButtonLoeschen", StaticMethods.culture);

            strPath_fdata = strInPath_fdata;
            // Copy takes both structure and data, so every edit below lands in the copy only.
            konfiguratorPC1 = (KonfiguratorPC)konfIn.Copy();
            // The combos bind through the dataset's DefaultViewManager, so these sorts order the
            // country and town lists.
            konfiguratorPC1.DefaultViewManager.DataViewSettings["Land"].Sort = "LandId";
            konfiguratorPC1.DefaultViewManager.DataViewSettings["WetterDB"].Sort = "OrtName";
            ((System.ComponentModel.ISupportInitialize)(konfiguratorPC1)).BeginInit();
            SuspendLayout();
            // Mono's ComboBox cannot follow a "Table.Column" display member, so both combos show the
            // lists of the binding context's own managers, which LandChanged and StadtChanged move.
            Land.DataSource = ((CurrencyManager)BindingContext[konfiguratorPC1, "Land"]).List;
            Land.DisplayMember = "LandId";
            Stadt.DataSource = ((CurrencyManager)BindingContext[konfiguratorPC1, "Land.LandWetterDB"]).List;
            Stadt.DisplayMember = "OrtName";
            // Both boxes follow the current row of the child manager, so they always show the
            // selected town's temperatures.
            minTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", konfiguratorPC1, "Land.LandWetterDB.MinTemp"));
            maxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", konfiguratorPC1, "Land.LandWetterDB.MaxTemp"));
            ((System.ComponentModel.ISupportInitialize)(konfiguratorPC1)).EndInit();
            ResumeLayout(false);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationDB));
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Stadt = new System.Windows.Forms.ComboBox();
            this.konfiguratorPC1 = new KonfiguratorPC();
            this.Land = new System.Windows.Forms.ComboBox();
            this.NewLocation = new System.Windows.Forms.Button();
            this.DelLocation = new System.Windows.Forms.Button();
            this.minTemp = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.maxTemp = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCanc = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.konfiguratorPC1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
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
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Stadt
            // 
            this.Stadt.DataSource = this.konfiguratorPC1;
            this.Stadt.DisplayMember = "Land.LandWetterDB.OrtName";
            this.Stadt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Stadt, "Stadt");
            this.Stadt.Name = "Stadt";
            this.Stadt.SelectedIndexChanged += new System.EventHandler(this.StadtChanged);
            // 
            // konfiguratorPC1
            // 
            this.konfiguratorPC1.DataSetName = "KonfiguratorPC";
            this.konfiguratorPC1.EnforceConstraints = false;
            this.konfiguratorPC1.Locale = new System.Globalization.CultureInfo("de-AT");
            this.konfiguratorPC1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Land
            // 
            this.Land.DataSource = this.konfiguratorPC1;
            this.Land.DisplayMember = "Land.LandId";
            this.Land.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Land, "Land");
            this.Land.Name = "Land";
            this.Land.SelectedIndexChanged += new System.EventHandler(this.LandChanged);
            // 
            // NewLocation
            // 
            resources.ApplyResources(this.NewLocation, "NewLocation");
            this.NewLocation.Name = "NewLocation";
            this.NewLocation.Click += new System.EventHandler(this.NewLocation_Click);
            // 
            // DelLocation
            // 
            resources.ApplyResources(this.DelLocation, "DelLocation");
            this.DelLocation.Name = "DelLocation";
            this.DelLocation.Click += new System.EventHandler(this.DelLocation_Click);
            // 
            // minTemp
            // 
            resources.ApplyResources(this.minTemp, "minTemp");
            this.minTemp.Name = "minTemp";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // maxTemp
            // 
            resources.ApplyResources(this.maxTemp, "maxTemp");
            this.maxTemp.Name = "maxTemp";
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCanc
            // 
            resources.ApplyResources(this.buttonCanc, "buttonCanc");
            this.buttonCanc.Name = "buttonCanc";
            this.buttonCanc.Click += new System.EventHandler(this.buttonCanc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.Land);
            this.groupBox1.Controls.Add(this.Stadt);
            this.groupBox1.Controls.Add(this.NewLocation);
            this.groupBox1.Controls.Add(this.DelLocation);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.ForeColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // LocationDB
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCanc);
            this.Controls.Add(this.minTemp);
            this.Controls.Add(this.maxTemp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.groupBox1);
            this.ForeColor = System.Drawing.Color.FromArgb(79, 88, 98);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocationDB";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.konfiguratorPC1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        /// <summary>
        /// Opens the NewLocation dialog preset with the current country, then adds the entered town
        /// under an existing or new country row and selects it.
        /// </summary>
        public void NewLocation_Click(object sender, System.EventArgs e) {
            int i;
            NewLocation nlLocation = new NewLocation(Land.Text);
            nlLocation.ShowDialog();
            if (nlLocation.DialogResult == DialogResult.OK) {
                // The results are recorded on OK even when bIsOk is false and no row is added.
                strCountry = nlLocation.comboCountry.Text;
                strTown = nlLocation.stadt.Text;
                if (nlLocation.bIsOk == true) {
                    KonfiguratorPC.LandRow lrIn;
                    string strTownAsc = StaticMethods.CreateAstString(nlLocation.stadt.Text);
                    // Linear search for the country. If it ends with i equal to Count, no row
                    // matched and a new country row is created.
                    for (i = 0; i < konfiguratorPC1.Land.Count; i++) {
                        if (konfiguratorPC1.Land[i].LandId.CompareTo(nlLocation.comboCountry.Text) == 0)
                            break;
                    }
                    if (i >= konfiguratorPC1.Land.Count) {
                        lrIn = konfiguratorPC1.Land.AddLandRow(nlLocation.comboCountry.Text);
                        // The final true sets UserDef, so the new town can later be edited and
                        // deleted. int.Parse requires both texts to hold whole numbers.
                        konfiguratorPC1.WetterDB.AddWetterDBRow(lrIn, strTownAsc,
                            int.Parse(nlLocation.minTemp.Text), int.Parse(nlLocation.maxTemp.Text), true);
                    }
                    else {
                        konfiguratorPC1.WetterDB.AddWetterDBRow(konfiguratorPC1.Land[i], strTownAsc, 
                            int.Parse(nlLocation.minTemp.Text), int.Parse(nlLocation.maxTemp.Text), true);
                    }
                    // Rebinding makes the town list pick up the row just added.
                    Stadt.DataSource = ((CurrencyManager)BindingContext[konfiguratorPC1, "Land.LandWetterDB"]).List;
                    // Setting Text on a drop-down list selects the matching entry, and the
                    // SelectedIndexChanged handlers then move the binding managers.
                    Land.Text = nlLocation.comboCountry.Text;
                    Stadt.Text = strTownAsc;
                    CheckCityChanged();
                }
                buttonOK.Focus();
            }
            nlLocation.Dispose();
        }

        /// <summary>
        /// Deletes the selected town, or the whole country row when this town is the only one
        /// listed for it.
        /// </summary>
        private void DelLocation_Click(object sender, System.EventArgs e) {
            int cnt = 0;
            // Counts the towns of the current country. For example, a count of 3 removes just the
            // current town, and a count of 1 removes the country row.
            for (int i = 0; i < konfiguratorPC1.WetterDB.Count; i++) {
                if (konfiguratorPC1.WetterDB[i].LandId.CompareTo(Land.Text) == 0)
                    ++cnt;
            }
            if (cnt > 1) {
                this.BindingContext[konfiguratorPC1, "Land.LandWetterDB"].RemoveAt(this.BindingContext[konfiguratorPC1, "Land.LandWetterDB"].Position);
            }
            else {
                this.BindingContext[konfiguratorPC1, "Land"].RemoveAt(this.BindingContext[konfiguratorPC1, "Land"].Position);
            }
            // The combos take over the managers' new positions (see the constructor).
            ((CurrencyManager)BindingContext[konfiguratorPC1, "Land"]).Refresh();
            Land.SelectedIndex = BindingContext[konfiguratorPC1, "Land"].Position;
            LandChanged(sender, e);
            Stadt.SelectedIndex = BindingContext[konfiguratorPC1, "Land.LandWetterDB"].Position;
            CheckCityChanged();
        }

        private void buttonOK_Click(object sender, System.EventArgs e) {
            // StreamWriter replaces any existing file. IgnoreSchema writes only the rows.
            StreamWriter strOut = new StreamWriter(strPath_fdata);
            konfiguratorPC1.WriteXml(strOut, System.Data.XmlWriteMode.IgnoreSchema);
            strOut.Close();
            strCountry = Land.Text;
            strTown =  Stadt.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Nothing is written, so the working copy and its changes are dropped.
        /// </summary>
        private void buttonCanc_Click(object sender, System.EventArgs e) {
            strCountry = Land.Text;
            strTown = Stadt.Text;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Moving the parent position switches the child list to the new country's towns, which
        /// Stadt then shows.
        /// </summary>
        private void LandChanged(object sender, System.EventArgs e) {
            BindingContext[konfiguratorPC1, "Land"].Position = Land.SelectedIndex;
            Stadt.DataSource = ((CurrencyManager)BindingContext[konfiguratorPC1, "Land.LandWetterDB"]).List;
            CheckManufacturerEnabled();
        }

        /// <summary>
        /// Decides the lock state after a country change from that country's town with the smallest
        /// name.
        /// </summary>
        private void CheckManufacturerEnabled() {
            bool bTrue;
            bool bDelOk = false;

            // If no town matches the country, this value stays true and the city controls are
            // disabled.
            bDelOk = true;
            bTrue = false;
            string strMin = "";

            // A later row with an equal or smaller name becomes the new minimum and overrides the
            // result of earlier ones, so the outcome follows the smallest name.
            foreach (KonfiguratorPC.WetterDBRow wRow in konfiguratorPC1.WetterDB) {
                if (wRow.LandId.CompareTo(Land.Text) == 0) {
                    if (bTrue == false) {
                        bTrue = true;
                        strMin = wRow.OrtName;
                    }
                    // For example, Graz (UserDef false) then Bregenz (UserDef true) leaves Bregenz
                    // as the minimum and bDelOk false, so the controls are enabled.
                    if (wRow.OrtName.CompareTo(strMin) <= 0) {
                        strMin = wRow.OrtName;
                        if (wRow.UserDef == false) {
                            bDelOk = true;
                        }
                        else {
                            bDelOk = false;
                        }
                    }
                }
            }
            if (bDelOk == true) {
                DisableCity();
            }
            else {
                EnableCity();
            }
        }

        /// <summary>
        /// Keeps the child manager on the chosen town, so the temperature boxes show its values.
        /// </summary>
        private void StadtChanged(object sender, System.EventArgs e) {
            BindingContext[konfiguratorPC1, "Land.LandWetterDB"].Position = Stadt.SelectedIndex;
            CheckCityChanged();
        }

        /// <summary>
        /// Locks the controls when any row for the selected country and town has UserDef false. If
        /// no row matches, they are enabled.
        /// </summary>
        private void CheckCityChanged() {
            bool bIsMeas = false;
            foreach (KonfiguratorPC.WetterDBRow wRow in konfiguratorPC1.WetterDB) {
                if (wRow.LandId.CompareTo(Land.Text) == 0 && wRow.OrtName.CompareTo(Stadt.Text) == 0) {
                    if (wRow.UserDef == false) {
                        bIsMeas = true;
                    }
                }
            }
            if (bIsMeas == true) {
                DisableCity();
            }
            else {
                EnableCity();
            }
        }

        /// <summary>
        /// Temperatures and deletion are locked together for rows with UserDef false.
        /// </summary>
        private void DisableCity() {
            minTemp.Enabled = false;
            maxTemp.Enabled = false;
            DelLocation.Enabled = false;
        }

        /// <summary>
        /// Counterpart of DisableCity, used for user-defined towns.
        /// </summary>
        private void EnableCity() {
            minTemp.Enabled = true;
            maxTemp.Enabled = true;
            DelLocation.Enabled = true;
        }
    }
}
