using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Forms;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Common;
using DalleVex.Common.Controls;

using DalleVex.Om.HwPrimitives.CoronaDown;
using DalleVex.EDID;
using DalleVex.EDID.Util;
using DalleVex.Core;
using Process = System.Diagnostics.Process;
using static DalleVex.Core.ResourceService;

namespace DalleVex.FenmeVio
{
    // ReSharper disable once InconsistentNaming
    internal class AboutDialog : Form
    {
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label labelComponentDetails;
        private System.Windows.Forms.Label labelProducts;
        private System.Windows.Forms.PictureBox pictureBoxHeader;
        private System.Windows.Forms.ListBox listBoxComponents;
        private System.Windows.Forms.TextBox textBoxComponentDetails;
        private System.Windows.Forms.Label labelProductName;
        private System.Windows.Forms.Label labelCopyright;
        private System.Windows.Forms.Button buttonCopyTo;
        private ApTableLayoutPanel apTableLayoutPanel1;
        private HorizontalDivider horizontalDivider2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;

        /// <summary>
        /// Details text for each list-box entry, at the same index as its title in
        /// `listBoxComponents.Items`. It is created in `CreateComponentList`, and only
        /// `AddComponentEntry` adds to it, so both collections always grow together.
        /// </summary>
        private List<string> componentDetails;

        /// <summary>
        /// Application object that `CreateComponentList` passes to `VersionInfo` to read software,
        /// hardware-model and module data.
        /// </summary>
        private API.IApplication TelviRix { get; }

        public AboutDialog( API.IApplication telvirix )
        {
            this.InitializeComponent();
            this.TelviRix = telvirix;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( AboutDialog )  );
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.apTableLayoutPanel1 = new ApTableLayoutPanel();
            this.labelProductName = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.labelProducts = new System.Windows.Forms.Label();
            this.buttonCopyTo = new System.Windows.Forms.Button();
            this.listBoxComponents = new System.Windows.Forms.ListBox();
            this.labelComponentDetails = new System.Windows.Forms.Label();
            this.textBoxComponentDetails = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.horizontalDivider2 = new HorizontalDivider();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            this.apTableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.BackgroundImage = Resources.HeaderBlendLeft;
            resources.ApplyResources(this.pictureBoxHeader, "pictureBoxHeader");
            this.pictureBoxHeader.Image = Resources.HelpAbout;
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.TabStop = false;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // apTableLayoutPanel1
            // 
            resources.ApplyResources(this.apTableLayoutPanel1, "apTableLayoutPanel1");
            this.apTableLayoutPanel1.Controls.Add(this.labelProductName, 0, 1);
            this.apTableLayoutPanel1.Controls.Add(this.labelCopyright, 0, 2);
            this.apTableLayoutPanel1.Controls.Add(this.labelProducts, 0, 3);
            this.apTableLayoutPanel1.Controls.Add(this.buttonCopyTo, 1, 3);
            this.apTableLayoutPanel1.Controls.Add(this.listBoxComponents, 0, 4);
            this.apTableLayoutPanel1.Controls.Add(this.labelComponentDetails, 0, 5);
            this.apTableLayoutPanel1.Controls.Add(this.textBoxComponentDetails, 0, 6);
            this.apTableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 7);
            this.apTableLayoutPanel1.Controls.Add(this.horizontalDivider2, 0, 8);
            this.apTableLayoutPanel1.Controls.Add(this.btnOK, 1, 9);
            this.apTableLayoutPanel1.Name = "apTableLayoutPanel1";
            // 
            // labelProductName
            // 
            resources.ApplyResources(this.labelProductName, "labelProductName");
            this.labelProductName.Name = "labelProductName";
            // 
            // labelCopyright
            // 
            resources.ApplyResources(this.labelCopyright, "labelCopyright");
            this.labelCopyright.Name = "labelCopyright";
            // 
            // labelProducts
            // 
            resources.ApplyResources(this.labelProducts, "labelProducts");
            this.labelProducts.Name = "labelProducts";
            // 
            // buttonCopyTo
            // 
            resources.ApplyResources(this.buttonCopyTo, "buttonCopyTo");
            this.buttonCopyTo.Name = "buttonCopyTo";
            this.buttonCopyTo.UseVisualStyleBackColor = true;
            this.buttonCopyTo.Click += new System.EventHandler(this.buttonCopyTo_Click);
            // 
            // listBoxComponents
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.listBoxComponents, 2);
            this.listBoxComponents.FormattingEnabled = true;
            resources.ApplyResources(this.listBoxComponents, "listBoxComponents");
            this.listBoxComponents.Name = "listBoxComponents";
            this.listBoxComponents.SelectedIndexChanged += new System.EventHandler(this.listBoxComponents_SelectedIndexChanged);
            // 
            // labelComponentDetails
            // 
            resources.ApplyResources(this.labelComponentDetails, "labelComponentDetails");
            this.labelComponentDetails.Name = "labelComponentDetails";
            // 
            // textBoxComponentDetails
            // 
            this.apTableLayoutPanel1.SetColumnSpan(this.textBoxComponentDetails, 2);
            resources.ApplyResources(this.textBoxComponentDetails, "textBoxComponentDetails");
            this.textBoxComponentDetails.Name = "textBoxComponentDetails";
            this.textBoxComponentDetails.ReadOnly = true;
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.apTableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::DalleVex.FenmeVio.Properties.Resources.qti_aptX;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::DalleVex.FenmeVio.Properties.Resources.qti_aptX_ll;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::DalleVex.FenmeVio.Properties.Resources.qti_aptX_hd;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // horizontalDivider2
            // 
            resources.ApplyResources(this.horizontalDivider2, "horizontalDivider2");
            this.apTableLayoutPanel1.SetColumnSpan(this.horizontalDivider2, 2);
            this.horizontalDivider2.Label = null;
            this.horizontalDivider2.Name = "horizontalDivider2";
            this.horizontalDivider2.TabStop = false;
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.apTableLayoutPanel1);
            this.Controls.Add(this.pictureBoxHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.AboutDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            this.apTableLayoutPanel1.ResumeLayout(false);
            this.apTableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region  Initialization

        private void btnOK_Click( object sender, EventArgs e )
        {
            // End the current dialog.
            this.Close();
        }

        /// <summary>
        /// The component list must be built first, because setting `SelectedIndex` raises
        /// `SelectedIndexChanged`, which reads `componentDetails`.
        /// </summary>
        private void AboutDialog_Load( object sender, EventArgs e )
        {
            this.CreateComponentList();

            this.labelProductName.Text = String.Format( "{0} {1}",
                                                        System.Windows.Forms.Application.CompanyName,
                                                        Utility.ApplicationVersion);
            this.labelCopyright.Text = Utility.CopyrightAttribute;

            // Show "Software" component in textbox.
            this.listBoxComponents.SelectedIndex = 0;
            // Index 0 always exists, because `CreateComponentList` adds the software entry first
            // and without any condition.
            this.textBoxComponentDetails.Text = this.componentDetails[0];
        }

        /// <summary>
        ///     Creates a component list.
        /// </summary>
        private void CreateComponentList()
        {
            // A new list is created on each build, but the list-box items are not cleared here, so
            // this relies on being called only once per dialog.
            this.componentDetails = new List<string>();
            VersionInfo vi = new VersionInfo(this.TelviRix, new AppUiServices());


            // Software Version
            StringBuilder swInfo = new StringBuilder();
            // Software details are three lines: "V" plus the software version, then the build
            // branch, then the build hash.
            swInfo.AppendLine("V"+vi.SoftwareVersion);
            swInfo.AppendLine(Utility.BuildBranch);
            swInfo.AppendLine(Utility.BuildSha);
            this.AddComponentEntry( "DalleVex FenmeVio - " + Utility.CopyrightAttribute, swInfo.ToString());


            // Driver Version
            if (OmManager.Instance.IsDemoMode)
            {
                // Exactly one of three driver branches runs. Demo mode shows a demo entry. The
                // Scorpion model adds a signed-driver entry only when its version string is
                // non-empty, so that entry can be missing. Any other model always adds a USB
                // driver entry, and a null `DriverVersion` gives just "V".
                this.AddComponentEntry( UserModel.Properties.UserModelResources.DemoMode, Resources.DemoModeDescription );
            }
            else if (vi.HwModel == HwModel.Scorpion)
            {
                // Fetch the version. If we cant fetch it, don't report it for Scorpion.
                string fkVersion = DalleVex.Om.Common.WindowsSignedDriverHelper.GetDriverVersion("FenmeVio Flex Key", "DalleVex, Inc.");
                if(!string.IsNullOrEmpty(fkVersion))
                {
                    this.AddComponentEntry("FenmeVio Flex Key USB Driver", "V" + fkVersion);
                }
            }
            else
            {
                this.AddComponentEntry( "FenmeVio Series USB Driver",
                                        string.Format( "V{0}", OmManager.Instance.DriverVersion?.ToString() ) );
            }

            // .NET Version
            this.AddComponentEntry( "Microsoft .NET Framework Version",
                                    string.Format( "Currently using Runtime Version: {0}",
                                                   Environment.Version?.ToString() ) );
            //TelviRix1701 Driver info
            if (!OmManager.Instance.IsDemoMode && vi.HwModel != HwModel.Scorpion)
            {
                // The instrument-ID and calibration-date entries are added only outside demo mode
                // and only for non-Scorpion hardware, which matches the USB-driver branch above.
                AddComponentEntry(ResourceService.GetString(DalleVex.Core.ResourceString.AboutStr_SoftwareVersions), String.Format(ResourceService.GetString(DalleVex.Core.ResourceString.AboutStr_InstrumentID), vi.InstrumentID));
                AddComponentEntry(ResourceService.GetString(DalleVex.Core.ResourceString.AboutStr_CalibrationDate), vi.AdjustmentDate);
            }

            // Measurement modules
            IInstrumentModuleCollection modules = vi.Modules;
            // Adds one entry per measurement module, in the order the collection enumerates them.
            foreach( IInstrumentModule module in modules )
            {
                this.AddComponentEntry( module.Name, module.Info );
            }


            // Azul/Gigibit Info
            this.pictureBox1.Visible = OmManager.Instance.HardwareInfo.AzulVersion > 0;
            // The logos appear by threshold. A value of 1 shows only the first picture box, while
            // 2 or more shows all three; 0 or below hides them all.
            this.pictureBox2.Visible = OmManager.Instance.HardwareInfo.AzulVersion > 1;
            this.pictureBox3.Visible = OmManager.Instance.HardwareInfo.AzulVersion > 1;

            // TelviRix1701 (Rev-D) info if the instrument is a rev-D.
            if (vi.HwModel != HwModel.Scorpion)
                AddTelviRix1701Info();

            // Information about the PESQ license
            this.AddPesqLicenseInfo();

            // Information about the POLQA license
            this.AddPolqaLicenseInfo();

            // AAC License for MP3 (not really AAC)
            this.AddComponentEntry( Resources.AacLicenseTitle, Resources.AacLicenseDetails );

            // iButton Information
            if (!OmManager.Instance.IsDemoMode)
                AddIButtonInformation();

            // Additional DLLS
            foreach (Tuple<string, string> info in CustomProcessingManager.AboutInfo)
            {
                // Each tuple gives a title (Item1) and details (Item2) from the custom-processing
                // manager, and these are appended last.
                AddComponentEntry(info.Item1, info.Item2);
            }
        }

        private void AddTelviRix1701Info()
        {
            // If the EEPROM data is null or not online, the method returns before building
            // anything, so no TelviRix1701 entry appears.
            AtaEepromStruct ata = OmManager.Instance.GetAtaEepromData(true);
            if (ata == null || !ata.Online)
                return;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat( "Instrument Id: {0}{1}", ata.ID, Environment.NewLine );
            sb.AppendFormat( "Serial Number: {0}{1}", ata.InstrumentSerialNumber, Environment.NewLine );
            sb.AppendFormat( "FW Version: {0}{1}", ata.AvrVersion, Environment.NewLine );
            sb.AppendFormat( "Calibration Date: {0}{1}", ata.InstrumentCalDate.ToShortDateString(), Environment.NewLine );
            // Saturn
            sb.AppendFormat( "Saturn ID: {0}{1}", ata.SaturnID, Environment.NewLine );
            sb.AppendFormat( "Saturn Serial Number: {0}{1}", ata.SaturnSerialNumber, Environment.NewLine );
            sb.AppendFormat( "Saturn Manufacture Date: {0}{1}", ata.SaturnManufactureDate.ToShortDateString(),
                             Environment.NewLine );
            sb.AppendFormat( "Saturn HW Revision: {0}{1}", ata.SaturnHardwareRev, Environment.NewLine );
            sb.AppendFormat( "Saturn Adjust Date: {0}{1}", ata.SaturnCalDate.ToShortDateString(), Environment.NewLine );
            sb.AppendFormat( "Saturn TechID: {0}{1}", ata.SaturnCalTechInitials, Environment.NewLine );
            // Titan
            sb.AppendFormat( "Titan ID: {0}{1}", ata.TitanID, Environment.NewLine );
            sb.AppendFormat( "Titan Serial Number: {0}{1}", ata.TitanSerialNumber, Environment.NewLine );
            sb.AppendFormat( "Titan Manufacture Date: {0}{1}", ata.TitanManufactureDate.ToShortDateString(),
                             Environment.NewLine );
            sb.AppendFormat( "Titan HW Revision: {0}{1}", ata.TitanHardwareRev, Environment.NewLine );
            sb.AppendFormat( "Titan Adjust Date: {0}{1}", ata.TitanCalDate.ToShortDateString(), Environment.NewLine );
            sb.AppendFormat( "Titan TechID: {0}{1}", ata.TitanCalTechInitials, Environment.NewLine );

            sb.AppendFormat( "Factory Adjust: {0}{1}", ( ata.FactoryAdjusted ? "Yes" : "No" ), Environment.NewLine );

            // The signature's bytes come in the machine's byte order from `BitConverter`, so the
            // hex text follows that order rather than the numeric value's written form.
            byte[] bytes = BitConverter.GetBytes( ata.Signature );
            string sigData = CoreUtils.ByteArrayToHexString( bytes, 0, bytes.Length, false );

            // This last line has no trailing newline; `AddComponentEntry` supplies one after
            // trimming.
            sb.Append( string.Format( "{0} {1}", ResourceService.GetString( ResourceString.AboutStr_EEPROMSignature ), sigData ) );

            this.AddComponentEntry( Resources.TelviRix1701Title, sb.ToString() );
        }

        /// <summary>
        ///     Adds the PESQ license info.
        /// </summary>
        private void AddPesqLicenseInfo()
        {
            this.AddComponentEntry( Resources.PesqLicenseTitle, Resources.PesqLicenseInfo );
        }

        private void AddPolqaLicenseInfo()
        {
            string licenseTitle = Resources.PolqaLicenseTitle;
            int maxChannels = OmManager.Instance.HardwareInfo.MaxPolqaChannels;

            // The title gets the channel suffix only for a positive maximum. For example, 4 fills
            // the resource format with "4", while 0 leaves the plain title.
            if (maxChannels > 0)
            {
                licenseTitle += String.Format(Resources.PolqaMaxChannelLicenseText, maxChannels.ToString());
            }

            this.AddComponentEntry(licenseTitle, Resources.PolqaLicenseInfo);
        }

        private void AddIButtonInformation()
        {
        }
        #endregion

        #region  Auxiliary functions

        /// <summary>
        ///     Adds a component entry.
        /// </summary>
        /// <param name="title">  The title. </param>
        /// <param name="details">  The details. </param>
        private void AddComponentEntry( string title, string details )
        {
            // Adding the title and the details together keeps the two collections index-aligned,
            // which the selection handler and the copy button both depend on. `details` must not
            // be null, because `Trim` is called on it.
            this.listBoxComponents.Items.Add( title );
            // Surrounding whitespace is trimmed and exactly one newline is appended. For example,
            // " V1.2\r\n\r\n" is stored as "V1.2" followed by a single newline.
            this.componentDetails.Add( details.Trim()+ Environment.NewLine );
        }

        /// <summary>
        ///     Listbox components)
        /// </summary>
        /// <param name="sender">  Source of the event. </param>
        /// <param name="e">  Event information. </param>
        private void listBoxComponents_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Looks up details by the list box's index, so it depends on the parallel lists
            // staying aligned.
            this.textBoxComponentDetails.Text = this.componentDetails[this.listBoxComponents.SelectedIndex];
        }
        #endregion

        /// <summary>
        ///     Button copy component details to clip board.
        /// </summary>
        /// <param name="sender">  Source of the event. </param>
        /// <param name="e">  Event information. </param>
        private void buttonCopyTo_Click( object sender, EventArgs e )
        {
            StringBuilder sb = new StringBuilder();
            // Each block is "Title:" on its own line followed by the stored details. Because each
            // details string already ends in a newline, the two newlines added before later
            // entries leave two blank lines between blocks; for example, entries A and B give
            // "A:", "a", blank, blank, "B:", "b".
            for( int c = 0; c < this.listBoxComponents.Items.Count; c++ )
            {
                if( c > 0 )
                {
                    sb.Append(System.Environment.NewLine);
                    sb.Append(System.Environment.NewLine);
                }
                sb.AppendFormat( "{0}:{1}", this.listBoxComponents.Items[c], System.Environment.NewLine );
                sb.Append( this.componentDetails[c] );
            }
            Clipboard.SetText( sb.ToString() );
        }
    }
}
