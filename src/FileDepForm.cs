/*
 * Lets the user edit dependency-analysis settings on three tabs, keeps them in a settings file,
 * and starts the external analysis tools through RunExternalApplications. Settings travel as a
 * Hashtable that maps each name to an ArrayList of values, and SettingsMngr reads and writes that
 * table. At startup, known keys are copied into controls and removed from the table, and any keys
 * left over are listed as name=value lines for free editing. Saving works the other way:
 * composeProjectSettings builds the known keys from the controls, the list lines are merged in,
 * and the result is written. A run saves first, starts the dependency finder, and then
 * runMetricAnalyzer drives the strong-component analyzer, MetricComposer's reports and one
 * metrics-analyzer run per processed file.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
/*
 * Module  Name  :  FileDepUIForm
 * File        :        FileDepUIForm.cs
 * Language  : C#
 * Purpose     :        User interface to the dependency analysis applications.  Loads preferences 
 *                  from settings.txt, allows modification and saving to settings.txt and 
 *                  other file selected by user, and calls FileDep.exe, Analyzer.exe,
 *                  StrongCompAnal.exe. and DepView.exe.  It can also run the matrix maker,
 *                  the risk calculator and the reusability calculator.
 */

namespace FileDepUI
{
  //////////////////////////////////////////////////////////////////////
  // class FileDepForm

  public class FileDepForm : System.Windows.Forms.Form
  {
    /////////////////////////////////////////////////////////////////////
    // Form designer generated members declarations
    
        private System.Windows.Forms.TabPage ProjectSettingsTab;
        private System.Windows.Forms.TabPage EnvironmentalSetTab;
        private System.Windows.Forms.Button BrowseProjectFolderButton;
        private System.Windows.Forms.Label RootFolderLbl;
        private System.Windows.Forms.TextBox ProjectRootFolderTB;
        private System.Windows.Forms.StatusBar StatusBar1;
        private System.Windows.Forms.TabControl TabControl1;
        private System.Windows.Forms.CheckBox RunPreProcCB;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.GroupBox JobManager;
        private System.Windows.Forms.Button SavePSettingsButton;
        private System.Windows.Forms.Button RunButton;
        private System.Windows.Forms.ListBox ParaNameValueListBox;
        private System.Windows.Forms.TextBox ParamNameTB;
        private System.Windows.Forms.TextBox ParamValueTB;
        private System.Windows.Forms.Button AddNewPramNameValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox SettingsFileNameTB;
        private System.Windows.Forms.Button ESettRemoveButton;
        private System.Windows.Forms.TabPage ApplicationTabPage;
        private System.Windows.Forms.TextBox DependencyFinderNameTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox MetricsAnalFileNameTB;
        private System.Windows.Forms.TextBox StrongCompAnalFileNameTB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button BrowseSettingsFileNameButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox OutPutFolderNameTB;
        private System.Windows.Forms.Button BrowseOutputFolderButton;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox DepViewFileNameTB;
        private System.Windows.Forms.Button ShowDepViewButton;
        private System.Windows.Forms.Button SaveAsPSettingsButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox UseInputFileCheckBox;
        private System.Windows.Forms.Button BrowseInputFileButton;
        private System.Windows.Forms.TextBox InputFileNameTB;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox SharedPathTB;
    private System.Windows.Forms.Button GenerateMetricsButton;
    private System.Windows.Forms.CheckBox IncludeGlobalObjectCheckBox;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.CheckBox IncludeTypesCheckBox;
    private System.Windows.Forms.CheckBox IncludeGlobalFuncCheckBox;
        private System.Windows.Forms.CheckBox UsePPF4BothPassesCB;
        private System.Windows.Forms.TextBox CompilerOptionsTB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox IgnoreInScopeIncludesCB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ConsiderDupGFuncsCB;
        private System.Windows.Forms.CheckBox ConsiderDupTypesCB;
        private System.Windows.Forms.CheckBox ConsiderDupGObjsCB;
        private System.Windows.Forms.CheckBox ReplaceMissingHeadersCB;
        private System.Windows.Forms.GroupBox PreprocessingExtraGB;
        private System.Windows.Forms.CheckBox IncludesAlreadyRemovedCB;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox MatrixMakerApplNameTB;
        private System.Windows.Forms.MenuItem MatrixMakerMenuItem;
        private System.Windows.Forms.MenuItem RunRiskCalcMenuItem;
        private System.Windows.Forms.TextBox RiskCalculatorAppNameTB;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Set to the process's current directory when settings are loaded, and appended to the
        /// status bar text after each step so the user can see which folder relative tool and
        /// settings names resolve against.
        /// </summary>
        public string dirWhereUIis;
        private System.Windows.Forms.GroupBox ExtraOptionsGroupBox;
        private System.Windows.Forms.CheckBox TreatGlobalVarsAsConstCB;
        private System.Windows.Forms.CheckBox UseOrginalSourceFilesCB;
        private System.Windows.Forms.TextBox ReusabilityCalcAppNameTB;
        private System.Windows.Forms.Label label14;
    private System.Windows.Forms.MenuItem RunReusabilityCalcMenu;

    /////////////////////////////////////////////////////////////////////
    // boilerplate

    private System.ComponentModel.Container components = null;

    /// <summary>
    /// InitializeComponent must run before the settings load, because loading writes into the
    /// controls and takes the file name from SettingsFileNameTB, which the designer code sets to
    /// "settings.txt".
    /// </summary>
    public FileDepForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The returned table of leftover keys is not used here; the call is made for its effect on
      // the controls and on dirWhereUIis.
      loadProjectAndEnvrSettings();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Managed components are released only on an explicit Dispose, not when called from a
      // finalizer.
      if (disposing)
      {
        if (components != null)
        {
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
    private void InitializeComponent()
    {
        System.Resources.ResourceManager resources =
            new System.Resources.ResourceManager(typeof(FileDepForm));
        this.TabControl1 = new System.Windows.Forms.TabControl();
        this.ProjectSettingsTab = new System.Windows.Forms.TabPage();
        this.ExtraOptionsGroupBox = new System.Windows.Forms.GroupBox();
        this.UseOrginalSourceFilesCB = new System.Windows.Forms.CheckBox();
        this.TreatGlobalVarsAsConstCB = new System.Windows.Forms.CheckBox();
        this.UsePPF4BothPassesCB = new System.Windows.Forms.CheckBox();
        this.IgnoreInScopeIncludesCB = new System.Windows.Forms.CheckBox();
        this.PreprocessingExtraGB = new System.Windows.Forms.GroupBox();
        this.IncludesAlreadyRemovedCB = new System.Windows.Forms.CheckBox();
        this.ReplaceMissingHeadersCB = new System.Windows.Forms.CheckBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.IncludeGlobalFuncCheckBox = new System.Windows.Forms.CheckBox();
        this.IncludeTypesCheckBox = new System.Windows.Forms.CheckBox();
        this.IncludeGlobalObjectCheckBox = new System.Windows.Forms.CheckBox();
        this.label10 = new System.Windows.Forms.Label();
        this.UseInputFileCheckBox = new System.Windows.Forms.CheckBox();
        this.label9 = new System.Windows.Forms.Label();
        this.InputFileNameTB = new System.Windows.Forms.TextBox();
        this.BrowseInputFileButton = new System.Windows.Forms.Button();
        this.SettingsFileNameTB = new System.Windows.Forms.TextBox();
        this.label4 = new System.Windows.Forms.Label();
        this.JobManager = new System.Windows.Forms.GroupBox();
        this.GenerateMetricsButton = new System.Windows.Forms.Button();
        this.SavePSettingsButton = new System.Windows.Forms.Button();
        this.RunButton = new System.Windows.Forms.Button();
        this.ShowDepViewButton = new System.Windows.Forms.Button();
        this.SaveAsPSettingsButton = new System.Windows.Forms.Button();
        this.RunPreProcCB = new System.Windows.Forms.CheckBox();
        this.ProjectRootFolderTB = new System.Windows.Forms.TextBox();
        this.RootFolderLbl = new System.Windows.Forms.Label();
        this.BrowseProjectFolderButton = new System.Windows.Forms.Button();
        this.BrowseSettingsFileNameButton = new System.Windows.Forms.Button();
        this.label7 = new System.Windows.Forms.Label();
        this.OutPutFolderNameTB = new System.Windows.Forms.TextBox();
        this.BrowseOutputFolderButton = new System.Windows.Forms.Button();
        this.SharedPathTB = new System.Windows.Forms.TextBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.ConsiderDupGFuncsCB = new System.Windows.Forms.CheckBox();
        this.ConsiderDupTypesCB = new System.Windows.Forms.CheckBox();
        this.ConsiderDupGObjsCB = new System.Windows.Forms.CheckBox();
        this.EnvironmentalSetTab = new System.Windows.Forms.TabPage();
        this.CompilerOptionsTB = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.AddNewPramNameValue = new System.Windows.Forms.Button();
        this.ParamValueTB = new System.Windows.Forms.TextBox();
        this.ParamNameTB = new System.Windows.Forms.TextBox();
        this.ParaNameValueListBox = new System.Windows.Forms.ListBox();
        this.label2 = new System.Windows.Forms.Label();
        this.ESettRemoveButton = new System.Windows.Forms.Button();
        this.label11 = new System.Windows.Forms.Label();
        this.ApplicationTabPage = new System.Windows.Forms.TabPage();
        this.label12 = new System.Windows.Forms.Label();
        this.MatrixMakerApplNameTB = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.DependencyFinderNameTB = new System.Windows.Forms.TextBox();
        this.MetricsAnalFileNameTB = new System.Windows.Forms.TextBox();
        this.StrongCompAnalFileNameTB = new System.Windows.Forms.TextBox();
        this.label5 = new System.Windows.Forms.Label();
        this.label6 = new System.Windows.Forms.Label();
        this.label8 = new System.Windows.Forms.Label();
        this.DepViewFileNameTB = new System.Windows.Forms.TextBox();
        this.RiskCalculatorAppNameTB = new System.Windows.Forms.TextBox();
        this.label13 = new System.Windows.Forms.Label();
        this.StatusBar1 = new System.Windows.Forms.StatusBar();
        this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
        this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        this.mainMenu1 = new System.Windows.Forms.MainMenu();
        this.menuItem1 = new System.Windows.Forms.MenuItem();
        this.menuItem2 = new System.Windows.Forms.MenuItem();
        this.menuItem3 = new System.Windows.Forms.MenuItem();
        this.menuItem4 = new System.Windows.Forms.MenuItem();
        this.menuItem7 = new System.Windows.Forms.MenuItem();
        this.menuItem5 = new System.Windows.Forms.MenuItem();
        this.menuItem6 = new System.Windows.Forms.MenuItem();
        this.MatrixMakerMenuItem = new System.Windows.Forms.MenuItem();
        this.RunRiskCalcMenuItem = new System.Windows.Forms.MenuItem();
        this.menuItem9 = new System.Windows.Forms.MenuItem();
        this.menuItem11 = new System.Windows.Forms.MenuItem();
        this.menuItem10 = new System.Windows.Forms.MenuItem();
        this.ReusabilityCalcAppNameTB = new System.Windows.Forms.TextBox();
        this.label14 = new System.Windows.Forms.Label();
        this.RunReusabilityCalcMenu = new System.Windows.Forms.MenuItem();
        this.TabControl1.SuspendLayout();
        this.ProjectSettingsTab.SuspendLayout();
        this.ExtraOptionsGroupBox.SuspendLayout();
        this.PreprocessingExtraGB.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.JobManager.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.EnvironmentalSetTab.SuspendLayout();
        this.ApplicationTabPage.SuspendLayout();
        this.SuspendLayout();
        // 
        // TabControl1
        // 
        this.TabControl1.Controls.Add(this.ProjectSettingsTab);
        this.TabControl1.Controls.Add(this.EnvironmentalSetTab);
        this.TabControl1.Controls.Add(this.ApplicationTabPage);
        this.TabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.TabControl1.Location = new System.Drawing.Point(0, 0);
        this.TabControl1.Name = "TabControl1";
        this.TabControl1.SelectedIndex = 0;
        this.TabControl1.Size = new System.Drawing.Size(632, 489);
        this.TabControl1.TabIndex = 1;
        // 
        // ProjectSettingsTab
        // 
        this.ProjectSettingsTab.Controls.Add(this.ExtraOptionsGroupBox);
        this.ProjectSettingsTab.Controls.Add(this.PreprocessingExtraGB);
        this.ProjectSettingsTab.Controls.Add(this.groupBox1);
        this.ProjectSettingsTab.Controls.Add(this.label10);
        this.ProjectSettingsTab.Controls.Add(this.UseInputFileCheckBox);
        this.ProjectSettingsTab.Controls.Add(this.label9);
        this.ProjectSettingsTab.Controls.Add(this.InputFileNameTB);
        this.ProjectSettingsTab.Controls.Add(this.BrowseInputFileButton);
        this.ProjectSettingsTab.Controls.Add(this.SettingsFileNameTB);
        this.ProjectSettingsTab.Controls.Add(this.label4);
        this.ProjectSettingsTab.Controls.Add(this.JobManager);
        this.ProjectSettingsTab.Controls.Add(this.RunPreProcCB);
        this.ProjectSettingsTab.Controls.Add(this.ProjectRootFolderTB);
        this.ProjectSettingsTab.Controls.Add(this.RootFolderLbl);
        this.ProjectSettingsTab.Controls.Add(this.BrowseProjectFolderButton);
        this.ProjectSettingsTab.Controls.Add(this.BrowseSettingsFileNameButton);
        this.ProjectSettingsTab.Controls.Add(this.label7);
        this.ProjectSettingsTab.Controls.Add(this.OutPutFolderNameTB);
        this.ProjectSettingsTab.Controls.Add(this.BrowseOutputFolderButton);
        this.ProjectSettingsTab.Controls.Add(this.SharedPathTB);
        this.ProjectSettingsTab.Controls.Add(this.groupBox2);
        this.ProjectSettingsTab.Location = new System.Drawing.Point(4, 22);
        this.ProjectSettingsTab.Name = "ProjectSettingsTab";
        this.ProjectSettingsTab.Size = new System.Drawing.Size(624, 463);
        this.ProjectSettingsTab.TabIndex = 0;
        this.ProjectSettingsTab.Text = "Project Settings";
        // 
        // ExtraOptionsGroupBox
        // 
        this.ExtraOptionsGroupBox.Controls.Add(this.UseOrginalSourceFilesCB);
        this.ExtraOptionsGroupBox.Controls.Add(this.TreatGlobalVarsAsConstCB);
        this.ExtraOptionsGroupBox.Controls.Add(this.UsePPF4BothPassesCB);
        this.ExtraOptionsGroupBox.Controls.Add(this.IgnoreInScopeIncludesCB);
        this.ExtraOptionsGroupBox.Location = new System.Drawing.Point(16, 272);
        this.ExtraOptionsGroupBox.Name = "ExtraOptionsGroupBox";
        this.ExtraOptionsGroupBox.Size = new System.Drawing.Size(376, 120);
        this.ExtraOptionsGroupBox.TabIndex = 18;
        this.ExtraOptionsGroupBox.TabStop = false;
        this.ExtraOptionsGroupBox.Text = "Extra Options";
        // 
        // UseOrginalSourceFilesCB
        // 
        this.UseOrginalSourceFilesCB.Enabled = false;
        this.UseOrginalSourceFilesCB.Location = new System.Drawing.Point(8, 72);
        this.UseOrginalSourceFilesCB.Name = "UseOrginalSourceFilesCB";
        this.UseOrginalSourceFilesCB.Size = new System.Drawing.Size(352, 24);
        this.UseOrginalSourceFilesCB.TabIndex = 17;
        this.UseOrginalSourceFilesCB.Text = "Use original source files (Do not use preprocessed files)";
        // 
        // TreatGlobalVarsAsConstCB
        // 
        this.TreatGlobalVarsAsConstCB.Location = new System.Drawing.Point(8, 16);
        this.TreatGlobalVarsAsConstCB.Name = "TreatGlobalVarsAsConstCB";
        this.TreatGlobalVarsAsConstCB.Size = new System.Drawing.Size(312, 24);
        this.TreatGlobalVarsAsConstCB.TabIndex = 16;
        this.TreatGlobalVarsAsConstCB.Text = "Treat global variables as constant (1-Way dependency)";
        // 
        // UsePPF4BothPassesCB
        // 
        this.UsePPF4BothPassesCB.Location = new System.Drawing.Point(8, 40);
        this.UsePPF4BothPassesCB.Name = "UsePPF4BothPassesCB";
        this.UsePPF4BothPassesCB.Size = new System.Drawing.Size(344, 16);
        this.UsePPF4BothPassesCB.TabIndex = 15;
        this.UsePPF4BothPassesCB.Text = "Use preprocessed files with no includes during overall analysis";
        // 
        // IgnoreInScopeIncludesCB
        // 
        this.IgnoreInScopeIncludesCB.Location = new System.Drawing.Point(8, 56);
        this.IgnoreInScopeIncludesCB.Name = "IgnoreInScopeIncludesCB";
        this.IgnoreInScopeIncludesCB.Size = new System.Drawing.Size(352, 16);
        this.IgnoreInScopeIncludesCB.TabIndex = 3;
        this.IgnoreInScopeIncludesCB.Text = "Ignore in-scope Included Type/Obj/Func";
        // 
        // PreprocessingExtraGB
        // 
        this.PreprocessingExtraGB.Controls.Add(this.IncludesAlreadyRemovedCB);
        this.PreprocessingExtraGB.Controls.Add(this.ReplaceMissingHeadersCB);
        this.PreprocessingExtraGB.Location = new System.Drawing.Point(456, 32);
        this.PreprocessingExtraGB.Name = "PreprocessingExtraGB";
        this.PreprocessingExtraGB.Size = new System.Drawing.Size(168, 100);
        this.PreprocessingExtraGB.TabIndex = 17;
        this.PreprocessingExtraGB.TabStop = false;
        this.PreprocessingExtraGB.Text = "Extra Processing Option";
        // 
        // IncludesAlreadyRemovedCB
        // 
        this.IncludesAlreadyRemovedCB.Location = new System.Drawing.Point(8, 48);
        this.IncludesAlreadyRemovedCB.Name = "IncludesAlreadyRemovedCB";
        this.IncludesAlreadyRemovedCB.Size = new System.Drawing.Size(152, 40);
        this.IncludesAlreadyRemovedCB.TabIndex = 17;
        this.IncludesAlreadyRemovedCB.Text = "Includes Already Removed (Default Unchecked)";
        // 
        // ReplaceMissingHeadersCB
        // 
        this.ReplaceMissingHeadersCB.Location = new System.Drawing.Point(8, 16);
        this.ReplaceMissingHeadersCB.Name = "ReplaceMissingHeadersCB";
        this.ReplaceMissingHeadersCB.Size = new System.Drawing.Size(152, 32);
        this.ReplaceMissingHeadersCB.TabIndex = 16;
        this.ReplaceMissingHeadersCB.Text = "Replace Missing Headers";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.IncludeGlobalFuncCheckBox);
        this.groupBox1.Controls.Add(this.IncludeTypesCheckBox);
        this.groupBox1.Controls.Add(this.IncludeGlobalObjectCheckBox);
        this.groupBox1.Location = new System.Drawing.Point(400, 272);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(224, 112);
        this.groupBox1.TabIndex = 14;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Include in Dependency Calculation";
        // 
        // IncludeGlobalFuncCheckBox
        // 
        this.IncludeGlobalFuncCheckBox.Location = new System.Drawing.Point(12, 78);
        this.IncludeGlobalFuncCheckBox.Name = "IncludeGlobalFuncCheckBox";
        this.IncludeGlobalFuncCheckBox.Size = new System.Drawing.Size(112, 24);
        this.IncludeGlobalFuncCheckBox.TabIndex = 13;
        this.IncludeGlobalFuncCheckBox.Text = "Global Functions";
        // 
        // IncludeTypesCheckBox
        // 
        this.IncludeTypesCheckBox.Location = new System.Drawing.Point(13, 44);
        this.IncludeTypesCheckBox.Name = "IncludeTypesCheckBox";
        this.IncludeTypesCheckBox.Size = new System.Drawing.Size(112, 24);
        this.IncludeTypesCheckBox.TabIndex = 12;
        this.IncludeTypesCheckBox.Text = "Types";
        // 
        // IncludeGlobalObjectCheckBox
        // 
        this.IncludeGlobalObjectCheckBox.Location = new System.Drawing.Point(13, 16);
        this.IncludeGlobalObjectCheckBox.Name = "IncludeGlobalObjectCheckBox";
        this.IncludeGlobalObjectCheckBox.Size = new System.Drawing.Size(112, 24);
        this.IncludeGlobalObjectCheckBox.TabIndex = 11;
        this.IncludeGlobalObjectCheckBox.Text = "Global Objects";
        // 
        // label10
        // 
        this.label10.Location = new System.Drawing.Point(16, 216);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(288, 16);
        this.label10.TabIndex = 12;
        this.label10.Text = "Shared Path of Source Files";
        // 
        // UseInputFileCheckBox
        // 
        this.UseInputFileCheckBox.Location = new System.Drawing.Point(16, 136);
        this.UseInputFileCheckBox.Name = "UseInputFileCheckBox";
        this.UseInputFileCheckBox.Size = new System.Drawing.Size(96, 24);
        this.UseInputFileCheckBox.TabIndex = 11;
        this.UseInputFileCheckBox.Text = "Use Input File";
        this.UseInputFileCheckBox.CheckedChanged += new System.EventHandler(this.UseUnputFileCheckChanged);
        // 
        // label9
        // 
        this.label9.Location = new System.Drawing.Point(16, 168);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(288, 16);
        this.label9.TabIndex = 9;
        this.label9.Text = "Input File Name for Full Path Project\'s Source Files";
        // 
        // InputFileNameTB
        // 
        this.InputFileNameTB.Location = new System.Drawing.Point(16, 192);
        this.InputFileNameTB.Name = "InputFileNameTB";
        this.InputFileNameTB.Size = new System.Drawing.Size(384, 20);
        this.InputFileNameTB.TabIndex = 8;
        this.InputFileNameTB.Text = "";
        // 
        // BrowseInputFileButton
        // 
        this.BrowseInputFileButton.Location = new System.Drawing.Point(416, 192);
        this.BrowseInputFileButton.Name = "BrowseInputFileButton";
        this.BrowseInputFileButton.Size = new System.Drawing.Size(32, 24);
        this.BrowseInputFileButton.TabIndex = 10;
        this.BrowseInputFileButton.Text = ">>";
        this.BrowseInputFileButton.Click += new System.EventHandler(this.BrowseInputFileButton_Click);
        // 
        // SettingsFileNameTB
        // 
        this.SettingsFileNameTB.Location = new System.Drawing.Point(16, 32);
        this.SettingsFileNameTB.Name = "SettingsFileNameTB";
        this.SettingsFileNameTB.Size = new System.Drawing.Size(392, 20);
        this.SettingsFileNameTB.TabIndex = 6;
        this.SettingsFileNameTB.Text = "settings.txt";
        // 
        // label4
        // 
        this.label4.Location = new System.Drawing.Point(16, 16);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(160, 16);
        this.label4.TabIndex = 7;
        this.label4.Text = "Settings File Name";
        // 
        // JobManager
        // 
        this.JobManager.Controls.Add(this.GenerateMetricsButton);
        this.JobManager.Controls.Add(this.SavePSettingsButton);
        this.JobManager.Controls.Add(this.RunButton);
        this.JobManager.Controls.Add(this.ShowDepViewButton);
        this.JobManager.Controls.Add(this.SaveAsPSettingsButton);
        this.JobManager.Location = new System.Drawing.Point(8, 392);
        this.JobManager.Name = "JobManager";
        this.JobManager.Size = new System.Drawing.Size(624, 48);
        this.JobManager.TabIndex = 4;
        this.JobManager.TabStop = false;
        this.JobManager.Text = "Job Manager";
        // 
        // GenerateMetricsButton
        // 
        this.GenerateMetricsButton.Location = new System.Drawing.Point(256, 16);
        this.GenerateMetricsButton.Name = "GenerateMetricsButton";
        this.GenerateMetricsButton.Size = new System.Drawing.Size(112, 23);
        this.GenerateMetricsButton.TabIndex = 9;
        this.GenerateMetricsButton.Text = "Generate Metrics";
        this.GenerateMetricsButton.Click += new System.EventHandler(this.GenerateMetricsButton_Click);
        // 
        // SavePSettingsButton
        // 
        this.SavePSettingsButton.Location = new System.Drawing.Point(8, 16);
        this.SavePSettingsButton.Name = "SavePSettingsButton";
        this.SavePSettingsButton.Size = new System.Drawing.Size(72, 24);
        this.SavePSettingsButton.TabIndex = 0;
        this.SavePSettingsButton.Text = "Save";
        this.SavePSettingsButton.Click += new System.EventHandler(this.SavePSettingsButton_Click);
        // 
        // RunButton
        // 
        this.RunButton.BackColor = System.Drawing.Color.IndianRed;
        this.RunButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.RunButton.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.RunButton.Location = new System.Drawing.Point(544, 16);
        this.RunButton.Name = "RunButton";
        this.RunButton.Size = new System.Drawing.Size(72, 24);
        this.RunButton.TabIndex = 0;
        this.RunButton.Text = "Run";
        this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
        // 
        // ShowDepViewButton
        // 
        this.ShowDepViewButton.Location = new System.Drawing.Point(408, 16);
        this.ShowDepViewButton.Name = "ShowDepViewButton";
        this.ShowDepViewButton.Size = new System.Drawing.Size(104, 23);
        this.ShowDepViewButton.TabIndex = 8;
        this.ShowDepViewButton.Text = "2D Dependencies";
        this.ShowDepViewButton.Click += new System.EventHandler(this.ShowDepViewButton_Click);
        // 
        // SaveAsPSettingsButton
        // 
        this.SaveAsPSettingsButton.Location = new System.Drawing.Point(128, 16);
        this.SaveAsPSettingsButton.Name = "SaveAsPSettingsButton";
        this.SaveAsPSettingsButton.Size = new System.Drawing.Size(80, 24);
        this.SaveAsPSettingsButton.TabIndex = 0;
        this.SaveAsPSettingsButton.Text = "Save As";
        this.SaveAsPSettingsButton.Click += new System.EventHandler(this.SaveAsPSettingsButton_Click);
        // 
        // RunPreProcCB
        // 
        this.RunPreProcCB.Location = new System.Drawing.Point(480, 0);
        this.RunPreProcCB.Name = "RunPreProcCB";
        this.RunPreProcCB.Size = new System.Drawing.Size(120, 30);
        this.RunPreProcCB.TabIndex = 3;
        this.RunPreProcCB.Text = "Run Preprocessor";
        this.RunPreProcCB.CheckedChanged += new System.EventHandler(this.RunPreProcCBCheckedChanged);
        // 
        // ProjectRootFolderTB
        // 
        this.ProjectRootFolderTB.Location = new System.Drawing.Point(16, 72);
        this.ProjectRootFolderTB.Name = "ProjectRootFolderTB";
        this.ProjectRootFolderTB.Size = new System.Drawing.Size(392, 20);
        this.ProjectRootFolderTB.TabIndex = 0;
        this.ProjectRootFolderTB.Text = ".";
        // 
        // RootFolderLbl
        // 
        this.RootFolderLbl.Location = new System.Drawing.Point(16, 56);
        this.RootFolderLbl.Name = "RootFolderLbl";
        this.RootFolderLbl.Size = new System.Drawing.Size(128, 16);
        this.RootFolderLbl.TabIndex = 1;
        this.RootFolderLbl.Text = "Root Folder";
        // 
        // BrowseProjectFolderButton
        // 
        this.BrowseProjectFolderButton.Location = new System.Drawing.Point(416, 72);
        this.BrowseProjectFolderButton.Name = "BrowseProjectFolderButton";
        this.BrowseProjectFolderButton.Size = new System.Drawing.Size(32, 24);
        this.BrowseProjectFolderButton.TabIndex = 2;
        this.BrowseProjectFolderButton.Text = ">>";
        this.BrowseProjectFolderButton.Click += new System.EventHandler(this.BrowseProjectFolderButton_Click);
        // 
        // BrowseSettingsFileNameButton
        // 
        this.BrowseSettingsFileNameButton.Location = new System.Drawing.Point(416, 32);
        this.BrowseSettingsFileNameButton.Name = "BrowseSettingsFileNameButton";
        this.BrowseSettingsFileNameButton.Size = new System.Drawing.Size(32, 24);
        this.BrowseSettingsFileNameButton.TabIndex = 2;
        this.BrowseSettingsFileNameButton.Text = ">>";
        this.BrowseSettingsFileNameButton.Click += new System.EventHandler(this.BrowseSettingsFileNameButton_Click);
        // 
        // label7
        // 
        this.label7.Location = new System.Drawing.Point(16, 96);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(88, 16);
        this.label7.TabIndex = 1;
        this.label7.Text = "Output Folder";
        // 
        // OutPutFolderNameTB
        // 
        this.OutPutFolderNameTB.Location = new System.Drawing.Point(16, 112);
        this.OutPutFolderNameTB.Name = "OutPutFolderNameTB";
        this.OutPutFolderNameTB.Size = new System.Drawing.Size(392, 20);
        this.OutPutFolderNameTB.TabIndex = 0;
        this.OutPutFolderNameTB.Text = ".";
        // 
        // BrowseOutputFolderButton
        // 
        this.BrowseOutputFolderButton.Location = new System.Drawing.Point(416, 112);
        this.BrowseOutputFolderButton.Name = "BrowseOutputFolderButton";
        this.BrowseOutputFolderButton.Size = new System.Drawing.Size(32, 24);
        this.BrowseOutputFolderButton.TabIndex = 2;
        this.BrowseOutputFolderButton.Text = ">>";
        this.BrowseOutputFolderButton.Click += new System.EventHandler(this.BrowseOutputFolderButton_Click);
        // 
        // SharedPathTB
        // 
        this.SharedPathTB.Location = new System.Drawing.Point(16, 240);
        this.SharedPathTB.Name = "SharedPathTB";
        this.SharedPathTB.Size = new System.Drawing.Size(384, 20);
        this.SharedPathTB.TabIndex = 8;
        this.SharedPathTB.Text = "";
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.ConsiderDupGFuncsCB);
        this.groupBox2.Controls.Add(this.ConsiderDupTypesCB);
        this.groupBox2.Controls.Add(this.ConsiderDupGObjsCB);
        this.groupBox2.Location = new System.Drawing.Point(456, 144);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(168, 112);
        this.groupBox2.TabIndex = 14;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Consider Duplicate";
        // 
        // ConsiderDupGFuncsCB
        // 
        this.ConsiderDupGFuncsCB.Location = new System.Drawing.Point(12, 78);
        this.ConsiderDupGFuncsCB.Name = "ConsiderDupGFuncsCB";
        this.ConsiderDupGFuncsCB.Size = new System.Drawing.Size(112, 24);
        this.ConsiderDupGFuncsCB.TabIndex = 13;
        this.ConsiderDupGFuncsCB.Text = "Global Functions";
        // 
        // ConsiderDupTypesCB
        // 
        this.ConsiderDupTypesCB.Location = new System.Drawing.Point(13, 44);
        this.ConsiderDupTypesCB.Name = "ConsiderDupTypesCB";
        this.ConsiderDupTypesCB.Size = new System.Drawing.Size(112, 24);
        this.ConsiderDupTypesCB.TabIndex = 12;
        this.ConsiderDupTypesCB.Text = "Types";
        // 
        // ConsiderDupGObjsCB
        // 
        this.ConsiderDupGObjsCB.Location = new System.Drawing.Point(13, 16);
        this.ConsiderDupGObjsCB.Name = "ConsiderDupGObjsCB";
        this.ConsiderDupGObjsCB.Size = new System.Drawing.Size(112, 24);
        this.ConsiderDupGObjsCB.TabIndex = 11;
        this.ConsiderDupGObjsCB.Text = "Global Objects";
        // 
        // EnvironmentalSetTab
        // 
        this.EnvironmentalSetTab.Controls.Add(this.CompilerOptionsTB);
        this.EnvironmentalSetTab.Controls.Add(this.label1);
        this.EnvironmentalSetTab.Controls.Add(this.AddNewPramNameValue);
        this.EnvironmentalSetTab.Controls.Add(this.ParamValueTB);
        this.EnvironmentalSetTab.Controls.Add(this.ParamNameTB);
        this.EnvironmentalSetTab.Controls.Add(this.ParaNameValueListBox);
        this.EnvironmentalSetTab.Controls.Add(this.label2);
        this.EnvironmentalSetTab.Controls.Add(this.ESettRemoveButton);
        this.EnvironmentalSetTab.Controls.Add(this.label11);
        this.EnvironmentalSetTab.Location = new System.Drawing.Point(4, 22);
        this.EnvironmentalSetTab.Name = "EnvironmentalSetTab";
        this.EnvironmentalSetTab.Size = new System.Drawing.Size(624, 463);
        this.EnvironmentalSetTab.TabIndex = 1;
        this.EnvironmentalSetTab.Text = "Environmental Settings";
        // 
        // CompilerOptionsTB
        // 
        this.CompilerOptionsTB.Location = new System.Drawing.Point(8, 392);
        this.CompilerOptionsTB.Name = "CompilerOptionsTB";
        this.CompilerOptionsTB.Size = new System.Drawing.Size(608, 20);
        this.CompilerOptionsTB.TabIndex = 6;
        this.CompilerOptionsTB.Text = "";
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(8, 16);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(100, 16);
        this.label1.TabIndex = 5;
        this.label1.Text = "Parameter Name";
        // 
        // AddNewPramNameValue
        // 
        this.AddNewPramNameValue.Location = new System.Drawing.Point(488, 64);
        this.AddNewPramNameValue.Name = "AddNewPramNameValue";
        this.AddNewPramNameValue.TabIndex = 4;
        this.AddNewPramNameValue.Text = "Add";
        this.AddNewPramNameValue.Click += new System.EventHandler(this.AddNewPramNameValue_Click);
        // 
        // ParamValueTB
        // 
        this.ParamValueTB.Location = new System.Drawing.Point(128, 40);
        this.ParamValueTB.Name = "ParamValueTB";
        this.ParamValueTB.Size = new System.Drawing.Size(488, 20);
        this.ParamValueTB.TabIndex = 3;
        this.ParamValueTB.Text = "";
        // 
        // ParamNameTB
        // 
        this.ParamNameTB.Location = new System.Drawing.Point(8, 40);
        this.ParamNameTB.Name = "ParamNameTB";
        this.ParamNameTB.Size = new System.Drawing.Size(104, 20);
        this.ParamNameTB.TabIndex = 2;
        this.ParamNameTB.Text = "";
        // 
        // ParaNameValueListBox
        // 
        this.ParaNameValueListBox.Location = new System.Drawing.Point(8, 96);
        this.ParaNameValueListBox.Name = "ParaNameValueListBox";
        this.ParaNameValueListBox.Size = new System.Drawing.Size(608, 264);
        this.ParaNameValueListBox.TabIndex = 1;
        this.ParaNameValueListBox.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChangedPraNameValueListBox);
        // 
        // label2
        // 
        this.label2.Location = new System.Drawing.Point(128, 16);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(100, 16);
        this.label2.TabIndex = 5;
        this.label2.Text = "Parameter Value";
        // 
        // ESettRemoveButton
        // 
        this.ESettRemoveButton.Location = new System.Drawing.Point(392, 64);
        this.ESettRemoveButton.Name = "ESettRemoveButton";
        this.ESettRemoveButton.Size = new System.Drawing.Size(88, 23);
        this.ESettRemoveButton.TabIndex = 4;
        this.ESettRemoveButton.Text = "Remove";
        this.ESettRemoveButton.Click += new System.EventHandler(this.ESettRemoveButton_Click);
        // 
        // label11
        // 
        this.label11.Location = new System.Drawing.Point(8, 368);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(256, 16);
        this.label11.TabIndex = 5;
        this.label11.Text = "Extra Preprocessor Options   ";
        // 
        // ApplicationTabPage
        // 
        this.ApplicationTabPage.Controls.Add(this.ReusabilityCalcAppNameTB);
        this.ApplicationTabPage.Controls.Add(this.label14);
        this.ApplicationTabPage.Controls.Add(this.label12);
        this.ApplicationTabPage.Controls.Add(this.MatrixMakerApplNameTB);
        this.ApplicationTabPage.Controls.Add(this.label3);
        this.ApplicationTabPage.Controls.Add(this.DependencyFinderNameTB);
        this.ApplicationTabPage.Controls.Add(this.MetricsAnalFileNameTB);
        this.ApplicationTabPage.Controls.Add(this.StrongCompAnalFileNameTB);
        this.ApplicationTabPage.Controls.Add(this.label5);
        this.ApplicationTabPage.Controls.Add(this.label6);
        this.ApplicationTabPage.Controls.Add(this.label8);
        this.ApplicationTabPage.Controls.Add(this.DepViewFileNameTB);
        this.ApplicationTabPage.Controls.Add(this.RiskCalculatorAppNameTB);
        this.ApplicationTabPage.Controls.Add(this.label13);
        this.ApplicationTabPage.Location = new System.Drawing.Point(4, 22);
        this.ApplicationTabPage.Name = "ApplicationTabPage";
        this.ApplicationTabPage.Size = new System.Drawing.Size(624, 463);
        this.ApplicationTabPage.TabIndex = 2;
        this.ApplicationTabPage.Text = "Applications";
        // 
        // label12
        // 
        this.label12.Location = new System.Drawing.Point(8, 192);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(152, 16);
        this.label12.TabIndex = 3;
        this.label12.Text = "Matrix Maker";
        // 
        // MatrixMakerApplNameTB
        // 
        this.MatrixMakerApplNameTB.Location = new System.Drawing.Point(176, 192);
        this.MatrixMakerApplNameTB.Name = "MatrixMakerApplNameTB";
        this.MatrixMakerApplNameTB.Size = new System.Drawing.Size(232, 20);
        this.MatrixMakerApplNameTB.TabIndex = 2;
        this.MatrixMakerApplNameTB.Text = "MatrixMaker.exe";
        // 
        // label3
        // 
        this.label3.Location = new System.Drawing.Point(8, 16);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(152, 23);
        this.label3.TabIndex = 1;
        this.label3.Text = "Dependency Analyzer";
        // 
        // DependencyFinderNameTB
        // 
        this.DependencyFinderNameTB.Location = new System.Drawing.Point(176, 16);
        this.DependencyFinderNameTB.Name = "DependencyFinderNameTB";
        this.DependencyFinderNameTB.Size = new System.Drawing.Size(232, 20);
        this.DependencyFinderNameTB.TabIndex = 0;
        this.DependencyFinderNameTB.Text = "FileDep.exe";
        // 
        // MetricsAnalFileNameTB
        // 
        this.MetricsAnalFileNameTB.Location = new System.Drawing.Point(176, 64);
        this.MetricsAnalFileNameTB.Name = "MetricsAnalFileNameTB";
        this.MetricsAnalFileNameTB.Size = new System.Drawing.Size(232, 20);
        this.MetricsAnalFileNameTB.TabIndex = 0;
        this.MetricsAnalFileNameTB.Text = "ANALYZER.exe";
        // 
        // StrongCompAnalFileNameTB
        // 
        this.StrongCompAnalFileNameTB.Location = new System.Drawing.Point(176, 112);
        this.StrongCompAnalFileNameTB.Name = "StrongCompAnalFileNameTB";
        this.StrongCompAnalFileNameTB.Size = new System.Drawing.Size(232, 20);
        this.StrongCompAnalFileNameTB.TabIndex = 0;
        this.StrongCompAnalFileNameTB.Text = "StrongCompAnal121203.exe";
        // 
        // label5
        // 
        this.label5.Location = new System.Drawing.Point(8, 64);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(152, 16);
        this.label5.TabIndex = 1;
        this.label5.Text = "File Internal Metrics Analyzer";
        // 
        // label6
        // 
        this.label6.Location = new System.Drawing.Point(8, 112);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(152, 16);
        this.label6.TabIndex = 1;
        this.label6.Text = "Strong Component Analyzer";
        // 
        // label8
        // 
        this.label8.Location = new System.Drawing.Point(8, 152);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(152, 16);
        this.label8.TabIndex = 1;
        this.label8.Text = "2D Dependency Viewer";
        // 
        // DepViewFileNameTB
        // 
        this.DepViewFileNameTB.Location = new System.Drawing.Point(176, 152);
        this.DepViewFileNameTB.Name = "DepViewFileNameTB";
        this.DepViewFileNameTB.Size = new System.Drawing.Size(232, 20);
        this.DepViewFileNameTB.TabIndex = 0;
        this.DepViewFileNameTB.Text = "DepView.exe";
        // 
        // RiskCalculatorAppNameTB
        // 
        this.RiskCalculatorAppNameTB.Location = new System.Drawing.Point(176, 224);
        this.RiskCalculatorAppNameTB.Name = "RiskCalculatorAppNameTB";
        this.RiskCalculatorAppNameTB.Size = new System.Drawing.Size(232, 20);
        this.RiskCalculatorAppNameTB.TabIndex = 2;
        this.RiskCalculatorAppNameTB.Text = "RiskCalculator.exe";
        // 
        // label13
        // 
        this.label13.Location = new System.Drawing.Point(8, 224);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(152, 16);
        this.label13.TabIndex = 3;
        this.label13.Text = "Risk Calculator";
        // 
        // StatusBar1
        // 
        this.StatusBar1.Location = new System.Drawing.Point(0, 467);
        this.StatusBar1.Name = "StatusBar1";
        this.StatusBar1.Size = new System.Drawing.Size(632, 22);
        this.StatusBar1.TabIndex = 2;
        this.StatusBar1.Text = "Ready";
        // 
        // openFileDialog1
        // 
        this.openFileDialog1.RestoreDirectory = true;
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.RestoreDirectory = true;
        // 
        // mainMenu1
        // 
        this.mainMenu1.MenuItems.AddRange(
                                          new System.Windows.Forms.MenuItem[] {this.menuItem1,
                                                                                  this.menuItem4,
                                                                                  this.menuItem9});
        // 
        // menuItem1
        // 
        this.menuItem1.Index = 0;
        this.menuItem1.MenuItems.AddRange(
                                          new System.Windows.Forms.MenuItem[] {this.menuItem2,
                                                                                  this.menuItem3});
        this.menuItem1.Text = "File";
        // 
        // menuItem2
        // 
        this.menuItem2.Index = 0;
        this.menuItem2.Text = "Save";
        this.menuItem2.Click += new System.EventHandler(this.SavePSettingsButton_Click);
        // 
        // menuItem3
        // 
        this.menuItem3.Index = 1;
        this.menuItem3.Text = "Save As";
        this.menuItem3.Click += new System.EventHandler(this.SaveAsPSettingsButton_Click);
        // 
        // menuItem4
        // 
        this.menuItem4.Index = 1;
        this.menuItem4.MenuItems.AddRange(
                                          new System.Windows.Forms.MenuItem[] {this.menuItem7,
                                                                                  this.menuItem5,
                                                                                  this.menuItem6,
                                                                                  this.MatrixMakerMenuItem,
                                                                                  this.RunRiskCalcMenuItem,
                          this.RunReusabilityCalcMenu});
        this.menuItem4.Text = "Tools";
        // 
        // menuItem7
        // 
        this.menuItem7.Index = 0;
        this.menuItem7.Text = "Find Dependencies";
        this.menuItem7.Click += new System.EventHandler(this.RunButton_Click);
        // 
        // menuItem5
        // 
        this.menuItem5.Index = 1;
        this.menuItem5.Text = "Show 2D Dependencies";
        this.menuItem5.Click += new System.EventHandler(this.ShowDepViewButton_Click);
        // 
        // menuItem6
        // 
        this.menuItem6.Index = 2;
        this.menuItem6.Text = "Generate Metrics";
        this.menuItem6.Click += new System.EventHandler(this.GenerateMetricsButton_Click);
        // 
        // MatrixMakerMenuItem
        // 
        this.MatrixMakerMenuItem.Index = 3;
        this.MatrixMakerMenuItem.Text = "Run Matrix Maker";
        this.MatrixMakerMenuItem.Click += new System.EventHandler(this.MatrixMakerMenuItem_Click);
        // 
        // RunRiskCalcMenuItem
        // 
        this.RunRiskCalcMenuItem.Index = 4;
        this.RunRiskCalcMenuItem.Text = "Run Risk Calculator";
        this.RunRiskCalcMenuItem.Click += new System.EventHandler(this.RunRiskCalcMenuItem_Click);
        // 
        // menuItem9
        // 
        this.menuItem9.Index = 2;
        this.menuItem9.MenuItems.AddRange(
                                          new System.Windows.Forms.MenuItem[] {this.menuItem11,
                                                                                  this.menuItem10});
        this.menuItem9.Text = "Help";
        // 
        // menuItem11
        // 
        this.menuItem11.Index = 0;
        this.menuItem11.Text = "Help";
        // 
        // menuItem10
        // 
        this.menuItem10.Index = 1;
        this.menuItem10.Text = "About";
        this.menuItem10.Click += new System.EventHandler(this.AboutMenuItemClicked);
        // 
        // ReusabilityCalcAppNameTB
        // 
        this.ReusabilityCalcAppNameTB.Location = new System.Drawing.Point(176, 264);
        this.ReusabilityCalcAppNameTB.Name = "ReusabilityCalcAppNameTB";
        this.ReusabilityCalcAppNameTB.Size = new System.Drawing.Size(232, 20);
        this.ReusabilityCalcAppNameTB.TabIndex = 4;
        this.ReusabilityCalcAppNameTB.Text = "ReusabilityIndexCalc.exe";
        // 
        // label14
        // 
        this.label14.Location = new System.Drawing.Point(8, 264);
        this.label14.Name = "label14";
        this.label14.Size = new System.Drawing.Size(152, 16);
        this.label14.TabIndex = 5;
        this.label14.Text = "Reusability Calculator";
        // 
        // RunReusabilityCalcMenu
        // 
        this.RunReusabilityCalcMenu.Index = 5;
        this.RunReusabilityCalcMenu.Text = "Run Reusability Calculator";
        this.RunReusabilityCalcMenu.Click += new System.EventHandler(this.RunReusabilityCalculator);
        // 
        // FileDepForm
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.ClientSize = new System.Drawing.Size(632, 489);
        this.Controls.Add(this.StatusBar1);
        this.Controls.Add(this.TabControl1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Menu = this.mainMenu1;
        this.Name = "FileDepForm";
        this.Text = "Dependency Analyzer Manager Ver 2.0.b";
        this.TabControl1.ResumeLayout(false);
        this.ProjectSettingsTab.ResumeLayout(false);
        this.ExtraOptionsGroupBox.ResumeLayout(false);
        this.PreprocessingExtraGB.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.JobManager.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.EnvironmentalSetTab.ResumeLayout(false);
        this.ApplicationTabPage.ResumeLayout(false);
        this.ResumeLayout(false);

    }
		#endregion

		/// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main() 
    {
      // Blocks in the message loop until the form closes; the STAThread attribute on Main is what
      // the common dialogs used by this form need.
      Application.Run(new FileDepForm());
    }

    //
    // Main section of program.
    //

    /////////////////////////////////////////////////////////////////////
    // RunButton Click handler
    //
    private void RunButton_Click(object sender, System.EventArgs e)
    {
        
        // Any exception from saving, starting a tool or generating metrics ends the run here, and
        // the message box title always names the dependency finder, whichever step failed.
        try
        {   
            // The confirmation is only asked for when the preprocessor box is checked; with it
            // unchecked, the run goes straight to saving.
            if(this.RunPreProcCB.Checked)
            {
                string messages = "Do you want to run preprocessor?\r\n"+
                    "\"Yes\" will run preprocessor, and remove the preprocessed files in the Output Folder\r\n" +
                    "\"No\" will cancel the last action";
                DialogResult result = MessageBox.Show(this, messages,
                    "Confirm to run preprocessor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);


                // Answering No returns before anything is saved or started.
                if(result == DialogResult.No)
                    return;
            }
            // Saving first means the settings file, and settings.txt, hold exactly what the form
            // shows before any tool starts.
            SaveSettings();

            this.StatusBar1.Text = "Analyzing...";
            // The dependency finder is given an empty argument string; it is named by the
            // Applications tab text box.
            RunExternalApplications.startProcess(this.DependencyFinderNameTB.Text, "",true, false);

            // Metric generation is chained directly after the finder; it reads its inputs from the
            // output folder.
            runMetricAnalyzer();

            // Replaces the "Metrics are generated!" text that runMetricAnalyzer leaves in the
            // status bar.
            this.StatusBar1.Text = "Done! " + dirWhereUIis;
        }

        catch(Exception ee)
        {
            // A failure leaves whatever the failed step wrote on disk in place; nothing is rolled
            // back.
            this.StatusBar1.Text = "Error ocurred...";
    	    MessageBox.Show(ee.Message, this.DependencyFinderNameTB.Text + " is terminated by user");
        }
    }

    /// <summary>
    /// Called from the Run button and from the Generate Metrics button and menu item. It has no
    /// handler of its own, so an exception here only reaches a message box when RunButton_Click is
    /// the caller.
    /// </summary>
    private void runMetricAnalyzer()
    {
        StatusBar1.Text = "Generating metrics...";
         
        //Running StrongCompAnal.exe

        string outFolder = OutPutFolderNameTB.Text;
        string inputParams;

        // The seven paths are passed as one space-separated argument string in this fixed order,
        // which the analyzer receives positionally. Each path is quoted so that a space in the
        // output folder is kept inside its argument.
        inputParams = "\"" + outFolder + "\\DepTable.txt\" " 
                            + "\"" + outFolder + "\\topo.txt\" "
                            + "\"" + outFolder + "\\Component.ini\" "
                            + "\"" + outFolder + "\\adjList.txt\" "
                            + "\"" + outFolder + "\\FanInForEachFile4SC.ini\" "
                            + "\"" + outFolder + "\\dfs.txt\" "
                            + "\"" + outFolder + "\\dfsrev.txt\"";
        // The strong-component analyzer is started with the seven output-folder paths built above.
        RunExternalApplications.startProcess(this.StrongCompAnalFileNameTB.Text, inputParams, true, true);

        //Filtering user level files. Printing results

        MetricComposer metricComp = new MetricComposer(OutPutFolderNameTB.Text);

        // The seven report calls all go through the same composer, which was built on the output
        // folder, and they run before the processed-file list is read.
        metricComp.printUnUsedFiles();
        metricComp.printTopSortedFilesAfterSCDetection();
        metricComp.printDepPlotBeforeExpandingSC();
        metricComp.printDepPlotAfterExpandingSC();
        metricComp.printFanInDensity();
        metricComp.printFanOutDensity();
        metricComp.printStrongCompDensity();
        
        // Each entry is a path to a processed file; the loop below maps each one back to a source
        // path for the metrics analyzer.
        ArrayList procFileList = metricComp.getProcessedFileList();

        //Running MetricAnalyzer.exe
                
        string userlevelOutPutFolderName = OutPutFolderNameTB.Text;
            // A trailing backslash is dropped so the prefix below has a single separator. For
            // example, "C:\out\" becomes "C:\out" and the prefix becomes
            // "C:\out\SysUserInclRemoved"; without the trim it would contain a doubled backslash
            // and match nothing.
            if(userlevelOutPutFolderName.Length > 0 && userlevelOutPutFolderName[userlevelOutPutFolderName.Length-1] == '\\')
                userlevelOutPutFolderName = userlevelOutPutFolderName.Remove(userlevelOutPutFolderName.Length-1, 1);        
            
            // This prefix is the part of each processed path that is swapped for a source root.
            string replaceSrc = userlevelOutPutFolderName + "\\SysUserInclRemoved";
            string replaceWith = ProjectRootFolderTB.Text;

            // The root is trimmed the same way. For example, procFile
            // "C:\out\SysUserInclRemoved\a\b.c" with root "D:\src\" becomes "D:\src\a\b.c", not
            // "D:\src\\a\b.c".
            if(replaceWith.Length > 0 && replaceWith[replaceWith.Length-1] == '\\')
                replaceWith = replaceWith.Remove(replaceWith.Length-1, 1);

            /*This step is used for ManyMetrics printer*/
            metricComp.printHeader4ManyMetrics();

            // One pass per processed file: map the path, quote it, run the metrics analyzer, then
            // read and print its metrics.
            foreach(string procFile in procFileList)
            {
                string procFileRoot;

                // In input-file mode the Root Folder box is disabled, so the shared path of the
                // source files stands in as the replacement root; the shared path is used as
                // typed, without trimming.
                if(UseInputFileCheckBox.Checked)
                    procFileRoot = procFile.Replace(replaceSrc, SharedPathTB.Text);
                else
                    procFileRoot = procFile.Replace(replaceSrc, replaceWith);

                // The mapped path is the analyzer's only argument, and the quotes keep any spaces
                // inside it.
                procFileRoot = "\"" + procFileRoot + "\"";
                RunExternalApplications.startProcess(this.MetricsAnalFileNameTB.Text, procFileRoot, true, true);
            
                // The metrics are read right after this file's analyzer run, so they belong to
                // procFile.
                ArrayList metricList = metricComp.getFileMetrics();
                // The row is printed under the processed path, not the mapped source path.
                metricComp.printManyMetrics(procFile, metricList);
            }
            // Called once after the loop, so every row written by printManyMetrics is in place
            // before the stream closes.
            metricComp.closeFileStream4ManyMetrics();

        StatusBar1.Text = "Metrics are generated! " + dirWhereUIis;
        return;
    }

    /// <summary>
    /// Also wired to the File &gt; Save menu item.
    /// </summary>
    private void SavePSettingsButton_Click(object sender, System.EventArgs e)
    {
        StatusBar1.Text = "Saving settings";

        SaveSettings();

        StatusBar1.Text = "Settings saved. " + dirWhereUIis;
    }

    /// <summary>
    /// Starts from the control values and then adds the free-form list lines, so one table holds
    /// both before it is written.
    /// </summary>
    private void SaveSettings()
    {
        Hashtable parameters = composeProjectSettings();

        string name, val;

        // Lines are split at the first '=' only, so a value may contain '='. For example,
        // "DEFINE=A=1" gives the name "DEFINE" and the value "A=1". Lines added by this form
        // always contain '=', because they are built as name + "=" + value.
        foreach(string s1 in ParaNameValueListBox.Items)
        {
            string[] splitted =  s1.Split(new char[]{'='}, 2);
            name = splitted[0];
            val = splitted[1];
            // A list line can use a name that a control already wrote, such as PROJECT_PATH; its
            // value is then appended to that key's list. A value already in the list is skipped,
            // so repeated lines collapse to one.
            if(parameters.ContainsKey(name))
            {
                if(!((ArrayList)parameters[name]).Contains(val))
                    ((ArrayList)parameters[name]).Add(val);
            }
            else
            {
                // A name seen for the first time gets its own one-element list.
                ArrayList val2Add = new ArrayList();
                val2Add.Add(val);
                parameters.Add(name, val2Add);
            }
        }

        SettingsMngr settingsmanager = new SettingsMngr();
            
        // Written first to the file named on the form.
        settingsmanager.writeSettings(this.SettingsFileNameTB.Text, parameters);
        // A copy also goes to settings.txt, the name the form loads at startup, so the next launch
        // sees these settings. The test is an exact string compare, so a full path to settings.txt
        // writes the same file twice.
        if(this.SettingsFileNameTB.Text != "settings.txt")    
           settingsmanager.writeSettings("settings.txt", parameters);
    }

    /////////////////////////////////////////////////////////////////////
    // AddNewPramNameValue Click handler
    //
    private void AddNewPramNameValue_Click(object sender, System.EventArgs e)
    {
        
        // There is no check for an empty name or value, or for duplicates; duplicates under one
        // name are dropped when saving.
        this.ParaNameValueListBox.Items.Add(this.ParamNameTB.Text + "=" + this.ParamValueTB.Text);
        this.StatusBar1.Text = "A new item added, but not saved until Save button clicked";
    }

    /// <summary>
    /// For each recognised key, only the first value is used, and the key is removed from the
    /// table. A key that is missing leaves its control at the designer default. Whatever keys
    /// remain are listed for editing and returned.
    /// </summary>
    private Hashtable loadProjectAndEnvrSettings()
    {

        // Captured before the settings file is read, so a relative name such as "settings.txt"
        // resolves against this directory.
        dirWhereUIis = System.IO.Directory.GetCurrentDirectory();

        SettingsMngr settingsmanager = new SettingsMngr();

        Hashtable parameters = settingsmanager.readSettings(this.SettingsFileNameTB.Text);

        // Extra values for PROJECT_PATH beyond the first are dropped here, because the whole key
        // is removed; the next save writes only the text box value.
        if(parameters.ContainsKey("PROJECT_PATH"))
        {
            this.ProjectRootFolderTB.Text = (string)(((ArrayList)parameters["PROJECT_PATH"])[0]);
            parameters.Remove("PROJECT_PATH");
        }
            
        if(parameters.ContainsKey("OUTPUT_PATH"))
        {
            this.OutPutFolderNameTB.Text = (string)(((ArrayList)parameters["OUTPUT_PATH"])[0]);
            parameters.Remove("OUTPUT_PATH");
        }
        // Only the exact string "YES" checks the box; "yes", "Y" or anything else counts as
        // unchecked.
        if(parameters.ContainsKey("RUN_PREPROCESSOR"))
        {
            if((string)(((ArrayList)parameters["RUN_PREPROCESSOR"])[0]) == "YES")
                this.RunPreProcCB.Checked = true;
            else 
                this.RunPreProcCB.Checked = false;

            parameters.Remove("RUN_PREPROCESSOR");

            // Sets the group state directly, because the CheckedChanged handler fires only when
            // Checked actually changes. If the key is absent, the group keeps its default enabled
            // state while the box stays unchecked.
            if(this.RunPreProcCB.Checked)
                this.PreprocessingExtraGB.Enabled = true;
            else
                this.PreprocessingExtraGB.Enabled  = false;
        }
        if(parameters.ContainsKey("INCLUDES_ALREADY_REMOVED"))
        {

            if((string)(((ArrayList)parameters["INCLUDES_ALREADY_REMOVED"])[0]) == "YES")
                this.IncludesAlreadyRemovedCB.Checked = true;
            else 
                this.IncludesAlreadyRemovedCB.Checked = false;

            parameters.Remove("INCLUDES_ALREADY_REMOVED");
        }
        if(parameters.ContainsKey("INPUT_FILE_NAME"))
        {
            this.InputFileNameTB.Text = (string)(((ArrayList)parameters["INPUT_FILE_NAME"])[0]);
            parameters.Remove("INPUT_FILE_NAME");
        }
        if(parameters.ContainsKey("USE_INPUT_FILE_NAME"))
        {
            // In this mode the input file, its browse button and the shared path are enabled, and
            // the root folder and its browse button are disabled, as UseUnputFileCheckChanged also
            // does.
            if((string)(((ArrayList)parameters["USE_INPUT_FILE_NAME"])[0]) == "YES")
            {
                this.UseInputFileCheckBox.Checked = true;
                this.InputFileNameTB.Enabled = this.BrowseInputFileButton.Enabled = this.SharedPathTB.Enabled = true;

                this.ProjectRootFolderTB.Enabled = this.BrowseProjectFolderButton.Enabled = false;
                    
            }
            else 
            {
                this.UseInputFileCheckBox.Checked = false;
                this.InputFileNameTB.Enabled = this.BrowseInputFileButton.Enabled = this.SharedPathTB.Enabled = false;
                    
                this.ProjectRootFolderTB.Enabled = this.BrowseProjectFolderButton.Enabled = true;
            }
            // If this key is absent, none of these Enabled flags are touched, and every control
            // involved keeps its default enabled state.
            parameters.Remove("USE_INPUT_FILE_NAME");
        }
        if(parameters.ContainsKey("SHARED_PATH_OF_SOURCE_FILES"))
        {
            this.SharedPathTB.Text = (string)(((ArrayList)parameters["SHARED_PATH_OF_SOURCE_FILES"])[0]);
            parameters.Remove("SHARED_PATH_OF_SOURCE_FILES");
        }
        if(parameters.ContainsKey("REPLACE_MISSING_HEADERS"))
        {
            if((string)(((ArrayList)parameters["REPLACE_MISSING_HEADERS"])[0]) == "YES")
                this.ReplaceMissingHeadersCB.Checked = true;
            else 
                this.ReplaceMissingHeadersCB.Checked = false;

            parameters.Remove("REPLACE_MISSING_HEADERS");
        }
        if(parameters.ContainsKey("TREAT_GLOBAL_VARS_AS_CONST"))
        {
            if((string)(((ArrayList)parameters["TREAT_GLOBAL_VARS_AS_CONST"])[0]) == "YES")
                this.TreatGlobalVarsAsConstCB.Checked = true;
            else 
                this.TreatGlobalVarsAsConstCB.Checked = false;

            parameters.Remove("TREAT_GLOBAL_VARS_AS_CONST");
        }
        // The designer disables this check box, so its value is only loaded here and written back
        // by composeProjectSettings; the user cannot change it.
        if(parameters.ContainsKey("USE_ORGINAL_SOURCE_FILES"))
        {
            if((string)(((ArrayList)parameters["USE_ORGINAL_SOURCE_FILES"])[0]) == "YES")
                this.UseOrginalSourceFilesCB.Checked = true;
            else 
                this.UseOrginalSourceFilesCB.Checked = false;

            parameters.Remove("USE_ORGINAL_SOURCE_FILES");
        }        
        if(parameters.ContainsKey("CONSIDER_GLOBAL_OBJECT_DEPENDENCY"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_GLOBAL_OBJECT_DEPENDENCY"])[0]) == "YES")
                this.IncludeGlobalObjectCheckBox.Checked = true;
            else 
                this.IncludeGlobalObjectCheckBox.Checked = false;

            parameters.Remove("CONSIDER_GLOBAL_OBJECT_DEPENDENCY");
        }
        if(parameters.ContainsKey("CONSIDER_TYPE_DEPENDENCY"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_TYPE_DEPENDENCY"])[0]) == "YES")
                this.IncludeTypesCheckBox.Checked = true;
            else 
                this.IncludeTypesCheckBox.Checked = false;

            parameters.Remove("CONSIDER_TYPE_DEPENDENCY");
        }
        if(parameters.ContainsKey("USE_PPF_W_NO_INCLUDES_4_BOTH_PASSES"))
        {           
            if((string)(((ArrayList)parameters["USE_PPF_W_NO_INCLUDES_4_BOTH_PASSES"])[0]) == "YES")
                this.UsePPF4BothPassesCB.Checked = true;
            else 
                this.UsePPF4BothPassesCB.Checked = false;

            parameters.Remove("USE_PPF_W_NO_INCLUDES_4_BOTH_PASSES");
        }
        if(parameters.ContainsKey("IGNORE_IN_SCOPE_INCLUDED_TYPE_OBJ_FUNC"))
        {
            if((string)(((ArrayList)parameters["IGNORE_IN_SCOPE_INCLUDED_TYPE_OBJ_FUNC"])[0]) == "YES")
                this.IgnoreInScopeIncludesCB.Checked = true;
            else 
                this.IgnoreInScopeIncludesCB.Checked = false;

            parameters.Remove("IGNORE_IN_SCOPE_INCLUDED_TYPE_OBJ_FUNC");
        }
  
        if(parameters.ContainsKey("CONSIDER_GLOBAL_FUNCTION_DEPENDENCY"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_GLOBAL_FUNCTION_DEPENDENCY"])[0]) == "YES")
                this.IncludeGlobalFuncCheckBox.Checked = true;
            else 
                this.IncludeGlobalFuncCheckBox.Checked = false;

            parameters.Remove("CONSIDER_GLOBAL_FUNCTION_DEPENDENCY");
        }
        if(parameters.ContainsKey("CONSIDER_DUPLICATE_GLOBAL_OBJS"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_DUPLICATE_GLOBAL_OBJS"])[0]) == "YES")
                this.ConsiderDupGObjsCB.Checked = true;
            else 
                this.ConsiderDupGObjsCB.Checked = false;

            parameters.Remove("CONSIDER_DUPLICATE_GLOBAL_OBJS");
        }
        if(parameters.ContainsKey("CONSIDER_DUPLICATE_GLOBAL_FUNCTIONS"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_DUPLICATE_GLOBAL_FUNCTIONS"])[0]) == "YES")
                this.ConsiderDupGFuncsCB.Checked = true;
            else 
                this.ConsiderDupGFuncsCB.Checked = false;

            parameters.Remove("CONSIDER_DUPLICATE_GLOBAL_FUNCTIONS");
        }
        if(parameters.ContainsKey("CONSIDER_DUPLICATE_TYPES"))
        {
            if((string)(((ArrayList)parameters["CONSIDER_DUPLICATE_TYPES"])[0]) == "YES")
                this.ConsiderDupTypesCB.Checked = true;
            else 
                this.ConsiderDupTypesCB.Checked = false;

            parameters.Remove("CONSIDER_DUPLICATE_TYPES");
        }
        if(parameters.ContainsKey("COMPILER_OPTIONS"))
        {
            this.CompilerOptionsTB.Text = (string)(((ArrayList)parameters["COMPILER_OPTIONS"])[0]);
            parameters.Remove("COMPILER_OPTIONS");
        }
            
        string paraName;
        ArrayList paraVals;
        // Only keys not recognised above are left. Each of their values becomes its own line, and
        // since Hashtable order is unspecified, the lines may not follow the order in the file.
        foreach(DictionaryEntry de in parameters)
        {
            paraName = (string)de.Key;
            paraVals = (ArrayList)de.Value;

            foreach(string s in paraVals)
                this.ParaNameValueListBox.Items.Add(paraName + "=" + s);
        }
        this.StatusBar1.Text = "Ready. " + dirWhereUIis;
        // The returned table holds only those leftover keys.
        return parameters;
    }

    

    /// <summary>
    /// Writes the same nineteen keys that loadProjectAndEnvrSettings recognises, with check boxes
    /// stored as "YES" or "NO" to match the exact "YES" test used when loading.
    /// </summary>
    private Hashtable composeProjectSettings()
    {
        Hashtable projectSettings = new Hashtable();

        // Each key gets a fresh one-element ArrayList. SaveSettings may append list-box values to
        // these lists, so sharing one list would leak a value into several keys.
        ArrayList arrTmpLst = new ArrayList();
        arrTmpLst.Add(ProjectRootFolderTB.Text);
        // Hashtable.Add throws on a repeated key, so each key must appear only once in this
        // method.
        projectSettings.Add("PROJECT_PATH", arrTmpLst);

        arrTmpLst = new ArrayList();
        arrTmpLst.Add(OutPutFolderNameTB.Text);
        projectSettings.Add("OUTPUT_PATH", arrTmpLst);



        arrTmpLst = new ArrayList();
        if(this.RunPreProcCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("RUN_PREPROCESSOR", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("RUN_PREPROCESSOR", arrTmpLst);
        }


        arrTmpLst = new ArrayList();
        if(this.ReplaceMissingHeadersCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("REPLACE_MISSING_HEADERS", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("REPLACE_MISSING_HEADERS", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.TreatGlobalVarsAsConstCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("TREAT_GLOBAL_VARS_AS_CONST", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("TREAT_GLOBAL_VARS_AS_CONST", arrTmpLst);
        }
        
        arrTmpLst = new ArrayList();
        if(this.UseOrginalSourceFilesCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("USE_ORGINAL_SOURCE_FILES", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("USE_ORGINAL_SOURCE_FILES", arrTmpLst);
        }
        
        arrTmpLst = new ArrayList();
        if(this.IncludesAlreadyRemovedCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("INCLUDES_ALREADY_REMOVED", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("INCLUDES_ALREADY_REMOVED", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.UseInputFileCheckBox.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("USE_INPUT_FILE_NAME", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("USE_INPUT_FILE_NAME", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        // Text fields are saved even when disabled, so the input file name and shared path survive
        // switching modes.
        arrTmpLst.Add(this.InputFileNameTB.Text); 
        projectSettings.Add("INPUT_FILE_NAME", arrTmpLst); 

        arrTmpLst = new ArrayList();
        arrTmpLst.Add(this.SharedPathTB.Text); 
        projectSettings.Add("SHARED_PATH_OF_SOURCE_FILES", arrTmpLst); 
        
        arrTmpLst = new ArrayList();
        arrTmpLst.Add(this.CompilerOptionsTB.Text); 
        // Stored as a single string, even if it holds several options.
        projectSettings.Add("COMPILER_OPTIONS", arrTmpLst);


        arrTmpLst = new ArrayList();
        if(this.IncludeGlobalObjectCheckBox.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_GLOBAL_OBJECT_DEPENDENCY", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_GLOBAL_OBJECT_DEPENDENCY", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.IncludeTypesCheckBox.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_TYPE_DEPENDENCY", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_TYPE_DEPENDENCY", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.UsePPF4BothPassesCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("USE_PPF_W_NO_INCLUDES_4_BOTH_PASSES", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("USE_PPF_W_NO_INCLUDES_4_BOTH_PASSES", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.IgnoreInScopeIncludesCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("IGNORE_IN_SCOPE_INCLUDED_TYPE_OBJ_FUNC", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("IGNORE_IN_SCOPE_INCLUDED_TYPE_OBJ_FUNC", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.IncludeGlobalFuncCheckBox.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_GLOBAL_FUNCTION_DEPENDENCY", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_GLOBAL_FUNCTION_DEPENDENCY", arrTmpLst);
        }

		arrTmpLst = new ArrayList();
        if(this.ConsiderDupGObjsCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_DUPLICATE_GLOBAL_OBJS", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_DUPLICATE_GLOBAL_OBJS", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.ConsiderDupGFuncsCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_DUPLICATE_GLOBAL_FUNCTIONS", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_DUPLICATE_GLOBAL_FUNCTIONS", arrTmpLst);
        }

        arrTmpLst = new ArrayList();
        if(this.ConsiderDupTypesCB.Checked)
        {
            arrTmpLst.Add("YES");
            projectSettings.Add("CONSIDER_DUPLICATE_TYPES", arrTmpLst); 
        }
        else
        {
            arrTmpLst.Add("NO");
            projectSettings.Add("CONSIDER_DUPLICATE_TYPES", arrTmpLst);
        }

        return projectSettings;
    }

    /////////////////////////////////////////////////////////////////////
    // BrowseSettingsFileNameButton Click handler
    //
    private void BrowseSettingsFileNameButton_Click(object sender, System.EventArgs e)
    {
        // The dialog starts on the current name. Cancelling leaves the text box unchanged, and a
        // chosen file is only used on the next load or save.
        openFileDialog1.FileName = this.SettingsFileNameTB.Text;
        
        if(openFileDialog1.ShowDialog() == DialogResult.OK)     
            this.SettingsFileNameTB.Text = openFileDialog1.FileName;
    }

    /////////////////////////////////////////////////////////////////////
    // BrowseProjectFolderButton Click handler
    //
    private void BrowseProjectFolderButton_Click(object sender, System.EventArgs e)
    {
        // Same pattern for the root folder; the folder dialog is shared with the output folder
        // browse.
        folderBrowserDialog1.SelectedPath = this.ProjectRootFolderTB.Text;
        if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            this.ProjectRootFolderTB.Text = folderBrowserDialog1.SelectedPath;
    }

    /////////////////////////////////////////////////////////////////////
    // BrowseOutputFolderButton Click handler
    //
    private void BrowseOutputFolderButton_Click(object sender, System.EventArgs e)
    {
        folderBrowserDialog1.SelectedPath = this.OutPutFolderNameTB.Text;
        if(folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            this.OutPutFolderNameTB.Text = folderBrowserDialog1.SelectedPath;
    }

    /// <summary>
    /// Also wired to Tools &gt; Show 2D Dependencies. There is no try/catch here, unlike the Run
    /// and calculator handlers.
    /// </summary>
    private void ShowDepViewButton_Click(object sender, System.EventArgs e)
    {
        
        string outFolder = OutPutFolderNameTB.Text;
        string inputParams;

        // The viewer takes a different file set from the analyzer: the FanIn/FanOut files rather
        // than the 4SC variant. The paths are quoted as for the analyzer.
        inputParams = "\"" + outFolder + "\\Component.ini\" "
                                    + "\"" + outFolder + "\\adjList.txt\" "
                                    + "\"" + outFolder + "\\topo.txt\" "
                                    + "\"" + outFolder + "\\FanInForEachFile.ini\" "
                                    + "\"" + outFolder + "\\FanOutForEachFile.ini\"";
        // Starts the viewer on the five files built above.
        RunExternalApplications.startProcess(this.DepViewFileNameTB.Text, inputParams, false, false);
    }

    /// <summary>
    /// Also wired to File &gt; Save As.
    /// </summary>
    private void SaveAsPSettingsButton_Click(object sender, System.EventArgs e)
    {
        StatusBar1.Text = "Saving as ...";
        if(saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
            // The new name is kept in the form, so later plain Saves go to this file as well, and
            // SaveSettings still copies to settings.txt.
            this.SettingsFileNameTB.Text = saveFileDialog1.FileName;
            SaveSettings();
            
            StatusBar1.Text = "Saving as done";
        }
        else
        {
            StatusBar1.Text = "Save as cancelled";
        }
    }

    /// <summary>
    /// Shares openFileDialog1 with the settings-file browse, and preloads the current input file
    /// name.
    /// </summary>
    private void BrowseInputFileButton_Click(object sender, System.EventArgs e)
    {
        openFileDialog1.FileName = this.InputFileNameTB.Text;
        
        if(openFileDialog1.ShowDialog() == DialogResult.OK)     
            this.InputFileNameTB.Text = openFileDialog1.FileName;
    }

    /// <summary>
    /// The input-file controls and the root-folder controls are never enabled together; this
    /// matches the way runMetricAnalyzer picks the shared path or the root as the replacement.
    /// </summary>
    private void UseUnputFileCheckChanged(object sender, System.EventArgs e)
    {
        if(this.UseInputFileCheckBox.Checked)
        {
            this.InputFileNameTB.Enabled = this.BrowseInputFileButton.Enabled = this.SharedPathTB.Enabled = true;
            this.ProjectRootFolderTB.Enabled = this.BrowseProjectFolderButton.Enabled = false;
        }
        else
        {
            this.InputFileNameTB.Enabled = this.BrowseInputFileButton.Enabled = this.SharedPathTB.Enabled = false;            
            this.ProjectRootFolderTB.Enabled = this.BrowseProjectFolderButton.Enabled = true;
        }
    }
    /// <summary>
    /// Runs only the metric steps on whatever files the output folder already holds, without saving
    /// settings or running the finder.
    /// </summary>
    private void GenerateMetricsButton_Click(object sender, System.EventArgs e)
    {
        runMetricAnalyzer();
    }

    /// <summary>
    /// Copies the selected line into the edit boxes. Editing and pressing Add then appends a new
    /// line; it does not replace the selected one.
    /// </summary>
    private void SelectedIndexChangedPraNameValueListBox(object sender, System.EventArgs e)
    {
        int selectedIndex = this.ParaNameValueListBox.SelectedIndex;

        // SelectedIndex is -1 when nothing is selected, for example after the selected line is
        // removed.
        if(selectedIndex >= 0 && selectedIndex < this.ParaNameValueListBox.Items.Count)
        {
            string item = (string)this.ParaNameValueListBox.Items[selectedIndex];
            string[] nameval = item.Split(new char[]{'='}, 2);
            this.ParamNameTB.Text = nameval[0];
            // A line without '=' would leave nameval with one element; lines added here and lines
            // loaded from settings both have one.
            this.ParamValueTB.Text = nameval[1];
           
        }
    }

    private void ESettRemoveButton_Click(object sender, System.EventArgs e)
    {
        int selectedIndex = this.ParaNameValueListBox.SelectedIndex;

        // Pressing Remove with nothing selected shows a notice and changes nothing.
        if(selectedIndex < 0 || selectedIndex >= this.ParaNameValueListBox.Items.Count)
        {
            MessageBox.Show("Please select an item to remove", "Nothing selected");
        }
        else
        {
            string item = (string)this.ParaNameValueListBox.Items[selectedIndex];

            DialogResult result = MessageBox.Show(this, "Confirm to delete \r\n" + item,
                "Confirm to remove item",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            
            if(result == DialogResult.Yes)
            {
                // Removes the line from the list only; the settings file keeps it until the next
                // save.
                this.ParaNameValueListBox.Items.RemoveAt(selectedIndex);
                this.StatusBar1.Text = "An item removed, but not saved until Save button clicked";
            }
        }
    }

    /// <summary>
    /// The extra preprocessing options can only be changed while the preprocessor is set to run.
    /// </summary>
    private void RunPreProcCBCheckedChanged(object sender, System.EventArgs e)
    {
        if(this.RunPreProcCB.Checked)
            this.PreprocessingExtraGB.Enabled = true;
        else 
            this.PreprocessingExtraGB.Enabled = false;
    }

    private void AboutMenuItemClicked(object sender, System.EventArgs e)
    {
        MessageBox.Show(this, "C/C++ Source Code Files Static Dependency Analyzer\r\n\r\n" +
                "Jane Doe and Dr. John Roe\r\n\r\nExample University\r\n2006 ",
                "About Dependency Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    /// <summary>
    /// Runs the matrix maker inside the same try/catch pattern as RunButton_Click, so a failure
    /// shows a message box titled with the tool name.
    /// </summary>
    private void MatrixMakerMenuItem_Click(object sender, System.EventArgs e)
    {
        try
        {
            this.StatusBar1.Text = "Generating Matrix for Risk Analysis";

            // The output folder is the only argument passed to the matrix maker, quoted so that a
            // space in it is kept.
            RunExternalApplications.startProcess(this.MatrixMakerApplNameTB.Text, "\"" + this.OutPutFolderNameTB.Text + "\"",true, false);

            this.StatusBar1.Text = "Done! " + dirWhereUIis;            
        }

        catch(Exception ee)
        {
            this.StatusBar1.Text = "Error ocurred...";
    	    MessageBox.Show(ee.Message, this.MatrixMakerApplNameTB.Text + " is terminated by user");
        }
        return;
    }

    private void RunRiskCalcMenuItem_Click(object sender, System.EventArgs e)
    {
        try
        {            
            // A copy is made only when the tool is missing from the output folder and present in
            // the current directory. File.Copy does not overwrite, so an existing copy in the
            // output folder is kept as it is.
            this.StatusBar1.Text = "Calculating Risk Values";
            //if the RiskCalculator.exe does not exist in the out folder, it will be copied from current dir
            if(!File.Exists(this.OutPutFolderNameTB.Text + "\\" + this.RiskCalculatorAppNameTB.Text)
                && File.Exists(Directory.GetCurrentDirectory() + "\\" + this.RiskCalculatorAppNameTB.Text))
            {
                File.Copy(Directory.GetCurrentDirectory() + "\\" + this.RiskCalculatorAppNameTB.Text, 
                    this.OutPutFolderNameTB.Text + "\\" + this.RiskCalculatorAppNameTB.Text);
            }
            // Called with the output folder, the tool name and "." as given; the two flags match
            // those used for the dependency finder.
            RunExternalApplications.startRiskCalculator(this.OutPutFolderNameTB.Text, 
                this.RiskCalculatorAppNameTB.Text,
                ".",
                true, false);            
            this.StatusBar1.Text = "Done! " + dirWhereUIis;            
        }
        catch(Exception ee)
        {
            this.StatusBar1.Text = "Error ocurred...";
    	    MessageBox.Show(ee.Message, this.RiskCalculatorAppNameTB.Text + " is terminated by user");
        }
        return;
    }

    /// <summary>
    /// Follows the same steps as RunRiskCalcMenuItem_Click, copying the reusability tool into the
    /// output folder when needed, and starts it through the same startRiskCalculator call.
    /// </summary>
    private void RunReusabilityCalculator(object sender, System.EventArgs e)
    {
        try
        {            
            this.StatusBar1.Text = "Calculating Reusability Values";
            //if the ReusabilityIndexCalc.exe does not exist in the out folder, it will be copied from current dir
            if(!File.Exists(this.OutPutFolderNameTB.Text + "\\" + this.ReusabilityCalcAppNameTB.Text)
                && File.Exists(Directory.GetCurrentDirectory() + "\\" + this.ReusabilityCalcAppNameTB.Text))
            {
                // As with the risk calculator, the copy comes from the current directory at click
                // time and never replaces an existing file.
                File.Copy(Directory.GetCurrentDirectory() + "\\" + this.ReusabilityCalcAppNameTB.Text, 
                    this.OutPutFolderNameTB.Text + "\\" + this.ReusabilityCalcAppNameTB.Text);
            }
            RunExternalApplications.startRiskCalculator(this.OutPutFolderNameTB.Text, 
                this.ReusabilityCalcAppNameTB.Text,
                ".",
                true, false);            
            this.StatusBar1.Text = "Done! " + dirWhereUIis;            
        }
        catch(Exception ee)
        {
            this.StatusBar1.Text = "Error ocurred...";
    	    MessageBox.Show(ee.Message, this.ReusabilityCalcAppNameTB.Text + " is terminated by user");
        }
        return;
    }
  }
}
