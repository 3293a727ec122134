/*
 * A fixed dialog that lets the user pick one inverter family for the overview printout from a
 * combo box. The constructor fills the box from the family names in AnlageDim.statWrParam.WRds,
 * and their order decides what each index means. The bPrint flags are set before SetPrintableRb
 * runs; it preselects an entry and disables the print button when no family is requested. Each
 * selection change runs the handler, which turns the selected index into exactly one true
 * b...checked flag, exposed as public properties.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace KonfiguratorOberflaeche
{
	public class UebersichtsDruck : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button bttPrint;
		private System.Windows.Forms.ComboBox cmbSelWrFamily;
		public int WRfamID = 0;

		#region Infos bzgl. Checkboxen

		/// <summary>
		/// Flags read by SetPrintableRb to decide which entry to preselect and whether the print
		/// button stays enabled.
		/// </summary>
		private bool _bPrintIGsmall;
		public bool bPrintIGsmall
		{
			get{ return this._bPrintIGsmall; }
			set{ this._bPrintIGsmall = value; }
		}

		private bool _bPrintIGzwr;
		public bool bPrintIGzwr
		{
			get{ return this._bPrintIGzwr; }
			set{ this._bPrintIGzwr = value; }
		}

		private bool _bPrintIGplus;
		public bool bPrintIGplus
		{
			get{ return this._bPrintIGplus; }
			set{ this._bPrintIGplus = value; }
		}

		private bool _bPrintIGplus3;
		public bool bPrintIGplus3
		{
			get{ return this._bPrintIGplus3; }
			set{ this._bPrintIGplus3 = value; }
		}

		private bool _bPrintIGTL;
		public bool bPrintIGTL
		{
			get{ return this._bPrintIGTL; }
			set{ this._bPrintIGTL = value; }
		}

		private bool _bPrintIGCL;
		public bool bPrintIGCL
		{
			get{ return this._bPrintIGCL; }
			set{ this._bPrintIGCL = value; }
		}
		
		private bool _bPrintAgilo;
		public bool bPrintAgilo
		{
			get{ return this._bPrintAgilo; }
			set{ this._bPrintAgilo = value; }
		}

		private bool _bPrintSymo;
		public bool bPrintSymo
		{
			get{ return this._bPrintSymo; }
			set{ this._bPrintSymo = value; }
		}

		private bool _bPrintGalvo;
		public bool bPrintGalvo
		{
			get{ return this._bPrintGalvo; }
			set{ this._bPrintGalvo = value; }
		}

		private bool _bPrintIgrl;
		public bool bPrintIGRL
		{
			get{ return this._bPrintIgrl; }
			set{ this._bPrintIgrl = value; }
		}

		/// <summary>
		/// Flags written by cmbSelWrFamily_SelectedIndexChanged; after each selection change
		/// exactly one of them is true.
		/// </summary>
		private bool _bIgSmallchecked;
		public bool bIgSmallchecked
		{
			get{ return this._bIgSmallchecked; }
			set{ this._bIgSmallchecked = value; }
		}

		private bool _bIgZwrchecked;
		public bool bIgZwrchecked
		{
			get{ return this._bIgZwrchecked; }
			set{ this._bIgZwrchecked = value; }
		}

		private bool _bIgPluschecked;
		public bool bIgPluschecked
		{
			get{ return this._bIgPluschecked; }
			set{ this._bIgPluschecked = value; }
		}

		private bool _bIgTLchecked;
		public bool bIgTLchecked
		{
			get{ return this._bIgTLchecked; }
			set{ this._bIgTLchecked = value; }
		}

		private bool _bIgCLchecked;
		public bool bIgCLchecked
		{
			get{ return this._bIgCLchecked; }
			set{ this._bIgCLchecked = value; }
		}

		private bool _bIgRLchecked;
		public bool bIgRLchecked
		{
			get{ return this._bIgRLchecked; }
			set{ this._bIgRLchecked = value; }
		}

		private bool _bIgPlus3checked;
		public bool bIgPlus3checked
		{
			get{ return this._bIgPlus3checked; }
			set{ this._bIgPlus3checked = value; }
		}

		private bool _bIgAgilochecked;
		public bool bIgAgilochecked
		{
			get{ return this._bIgAgilochecked; }
			set{ this._bIgAgilochecked = value; }
		}

		private bool _bGalvochecked;
		public bool bGalvochecked
		{
			get { return this._bGalvochecked; }
			set { this._bGalvochecked = value; }
		}

		private bool _bSymochecked;
		public bool bSymochecked
		{
			get { return this._bSymochecked; }
			set { this._bSymochecked = value; }
		}

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UebersichtsDruck()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The caption is replaced with the localized resource text after InitializeComponent
            // has applied the designer resources.
            this.bttPrint.Text = StaticMethods.rm.GetString("ButtonWeiter", StaticMethods.culture);

			// All output flags start false; binding and selecting in the combo box below can run
			// the handler, which sets one of them again.
			bIgPluschecked = false;
			bIgPlus3checked = false;
			bIgSmallchecked = false;
			bIgZwrchecked = false;
			bIgTLchecked = false;
			bIgCLchecked = false;
			bIgAgilochecked = false;
			bGalvochecked = false;
			bSymochecked = false;

			ArrayList alWRs = new ArrayList();
			string strWR = "";
			// Each record is compared only with the previous one, so a run of records from the
			// same family adds one entry, and a family's records must be adjacent to appear once.
			// Example: names A, A, Torvavel IG Plus, B give A, the two Plus entries and B.
			for( int i = 0; i < AnlageDim.statWrParam.WRds.Count; i++ )
			{
				string strWRfam = "";
				if( strWR != AnlageDim.statWrParam.WRds[i].strWrFamilyName )
				{
					strWR = AnlageDim.statWrParam.WRds[i].strWrFamilyName;
					if( strWR.Equals( "Torvavel IG Plus" ) )
					{
						// The Plus family is split into two list entries with fixed labels.
						strWRfam = string.Format( "Torvavel IG Plus 25 - 70" );
						alWRs.Add( strWRfam );
						strWRfam = string.Format( "Torvavel IG Plus 55_3 - 150" );
						alWRs.Add( strWRfam );
					}
					else if( strWR.Equals( "Torvavel IG WG" ) )
					{
						// These families are shown with a localized suffix from the resources
						// instead of the raw family name.
						strWRfam = string.Format( "Torvavel IG {0}", StaticMethods.rm.GetString("Wandgeraet", StaticMethods.culture ));
						alWRs.Add( strWRfam );
					}
					else if( strWR.Equals( "Torvavel IG ZWR" ) )
					{
						strWRfam = string.Format( "Torvavel IG {0}", StaticMethods.rm.GetString("Zentralwechselrichter", StaticMethods.culture ));
						alWRs.Add( strWRfam );					
					}
					else if( strWR.Equals( "Torvavel IG TL" ) || strWR.Equals( "Torvavel Serie R" ) )
					{
						// The TL and RL entries are listed only for TL-compatible systems. The fixed
						// indices in SetPrintableRb and in the handler therefore follow two different
						// layouts, depending on bIsTLcompatible.
						if( AnlageDim.bIsTLcompatible ) alWRs.Add( strWR );
					}
					else alWRs.Add( strWR );
				}
			}
			// The list must hold at least one entry, since selecting index 0 of an empty combo box
			// throws ArgumentOutOfRangeException.
			cmbSelWrFamily.DataSource	= alWRs;
			cmbSelWrFamily.SelectedIndex = 0;

			// Set after the selection so that the handler, which clears every flag, cannot reset
			// it.
			bIgPluschecked = true;
		}

		/// <summary>
		/// Applies the bPrint flags in a fixed order, and each true flag overwrites SelectedIndex,
		/// so the last true flag decides the preselected entry. Example: with bPrintIGplus and
		/// bPrintSymo true and TL compatibility, index 2 is set and then 9. Each actual change of
		/// index runs the handler and updates the checked flags.
		/// </summary>
		public void SetPrintableRb()
		{
			// These locals record which families were requested; they serve only the final check
			// that disables printing.
			bool bigsmall = false;
			bool bigzwr = false;
			bool bigplus = false;
			bool bigplus3 = false;
			bool bigtl = false;
			bool bigcl = false;
			bool bigagilo = false;
			bool bigrl = false;
			bool bgalvo = false;
			bool bsymo = false;

			if( bPrintIGsmall )
			{
				cmbSelWrFamily.SelectedIndex = 0;
				bigsmall = true;	
			}

			if( bPrintIGzwr )
			{
				cmbSelWrFamily.SelectedIndex = 1;
				bigzwr = true;	
			}

			if( bPrintIGplus )
			{
				cmbSelWrFamily.SelectedIndex = 2;
				bigplus = true;	
			}
			if( bPrintIGplus3 )
			{
				cmbSelWrFamily.SelectedIndex = 3;
				bigplus3 = true;	
			}
			if( bPrintIGRL )
			{
				cmbSelWrFamily.SelectedIndex = 4;
				bigrl = true;
			}
			if( bPrintIGTL )
			{
				cmbSelWrFamily.SelectedIndex = 5;
				bigtl = true;
			}

			// Without TL compatibility, the entries from CL on sit two places earlier, so CL moves
			// from index 6 to 4.
			if( bPrintIGCL )
			{
				if( !AnlageDim.bIsTLcompatible )
				{
					cmbSelWrFamily.SelectedIndex = 4;
				}
				else
				{
					cmbSelWrFamily.SelectedIndex = 6;
				}
				bigcl = true;	
			}
			if( bPrintAgilo )
			{
				if( !AnlageDim.bIsTLcompatible )
				{
					cmbSelWrFamily.SelectedIndex = 5;
				}
				else
				{
					cmbSelWrFamily.SelectedIndex = 7;
				}
				bigagilo = true;	
			}
			if( bPrintGalvo )
			{
				if( !AnlageDim.bIsTLcompatible )
				{
					cmbSelWrFamily.SelectedIndex = 6;
				}
				else
				{
					cmbSelWrFamily.SelectedIndex = 8;
				}
				bgalvo = true;	
			}
			if( bPrintSymo )
			{
				if( !AnlageDim.bIsTLcompatible )
				{
					cmbSelWrFamily.SelectedIndex = 7;
				}
				else
				{
					cmbSelWrFamily.SelectedIndex = 9;
				}
				bsymo = true;	
			}
			// With no family requested, the print button is disabled and the selection stays where
			// the constructor left it.
			if( !bigsmall && !bigzwr && !bigplus && !bigplus3 && !bigrl && !bigtl && !bigcl && !bigagilo && !bgalvo && !bsymo)
			{
				this.bttPrint.Enabled = false;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UebersichtsDruck));
			this.bttPrint = new System.Windows.Forms.Button();
			this.cmbSelWrFamily = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// bttPrint
			// 
			resources.ApplyResources(this.bttPrint, "bttPrint");
			this.bttPrint.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bttPrint.Name = "bttPrint";
			// 
			// cmbSelWrFamily
			// 
			this.cmbSelWrFamily.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSelWrFamily, "cmbSelWrFamily");
			this.cmbSelWrFamily.Name = "cmbSelWrFamily";
			this.cmbSelWrFamily.SelectedIndexChanged += new System.EventHandler(this.cmbSelWrFamily_SelectedIndexChanged);
			// 
			// UebersichtsDruck
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cmbSelWrFamily);
			this.Controls.Add(this.bttPrint);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "UebersichtsDruck";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);

		}
		#endregion

		private void cmbSelWrFamily_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Every output flag is cleared first, so only the one set below is true, whatever the
			// previous selection was.
			bIgZwrchecked = false;
			bIgPluschecked = false;
			bIgPlus3checked = false;
			bIgCLchecked = false;
			bIgTLchecked = false;
			bIgSmallchecked = false;
			bIgRLchecked = false;
			bIgAgilochecked = false;
			bGalvochecked = false;
			bSymochecked = false;

			// Index meaning must stay in step with the list built in the constructor and with
			// SetPrintableRb. Indices 4 to 7 mean RL, TL, CL and Agilo with TL compatibility, and
			// CL, Agilo, Galvo and Symo without it.
			switch( cmbSelWrFamily.SelectedIndex )
			{
				case 0: 
					bIgSmallchecked = true;
					break;
				case 1:
					bIgZwrchecked = true;
					break;
				case 2:
					bIgPluschecked = true;
					break;
				case 3:
					bIgPlus3checked = true;
					break;	
				case 4:
					if( AnlageDim.bIsTLcompatible )
					{
						bIgRLchecked = true;
					}
					else
					{
						bIgCLchecked = true;
					}
					break;
				case 5:
					if( AnlageDim.bIsTLcompatible )
					{
						bIgTLchecked = true;
					}
					else
					{
						bIgAgilochecked = true;
					}	
					break;
				// Example: index 6 sets bIgCLchecked when bIsTLcompatible holds and bGalvochecked
				// otherwise.
				case 6:
					if( AnlageDim.bIsTLcompatible )
					{
						bIgCLchecked = true;
					}
					else
					{
						bGalvochecked = true;
					}
					break;
				case 7:
					if( AnlageDim.bIsTLcompatible )
					{
						bIgAgilochecked = true;
					}
					else
					{
						bSymochecked = true;
					}
					break;
				case 8:
					bGalvochecked = true;
					break;
				case 9:
					bSymochecked = true;
					break;
				// Any index outside 0 to 9, including -1 for no selection, sets the RL flag.
				default:
					bIgRLchecked = true;
					break;
			}
		}
	}
}
