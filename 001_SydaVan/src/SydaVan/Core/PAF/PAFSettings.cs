/*
 * A WinForms user control for editing PAF settings. The constructor builds every control and then
 * hooks the Save button. Each of the three path properties stores its value and shows it in its
 * text box. Save copies the three boxes back into the fields before raising SaveHandler, so a
 * subscriber reading the properties sees what the user typed. Only these paths are copied back:
 * the check boxes, limits and thresholds keep their state in the controls alone.
 */
using System;
using System.Linq;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SydaVan.Core.PAF
{
    public class PAFSettings : UserControl
    {
        public delegate void OnSaveButtonClick();

        private string m_DatabasePath;

        private string m_BurstBinPath;

        private string m_MatchDatabasePath;

        private Settings m_settings;

        /// <summary>
        /// InitializeComponent has to run first, as it creates btnSaveSettings, which the next line
        /// subscribes to.
        /// </summary>
        public PAFSettings()
        {
            InitializeComponent();
            btnSaveSettings.Click += btnSaveSettings_Click;
        }

        /// <summary>The PAF database path; setting it shows it on the screen, Save reads it back.</summary>
        public string DatabasePath
        {
            get { return m_DatabasePath; }
            set { m_DatabasePath = value; tbDBPath.Text = value; }
        }

        /// <summary>
        /// The getter returns the field, not the box, so text typed into tbBurstBrinPath is seen
        /// only after Save copies it back.
        /// </summary>
        public string BurstBinPath
        {
            get { return m_BurstBinPath; }
            set { m_BurstBinPath = value; tbBurstBrinPath.Text = value; }
        }

        public string MatchDatabasePath
        {
            get { return m_MatchDatabasePath; }
            set { m_MatchDatabasePath = value; tbMatchDBPath.Text = value; }
        }

        /// <summary>Takes the paths shown on the screen, then tells the subscribers.</summary>
        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            m_DatabasePath = tbDBPath.Text;
            m_BurstBinPath = tbBurstBrinPath.Text;
            m_MatchDatabasePath = tbMatchDBPath.Text;
            // The null-conditional call skips raising when nobody has subscribed; the fields are
            // updated either way.
            SaveHandler?.Invoke();
        }

        /// <summary>
        /// Creates every control, sets its position and text, then puts the groups on tabs.
        /// SuspendLayout before and ResumeLayout with PerformLayout after keep the panels from
        /// laying out again on each property set. Thresholds start as text, such as 850 in
        /// tbMatchPowerThreshold and 550, 650 and 600 in the test boxes, and nothing here parses
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            cbPreLoadDB = new CheckBox();
            cbCompactDB = new CheckBox();
            btnSaveSettings = new Button();
            cbDPSType = new ComboBox();
            Label5 = new Label();
            tbDBPath = new TextBox();
            Label2 = new Label();
            tbBurstBrinPath = new TextBox();
            Label3 = new Label();
            tbMatchDBPath = new TextBox();
            Label4 = new Label();
            tbOrgBuildingSetLimit = new TextBox();
            Label7 = new Label();
            Label8 = new Label();
            tbPOBoxSetLimit = new TextBox();
            Label9 = new Label();
            Label10 = new Label();
            tbPostcodesSetLimit = new TextBox();
            Label11 = new Label();
            Label12 = new Label();
            tbTfareSetLimit = new TextBox();
            Label13 = new Label();
            Label14 = new Label();
            tbTownSetLimit = new TextBox();
            Label15 = new Label();
            Label16 = new Label();
            Label17 = new Label();
            Label18 = new Label();
            tbOrgAndBuildingsLimit = new TextBox();
            tbPOBoxLimit = new TextBox();
            tbPostcodesLimit = new TextBox();
            tbTfaresLimit = new TextBox();
            cbIgnoreDept = new CheckBox();
            cbIgnoreOrg = new CheckBox();
            cbRequireFullPC = new CheckBox();
            cbFindDPSOnIncompleteButSufficientAddress = new CheckBox();
            cbFindDPSOnIncompleteButSufficientPostcode = new CheckBox();
            cbOnlyKeepDepOrOrgIfFound = new CheckBox();
            Label22 = new Label();
            tbAutoMatchMinScore = new TextBox();
            panel2 = new Panel();
            cbTest_trimBogusOrC_O_fromName = new CheckBox();
            cbTest_SuppressBnumJumbles = new CheckBox();
            btnTestNow = new Button();
            cbTestCorrectMissingTownFromPostcode = new CheckBox();
            cbTestCountyImpliedByTown = new CheckBox();
            cbTest_AvoidDeptFields = new CheckBox();
            cbTest_AvoidBnameOrgFields = new CheckBox();
            Label23 = new Label();
            tbTest_MatchpowerCoreThreshold = new TextBox();
            Label24 = new Label();
            tbTest_MatchPowerCC = new TextBox();
            Label25 = new Label();
            tbTest_MatchPowerNonCC = new TextBox();
            cbIgnoreOrganisation = new CheckBox();
            Panel1 = new Panel();
            Panel2 = new Panel();
            Panel3 = new Panel();
            RadioButton1 = new RadioButton();
            RadioButton2 = new RadioButton();
            Label1 = new Label();
            tbMatchPowerThreshold = new TextBox();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            Panel1.SuspendLayout();
            Panel2.SuspendLayout();
            Panel3.SuspendLayout();
            SuspendLayout();
            panel1.AutoScroll = true;
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(cbPreLoadDB);
            panel1.Controls.Add(cbCompactDB);
            panel1.Controls.Add(btnSaveSettings);
            panel1.Controls.Add(cbDPSType);
            panel1.Controls.Add(Label5);
            panel1.Controls.Add(tbDBPath);
            panel1.Controls.Add(Label2);
            panel1.Controls.Add(tbBurstBrinPath);
            panel1.Controls.Add(Label3);
            panel1.Controls.Add(tbMatchDBPath);
            panel1.Controls.Add(Label4);
            panel1.Controls.Add(tbOrgBuildingSetLimit);
            panel1.Controls.Add(Label7);
            panel1.Controls.Add(Label8);
            panel1.Controls.Add(tbPOBoxSetLimit);
            panel1.Controls.Add(Label9);
            panel1.Controls.Add(Label10);
            panel1.Controls.Add(tbPostcodesSetLimit);
            panel1.Controls.Add(Label11);
            panel1.Controls.Add(Label12);
            panel1.Controls.Add(tbTfareSetLimit);
            panel1.Controls.Add(Label13);
            panel1.Controls.Add(Label14);
            panel1.Controls.Add(tbTownSetLimit);
            panel1.Controls.Add(Label15);
            panel1.Controls.Add(Label16);
            panel1.Controls.Add(Label17);
            panel1.Controls.Add(Label18);
            panel1.Controls.Add(tbOrgAndBuildingsLimit);
            panel1.Controls.Add(tbPOBoxLimit);
            panel1.Controls.Add(tbPostcodesLimit);
            panel1.Controls.Add(tbTfaresLimit);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(700, 432);
            panel1.TabIndex = 0;
            cbPreLoadDB.AutoSize = true;
            cbPreLoadDB.Checked = true;
            cbPreLoadDB.CheckState = CheckState.Checked;
            cbPreLoadDB.Location = new Point(16, 184);
            cbPreLoadDB.Name = "cbPreLoadDB";
            cbPreLoadDB.Size = new Size(278, 17);
            cbPreLoadDB.TabIndex = 61;
            cbPreLoadDB.Text = "Pre-load the database into memory on program start-up";
            cbCompactDB.AutoSize = true;
            cbCompactDB.Location = new Point(16, 160);
            cbCompactDB.Name = "cbCompactDB";
            cbCompactDB.Size = new Size(206, 17);
            cbCompactDB.TabIndex = 60;
            cbCompactDB.Text = "Convert the database to a smaller size";
            btnSaveSettings.Location = new Point(13, 381);
            btnSaveSettings.Name = "btnSaveSettings";
            btnSaveSettings.Size = new Size(116, 23);
            btnSaveSettings.TabIndex = 59;
            btnSaveSettings.Text = "&Save";
            cbDPSType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDPSType.Location = new Point(552, 160);
            cbDPSType.Name = "cbDPSType";
            cbDPSType.Size = new Size(96, 21);
            cbDPSType.TabIndex = 46;
            Label5.AutoSize = true;
            Label5.Location = new Point(481, 163);
            Label5.Name = "Label5";
            Label5.Size = new Size(59, 13);
            Label5.TabIndex = 45;
            Label5.Text = "DPS Type:";
            tbDBPath.CausesValidation = false;
            tbDBPath.Location = new Point(10, 35);
            tbDBPath.Name = "tbDBPath";
            tbDBPath.Size = new Size(480, 20);
            tbDBPath.TabIndex = 21;
            Label2.AutoSize = true;
            Label2.ImageAlign = ContentAlignment.MiddleLeft;
            Label2.Location = new Point(9, 19);
            Label2.Name = "Label2";
            Label2.Size = new Size(83, 13);
            Label2.TabIndex = 37;
            Label2.Text = "Match Database";
            tbBurstBrinPath.CausesValidation = false;
            tbBurstBrinPath.Location = new Point(10, 83);
            tbBurstBrinPath.Name = "tbBurstBrinPath";
            tbBurstBrinPath.Size = new Size(480, 20);
            tbBurstBrinPath.TabIndex = 23;
            Label3.AutoSize = true;
            Label3.ImageAlign = ContentAlignment.MiddleLeft;
            Label3.Location = new Point(9, 67);
            Label3.Name = "Label3";
            Label3.Size = new Size(67, 13);
            Label3.TabIndex = 38;
            Label3.Text = "Burst htm file";
            tbMatchDBPath.CausesValidation = false;
            tbMatchDBPath.Location = new Point(10, 131);
            tbMatchDBPath.Name = "tbMatchDBPath";
            tbMatchDBPath.Size = new Size(480, 20);
            tbMatchDBPath.TabIndex = 24;
            Label4.AutoSize = true;
            Label4.ImageAlign = ContentAlignment.MiddleLeft;
            Label4.Location = new Point(9, 115);
            Label4.Name = "Label4";
            Label4.Size = new Size(67, 13);
            Label4.TabIndex = 39;
            Label4.Text = "Matching DB";
            tbOrgBuildingSetLimit.Location = new Point(16, 234);
            tbOrgBuildingSetLimit.Name = "tbOrgBuildingSetLimit";
            tbOrgBuildingSetLimit.Size = new Size(100, 20);
            tbOrgBuildingSetLimit.TabIndex = 27;
            Label7.Location = new Point(16, 213);
            Label7.Name = "Label7";
            Label7.Size = new Size(200, 16);
            Label7.TabIndex = 41;
            Label7.Text = "Org and Building Set Limit";
            Label8.Location = new Point(16, 267);
            Label8.Name = "Label8";
            Label8.Size = new Size(200, 16);
            Label8.TabIndex = 43;
            Label8.Text = "PO Box Set Limit";
            tbPOBoxSetLimit.Location = new Point(16, 288);
            tbPOBoxSetLimit.Name = "tbPOBoxSetLimit";
            tbPOBoxSetLimit.Size = new Size(100, 20);
            tbPOBoxSetLimit.TabIndex = 29;
            Label9.Location = new Point(16, 321);
            Label9.Name = "Label9";
            Label9.Size = new Size(200, 16);
            Label9.TabIndex = 44;
            Label9.Text = "Postcodes Set Limit";
            tbPostcodesSetLimit.Location = new Point(16, 342);
            tbPostcodesSetLimit.Name = "tbPostcodesSetLimit";
            tbPostcodesSetLimit.Size = new Size(100, 20);
            tbPostcodesSetLimit.TabIndex = 31;
            Label11.Location = new Point(144, 213);
            Label11.Name = "Label11";
            Label11.Size = new Size(200, 16);
            Label11.TabIndex = 47;
            Label11.Text = "Streets and Towns Set Limit";
            Label12.AutoSize = true;
            Label12.Location = new Point(280, 130);
            Label12.Name = "Label12";
            Label12.Size = new Size(16, 13);
            Label12.TabIndex = 49;
            Label12.Text = "Or";
            tbTfareSetLimit.Location = new Point(144, 234);
            tbTfareSetLimit.Name = "tbTfareSetLimit";
            tbTfareSetLimit.Size = new Size(100, 20);
            tbTfareSetLimit.TabIndex = 34;
            Label13.AutoSize = true;
            Label13.Location = new Point(464, 130);
            Label13.Name = "Label13";
            Label13.Size = new Size(56, 13);
            Label13.TabIndex = 50;
            Label13.Text = "Limit Sets";
            Label14.Location = new Point(144, 267);
            Label14.Name = "Label14";
            Label14.Size = new Size(200, 16);
            Label14.TabIndex = 48;
            Label14.Text = "Towns Set Limit";
            tbTownSetLimit.Location = new Point(144, 288);
            tbTownSetLimit.Name = "tbTownSetLimit";
            tbTownSetLimit.Size = new Size(100, 20);
            tbTownSetLimit.TabIndex = 36;
            Label15.Location = new Point(280, 160);
            Label15.Name = "Label15";
            Label15.Size = new Size(200, 16);
            Label15.TabIndex = 55;
            Label15.Text = "Org and Building Limit";
            Label16.AutoSize = true;
            Label16.Location = new Point(464, 213);
            Label16.Name = "Label16";
            Label16.Size = new Size(39, 13);
            Label16.TabIndex = 51;
            Label16.Text = "Orgs &&";
            Label17.Location = new Point(280, 213);
            Label17.Name = "Label17";
            Label17.Size = new Size(200, 16);
            Label17.TabIndex = 54;
            Label17.Text = "Streets and Towns Limit";
            Label18.AutoSize = true;
            Label18.Location = new Point(464, 234);
            Label18.Name = "Label18";
            Label18.Size = new Size(43, 13);
            Label18.TabIndex = 53;
            Label18.Text = "Buildings";
            tbOrgAndBuildingsLimit.Location = new Point(288, 234);
            tbOrgAndBuildingsLimit.Name = "tbOrgAndBuildingsLimit";
            tbOrgAndBuildingsLimit.Size = new Size(100, 20);
            tbOrgAndBuildingsLimit.TabIndex = 28;
            tbPOBoxLimit.Location = new Point(288, 288);
            tbPOBoxLimit.Name = "tbPOBoxLimit";
            tbPOBoxLimit.Size = new Size(100, 20);
            tbPOBoxLimit.TabIndex = 30;
            tbPostcodesLimit.Location = new Point(288, 342);
            tbPostcodesLimit.Name = "tbPostcodesLimit";
            tbPostcodesLimit.Size = new Size(100, 20);
            tbPostcodesLimit.TabIndex = 32;
            tbTfaresLimit.Location = new Point(424, 234);
            tbTfaresLimit.Name = "tbTfaresLimit";
            tbTfaresLimit.Size = new Size(100, 20);
            tbTfaresLimit.TabIndex = 35;
            cbIgnoreDept.AutoSize = true;
            cbIgnoreDept.Location = new Point(416, 24);
            cbIgnoreDept.Name = "cbIgnoreDept";
            cbIgnoreDept.Size = new Size(187, 17);
            cbIgnoreDept.TabIndex = 63;
            cbIgnoreDept.Text = "Always ignore department level data";
            cbIgnoreOrg.AutoSize = true;
            cbIgnoreOrg.Location = new Point(416, 48);
            cbIgnoreOrg.Name = "cbIgnoreOrg";
            cbIgnoreOrg.Size = new Size(176, 17);
            cbIgnoreOrg.TabIndex = 64;
            cbIgnoreOrg.Text = "Always ignore organisation level data";
            cbRequireFullPC.AutoSize = true;
            cbRequireFullPC.Location = new Point(16, 24);
            cbRequireFullPC.Name = "cbRequireFullPC";
            cbRequireFullPC.Size = new Size(409, 17);
            cbRequireFullPC.TabIndex = 65;
            cbRequireFullPC.Text = "Full unmodified postcode must be SUPPLIED to make an addressed match (Safest)";
            cbFindDPSOnIncompleteButSufficientAddress.AutoSize = true;
            cbFindDPSOnIncompleteButSufficientAddress.Location = new Point(16, 48);
            cbFindDPSOnIncompleteButSufficientAddress.Name = "cbFindDPSOnIncompleteButSufficientAddress";
            cbFindDPSOnIncompleteButSufficientAddress.Size = new Size(334, 30);
            cbFindDPSOnIncompleteButSufficientAddress.TabIndex = 66;
            cbFindDPSOnIncompleteButSufficientAddress.Text = "Attempt to find a DPS / address on incomplete postcode but sufficient address\r\nin" +
    "formation - (!! Unsafe - Advised NOT TO USE !!)\r\n\r\n";
            cbFindDPSOnIncompleteButSufficientPostcode.AutoSize = true;
            cbFindDPSOnIncompleteButSufficientPostcode.Location = new Point(16, 104);
            cbFindDPSOnIncompleteButSufficientPostcode.Name = "cbFindDPSOnIncompleteButSufficientPostcode";
            cbFindDPSOnIncompleteButSufficientPostcode.Size = new Size(341, 17);
            cbFindDPSOnIncompleteButSufficientPostcode.TabIndex = 67;
            cbFindDPSOnIncompleteButSufficientPostcode.Text = "Find a DPS / address on incomplete postcode that is safe to do so";
            cbOnlyKeepDepOrOrgIfFound.AutoSize = true;
            cbOnlyKeepDepOrOrgIfFound.Location = new Point(416, 72);
            cbOnlyKeepDepOrOrgIfFound.Name = "cbOnlyKeepDepOrOrgIfFound";
            cbOnlyKeepDepOrOrgIfFound.Size = new Size(243, 30);
            cbOnlyKeepDepOrOrgIfFound.TabIndex = 68;
            cbOnlyKeepDepOrOrgIfFound.Text = "Only include department level information in the\r\noutput if found in the original" +
    " data";
            Label22.AutoSize = true;
            Label22.Location = new Point(416, 110);
            Label22.Name = "Label22";
            Label22.Size = new Size(252, 13);
            Label22.TabIndex = 69;
            Label22.Text = "Minimum match score for non-directly matched postcode";
            tbAutoMatchMinScore.Location = new Point(674, 108);
            tbAutoMatchMinScore.Name = "tbAutoMatchMinScore";
            tbAutoMatchMinScore.Size = new Size(39, 20);
            tbAutoMatchMinScore.TabIndex = 70;
            panel2.Controls.Add(cbTest_trimBogusOrC_O_fromName);
            panel2.Controls.Add(cbTest_SuppressBnumJumbles);
            panel2.Controls.Add(btnTestNow);
            panel2.Controls.Add(cbTestCorrectMissingTownFromPostcode);
            panel2.Controls.Add(cbTestCountyImpliedByTown);
            panel2.Controls.Add(cbTest_AvoidDeptFields);
            panel2.Controls.Add(cbTest_AvoidBnameOrgFields);
            panel2.Controls.Add(Label23);
            panel2.Controls.Add(tbTest_MatchpowerCoreThreshold);
            panel2.Controls.Add(Label24);
            panel2.Controls.Add(tbTest_MatchPowerCC);
            panel2.Controls.Add(Label25);
            panel2.Controls.Add(tbTest_MatchPowerNonCC);
            panel2.Dock = DockStyle.Right;
            panel2.Location = new Point(416, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(284, 432);
            panel2.TabIndex = 0;
            cbTest_trimBogusOrC_O_fromName.AutoSize = true;
            cbTest_trimBogusOrC_O_fromName.Location = new Point(11, 284);
            cbTest_trimBogusOrC_O_fromName.Name = "cbTest_trimBogusOrC_O_fromName";
            cbTest_trimBogusOrC_O_fromName.Size = new Size(187, 17);
            cbTest_trimBogusOrC_O_fromName.TabIndex = 72;
            cbTest_trimBogusOrC_O_fromName.Text = "AvoidBnameOrgFields - trimBogusC/O";
            cbTest_SuppressBnumJumbles.AutoSize = true;
            cbTest_SuppressBnumJumbles.Location = new Point(11, 250);
            cbTest_SuppressBnumJumbles.Name = "cbTest_SuppressBnumJumbles";
            cbTest_SuppressBnumJumbles.Size = new Size(157, 17);
            cbTest_SuppressBnumJumbles.TabIndex = 74;
            cbTest_SuppressBnumJumbles.Text = "Avoid Bnum digit permutations";
            btnTestNow.BackColor = Color.Orange;
            btnTestNow.Location = new Point(11, 16);
            btnTestNow.Name = "btnTestNow";
            btnTestNow.Size = new Size(261, 24);
            btnTestNow.TabIndex = 76;
            btnTestNow.Text = "RUN RESEARCH SPACE COMMANDS NOW";
            btnTestNow.UseVisualStyleBackColor = false;
            cbTestCorrectMissingTownFromPostcode.AutoSize = true;
            cbTestCorrectMissingTownFromPostcode.Checked = true;
            cbTestCorrectMissingTownFromPostcode.CheckState = CheckState.Checked;
            cbTestCorrectMissingTownFromPostcode.Location = new Point(11, 366);
            cbTestCorrectMissingTownFromPostcode.Name = "cbTestCorrectMissingTownFromPostcode";
            cbTestCorrectMissingTownFromPostcode.Size = new Size(215, 17);
            cbTestCorrectMissingTownFromPostcode.TabIndex = 75;
            cbTestCorrectMissingTownFromPostcode.Text = "Correct missing Town from Postcode?";
            cbTestCountyImpliedByTown.AutoSize = true;
            cbTestCountyImpliedByTown.Checked = true;
            cbTestCountyImpliedByTown.CheckState = CheckState.Checked;
            cbTestCountyImpliedByTown.Location = new Point(11, 344);
            cbTestCountyImpliedByTown.Name = "cbTestCountyImpliedByTown";
            cbTestCountyImpliedByTown.Size = new Size(249, 17);
            cbTestCountyImpliedByTown.TabIndex = 70;
            cbTestCountyImpliedByTown.Text = "County may be implied by Town and Postcode";
            cbTest_AvoidDeptFields.AutoSize = true;
            cbTest_AvoidDeptFields.Location = new Point(11, 318);
            cbTest_AvoidDeptFields.Name = "cbTest_AvoidDeptFields";
            cbTest_AvoidDeptFields.Size = new Size(161, 17);
            cbTest_AvoidDeptFields.TabIndex = 71;
            cbTest_AvoidDeptFields.Text = "AvoidDeptFields (Default off)";
            cbTest_AvoidBnameOrgFields.AutoSize = true;
            cbTest_AvoidBnameOrgFields.Checked = true;
            cbTest_AvoidBnameOrgFields.CheckState = CheckState.Checked;
            cbTest_AvoidBnameOrgFields.Location = new Point(11, 301);
            cbTest_AvoidBnameOrgFields.Name = "cbTest_AvoidBnameOrgFields";
            cbTest_AvoidBnameOrgFields.Size = new Size(205, 17);
            cbTest_AvoidBnameOrgFields.TabIndex = 73;
            cbTest_AvoidBnameOrgFields.Text = "AvoidBnameOrgFields(Default CC=on,ELSE=off)";
            Label23.AutoSize = true;
            Label23.Location = new Point(8, 47);
            Label23.Name = "Label23";
            Label23.Size = new Size(97, 13);
            Label23.TabIndex = 69;
            Label23.Text = "MatchpowerThreshold";
            tbTest_MatchpowerCoreThreshold.Location = new Point(112, 43);
            tbTest_MatchpowerCoreThreshold.Name = "tbTest_MatchpowerCoreThreshold";
            tbTest_MatchpowerCoreThreshold.Size = new Size(39, 20);
            tbTest_MatchpowerCoreThreshold.TabIndex = 42;
            tbTest_MatchpowerCoreThreshold.Text = "550";
            Label24.AutoSize = true;
            Label24.Location = new Point(8, 70);
            Label24.Name = "Label24";
            Label24.Size = new Size(89, 13);
            Label24.TabIndex = 68;
            Label24.Text = "MatchpowerCCFL";
            tbTest_MatchPowerCC.Location = new Point(112, 66);
            tbTest_MatchPowerCC.Name = "tbTest_MatchPowerCC";
            tbTest_MatchPowerCC.Size = new Size(39, 20);
            tbTest_MatchPowerCC.TabIndex = 67;
            tbTest_MatchPowerCC.Text = "650";
            Label25.AutoSize = true;
            Label25.Location = new Point(8, 93);
            Label25.Name = "Label25";
            Label25.Size = new Size(126, 13);
            Label25.TabIndex = 66;
            Label25.Text = "MatchpovertNonCCorFL";
            tbTest_MatchPowerNonCC.Location = new Point(141, 90);
            tbTest_MatchPowerNonCC.Name = "tbTest_MatchPowerNonCC";
            tbTest_MatchPowerNonCC.Size = new Size(39, 20);
            tbTest_MatchPowerNonCC.TabIndex = 65;
            tbTest_MatchPowerNonCC.Text = "600";
            cbIgnoreOrganisation.AutoSize = true;
            cbIgnoreOrganisation.Location = new Point(416, 0);
            cbIgnoreOrganisation.Name = "cbIgnoreOrganisation";
            cbIgnoreOrganisation.Size = new Size(200, 17);
            cbIgnoreOrganisation.TabIndex = 52;
            cbIgnoreOrganisation.Text = "Ignore organisation level data (Default)";
            Panel1.AutoScroll = true;
            Panel1.Controls.Add(cbIgnoreOrganisation);
            Panel1.Controls.Add(cbIgnoreDept);
            Panel1.Controls.Add(cbIgnoreOrg);
            Panel1.Controls.Add(cbRequireFullPC);
            Panel1.Controls.Add(cbFindDPSOnIncompleteButSufficientAddress);
            Panel1.Controls.Add(cbFindDPSOnIncompleteButSufficientPostcode);
            Panel1.Controls.Add(cbOnlyKeepDepOrOrgIfFound);
            Panel1.Controls.Add(tbAutoMatchMinScore);
            Panel1.Controls.Add(Label22);
            Panel1.Dock = DockStyle.Top;
            Panel1.Location = new Point(0, 0);
            Panel1.Margin = new Padding(15, 6, 3, 3);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(700, 208);
            Panel1.TabIndex = 8;
            Panel2.BorderStyle = BorderStyle.FixedSingle;
            Panel2.Controls.Add(Panel3);
            Panel2.Controls.Add(Label1);
            Panel2.Controls.Add(tbMatchPowerThreshold);
            Panel2.Dock = DockStyle.Bottom;
            Panel2.Location = new Point(0, 208);
            Panel2.Name = "Panel2";
            Panel2.Size = new Size(700, 224);
            Panel2.TabIndex = 4;
            Panel3.Controls.Add(RadioButton1);
            Panel3.Controls.Add(RadioButton2);
            Panel3.Location = new Point(250, 4);
            Panel3.Name = "Panel3";
            Panel3.Size = new Size(200, 40);
            Panel3.TabIndex = 8;
            RadioButton1.AutoSize = true;
            RadioButton1.Location = new Point(104, 3);
            RadioButton1.Name = "RadioButton1";
            RadioButton1.Size = new Size(85, 17);
            RadioButton1.TabIndex = 10;
            RadioButton1.TabStop = true;
            RadioButton1.Text = "RadioButton1";
            RadioButton1.UseVisualStyleBackColor = true;
            RadioButton2.AutoSize = true;
            RadioButton2.Location = new Point(6, 3);
            RadioButton2.Name = "RadioButton2";
            RadioButton2.Size = new Size(85, 17);
            RadioButton2.TabIndex = 11;
            RadioButton2.TabStop = true;
            RadioButton2.Text = "RadioButton2";
            RadioButton2.UseVisualStyleBackColor = true;
            Label1.AutoSize = true;
            Label1.Location = new Point(4, 16);
            Label1.Name = "Label1";
            Label1.Size = new Size(233, 13);
            Label1.TabIndex = 5;
            Label1.Text = "MatchPowerThreshold (how tough the matcher is)";
            tbMatchPowerThreshold.Location = new Point(250, 16);
            tbMatchPowerThreshold.Name = "tbMatchPowerThreshold";
            tbMatchPowerThreshold.Size = new Size(38, 20);
            tbMatchPowerThreshold.TabIndex = 6;
            tbMatchPowerThreshold.Text = "850";
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            BackgroundImageLayout = ImageLayout.Stretch;
            BorderStyle = BorderStyle.FixedSingle;
            // The three groups share the control's whole area, so each gets a page of its own.
            TabControl tabs = new TabControl { Dock = DockStyle.Fill, Name = "tabs" };
            TabPage databasePage = new TabPage("Database");
            TabPage matchingPage = new TabPage("Matching");
            TabPage testsPage = new TabPage("Tests");
            databasePage.Controls.Add(panel1);
            matchingPage.Controls.Add(Panel1);
            matchingPage.Controls.Add(Panel2);
            testsPage.Controls.Add(panel2);
            tabs.TabPages.AddRange(new[] { databasePage, matchingPage, testsPage });
            Controls.Add(tabs);
            DoubleBuffered = true;
            Margin = new Padding(0);
            Name = "PAFSettings";
            Size = new Size(700, 432);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            Panel1.ResumeLayout(false);
            Panel1.PerformLayout();
            Panel2.ResumeLayout(false);
            Panel2.PerformLayout();
            Panel3.ResumeLayout(false);
            Panel3.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Handlers take no arguments and read the path properties, which already hold the saved
        /// text when it fires.
        /// </summary>
        public event OnSaveButtonClick SaveHandler;

        private IContainer components;

        private Panel panel1;

        private CheckBox cbPreLoadDB;

        private CheckBox cbCompactDB;

        private Button btnSaveSettings;

        /// <summary>
        /// Uses DropDownList style, so the user can pick only from listed items and cannot type.
        /// </summary>
        private ComboBox cbDPSType;

        private Label Label5;

        private TextBox tbDBPath;

        private Label Label2;

        private TextBox tbBurstBrinPath;

        private Label Label3;

        private TextBox tbMatchDBPath;

        private Label Label4;

        private TextBox tbOrgBuildingSetLimit;

        private Label Label7;

        private Label Label8;

        private TextBox tbPOBoxSetLimit;

        private Label Label9;

        private Label Label10;

        private TextBox tbPostcodesSetLimit;

        private Label Label11;

        private Label Label12;

        private TextBox tbTfareSetLimit;

        private Label Label13;

        private Label Label14;

        private TextBox tbTownSetLimit;

        private Label Label15;

        private Label Label16;

        private Label Label17;

        private Label Label18;

        private TextBox tbOrgAndBuildingsLimit;

        private TextBox tbPOBoxLimit;

        private TextBox tbPostcodesLimit;

        private TextBox tbTfaresLimit;

        private CheckBox cbIgnoreDept;

        private CheckBox cbIgnoreOrg;

        private CheckBox cbRequireFullPC;

        private CheckBox cbFindDPSOnIncompleteButSufficientAddress;

        private CheckBox cbFindDPSOnIncompleteButSufficientPostcode;

        private CheckBox cbOnlyKeepDepOrOrgIfFound;

        private Label Label22;

        private TextBox tbAutoMatchMinScore;

        private Panel panel2;

        private CheckBox cbTest_trimBogusOrC_O_fromName;

        private CheckBox cbTest_SuppressBnumJumbles;

        private Button btnTestNow;

        private CheckBox cbTestCorrectMissingTownFromPostcode;

        private CheckBox cbTestCountyImpliedByTown;

        private CheckBox cbTest_AvoidDeptFields;

        private CheckBox cbTest_AvoidBnameOrgFields;

        private Label Label23;

        private TextBox tbTest_MatchpowerCoreThreshold;

        private Label Label24;

        private TextBox tbTest_MatchPowerCC;

        private Label Label25;

        private TextBox tbTest_MatchPowerNonCC;

        private CheckBox cbIgnoreOrganisation;

        /// <summary>
        /// Differs from panel1 only by case: panel1 goes on the Database tab, Panel1 and Panel2 on
        /// Matching, and panel2 on Tests.
        /// </summary>
        private Panel Panel1;

        private Panel Panel2;

        private Panel Panel3;

        private RadioButton RadioButton1;

        private RadioButton RadioButton2;

        private Label Label1;

        private TextBox tbMatchPowerThreshold;

        private Label Label6;

        private Label Label19;

        private TextBox tbTownsLimit;

        private TextBox TextBox1;

        private TextBox TextBox2;

        private TextBox TextBox3;

        private TextBox TextBox4;

        private TextBox TextBox5;

        private CheckBox cbOrgsAndBuildingsSetLoad;

        private CheckBox cbPOBoxSetLoad;

        private CheckBox cbPostcodesSetLoad;

        private CheckBox cbTfaresSetLoad;

        private CheckBox cbTownsSetLoad;

        private CheckBox CheckBox1;

        private CheckBox CheckBox2;

        private CheckBox CheckBox3;
    }
}
