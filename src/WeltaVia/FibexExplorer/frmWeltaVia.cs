/*
 * Main window that loads a network description file and shows it in one of two views inside
 * groupBox1. Every load goes through fibexFactory.LoadFibexFile, which fills both _uFibex and
 * _TheFIBEXproject: at startup from utilGlobal.StartupFibexFilePath, from the open dialog, or by
 * refresh. The view methods and the JSON export then read those shared fields. When an opened XML
 * file's root attribute matches one of two values from Localization.FeatureGate, the file is
 * passed to an external program and this application exits instead of loading it.
 * InitializeComponent builds the menus and toolbar and binds their clicks to these handlers.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace SolvaNix
{
    public class frmWeltaVia : Form
    {
        /// <summary>
        /// Parsed project filled by reference in fibexFactory.LoadFibexFile; while it is null both
        /// view methods do nothing.
        /// </summary>
        private FibexSchema.FIBEX _TheFIBEXproject = null;
        /// <summary>
        /// Path of the loaded file, reused by refresh, the title bar and the JSON export file name.
        /// </summary>
        private String _FibexFilePath = "";
        /// <summary>
        /// Object returned by the same load call; the matrix view and the JSON export read it.
        /// </summary>
        uFibex _uFibex;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sampleLDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadFibexToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampleCDDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem omitFrameSelectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Exit;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadCanFromSaveIDFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setPreferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem exportToJSONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton ParameterBtn;
        private System.Windows.Forms.ToolStripButton LoadBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton exportFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolStripButton openFibexFile;
        private System.Windows.Forms.ToolStripButton SaveBtn;
        private System.Windows.Forms.ToolStripButton HelpBtn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;

        public frmWeltaVia()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form loads; if the startup path names an existing file, it is loaded
        /// and the matrix view is shown, otherwise the window opens empty.
        /// </summary>
        void frmWeltaVia_Load(Object o, EventArgs s)
        {
            if (File.Exists(utilGlobal.StartupFibexFilePath))
            {
                _FibexFilePath = utilGlobal.StartupFibexFilePath;
                _uFibex = fibexFactory.LoadFibexFile(utilGlobal.StartupFibexFilePath, ref _TheFIBEXproject);
                Text = Localization.FeatureGate.GetString(0) + _FibexFilePath;
                ShowCommunicationMatrix(null, null);
            }
        }

        /// <summary>
        /// Replaces whatever is in groupBox1 with a parameter view built from the parsed project;
        /// clearing first keeps views from piling up.
        /// </summary>
        void ShowGeneralParameters(Object o, EventArgs s)
        {
            if (_TheFIBEXproject != null)
            {
                groupBox1.Controls.Clear();
                uParameter uGeneralParam = new uParameter(_TheFIBEXproject);
                uGeneralParam.LoadGeneralParameter();
                uGeneralParam.Parent = groupBox1;
                uGeneralParam.Dock = DockStyle.Fill;
                uGeneralParam.Show();
            }
        }

        /// <summary>
        /// Starts the program chosen by SelectedIndex with the quoted file path plus a fixed suffix
        /// as arguments, then ends this application. If the checked program file is missing, a
        /// message is shown and the method returns, leaving this application running.
        /// </summary>
        void StartExternalExplorer(int SelectedIndex, string OpenedFilePath)
        {
            Process proc = new System.Diagnostics.Process();

            // UseShellExecute has to be false for the standard input redirection set below.
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.RedirectStandardOutput = false;
            proc.StartInfo.RedirectStandardInput = true;
            proc.StartInfo.CreateNoWindow = false;

            if (SelectedIndex == 2)
            {
                if (File.Exists(Localization.FeatureGate.GetString(16)))
                {
                    proc.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + Localization.FeatureGate.GetString(70);
                }
                else
                {
                    MessageBox.Show(Localization.FeatureGate.GetString(70) + " was not found.");
                    return;
                }

                Application.Exit();
            }
            else if (SelectedIndex == 3)
            {
                if (File.Exists(Localization.FeatureGate.GetString(122)))
                {
                    proc.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + Localization.FeatureGate.GetString(168);
                }
                else
                {
                    MessageBox.Show(Localization.FeatureGate.GetString(168) + " was not found.");
                    return;
                }
            }

            // Quoting keeps a path with spaces as one argument, e.g. C:\My Files\a.xml is passed
            // as "C:\My Files\a.xml" followed by the suffix.
            proc.StartInfo.Arguments = "\"" + OpenedFilePath + "\"" + Localization.FeatureGate.GetString(212);

            proc.Start();

            // Close releases only this Process object's resources; the started program keeps
            // running.
            proc.Close();

            Application.Exit();
        }

        /// <summary>
        /// Lets the user pick a file and reads its root element, then either passes the file to the
        /// external program (index 2) or loads it here (index 3).
        /// </summary>
        void openFibexFile_Click(object o, EventArgs s)
        {
            int SelectedIdx = 2;

            XmlDocument myIntermFile;

            XmlNode rootNode;

            if (openFileDialog1.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            myIntermFile = new XmlDocument();

            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // during Load.
            myIntermFile.XmlResolver = null;

            myIntermFile.Load(openFileDialog1.FileName);

            rootNode = myIntermFile.DocumentElement;

            // A null root leaves SelectedIdx at its default of 2.
            if (rootNode != null)
            {
                // The ?. turns a missing attribute into null, which matches neither value, so such
                // files take the index 3 path and load locally.
                if (rootNode.Attributes[Localization.FeatureGate.GetString(256)]?.Value == Localization.FeatureGate.GetString(274)
                    || rootNode.Attributes[Localization.FeatureGate.GetString(256)]?.Value == Localization.FeatureGate.GetString(290))
                {
                    SelectedIdx = 2;
                }
                else
                {
                    SelectedIdx = 3;
                }
            }

            if (SelectedIdx == 2)
            {
                StartExternalExplorer(SelectedIdx, openFileDialog1.FileName);
                return;
            }

            // Only the local path reaches this point; the path is stored before loading so refresh
            // and export can use it.
            _FibexFilePath = openFileDialog1.FileName;

            _uFibex = fibexFactory.LoadFibexFile(openFileDialog1.FileName, ref _TheFIBEXproject);

            Text = Localization.FeatureGate.GetString(0) + _FibexFilePath;

            ShowCommunicationMatrix(null, null);
        }

        /// <summary>
        /// Follows the same pattern as ShowGeneralParameters but builds the matrix view from
        /// _uFibex; checking _TheFIBEXproject is enough because the same load sets both fields.
        /// </summary>
        void ShowCommunicationMatrix(Object o, EventArgs s)
        {
            if (_TheFIBEXproject != null)
            {
                groupBox1.Controls.Clear();
                uCommunicationMatrix uFibexCtl = new uCommunicationMatrix(_uFibex);
                uFibexCtl.LoadGeneralParameter();
                uFibexCtl.Parent = groupBox1;
                uFibexCtl.Dock = DockStyle.Fill;
                uFibexCtl.Show();
            }
        }

        /// <summary>
        /// Serializes the loaded network to JSON and writes it under a name built from the loaded
        /// file's name: a path ending in net.xml supplies net between a fixed prefix and suffix.
        /// Returns silently if nothing is loaded.
        /// </summary>
        void ExportToJson_Click(Object o, EventArgs s)
        {
            if (_uFibex == null)
            {
                return;
            }

            String jstring = _uFibex.FFlexrayNetObject.ToJson(false);
            String configfilename = Localization.FeatureGate.GetString(304) + Path.GetFileNameWithoutExtension(_FibexFilePath) +
                Localization.FeatureGate.GetString(350);

            if (!File.Exists(configfilename))
            {
                new FileStream(configfilename, FileMode.Create, FileAccess.ReadWrite).Close();
            }

            // WriteAllText overwrites any earlier export of the same name.
            File.WriteAllText(configfilename, jstring);
        }

        void SaveBtn_Click(Object o, EventArgs s)
        {
        }

        void omitFrameSelectionToolStripMenuItem_Click(Object o, EventArgs s)
        {
        }

        void Exit_Click(Object o, EventArgs s)
        {
            Close();
        }

        /// <summary>
        /// Reloads the current file from disk and redraws the matrix view so outside edits show up;
        /// does nothing if the file no longer exists.
        /// </summary>
        void refreshToolStripMenuItem_Click(Object o, EventArgs s)
        {
            if (File.Exists(_FibexFilePath))
            {
                _uFibex = fibexFactory.LoadFibexFile(_FibexFilePath, ref _TheFIBEXproject);
                ShowCommunicationMatrix(null, null);
            }
        }

        /// <summary>
        /// components is disposed only when set; base.Dispose then releases the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, toolbar, open dialog and groupBox1, and attaches handlers: the open
        /// button and load menu item to openFibexFile_Click, the parameter and load buttons to the
        /// two views, both export entries to ExportToJson_Click, refresh and exit to their
        /// handlers, and Load to frmWeltaVia_Load. Names, texts and resource keys come from
        /// Localization.FeatureGate. groupBox1 is added before the strips, so docking places the
        /// strips at the top first and the group box fills the remaining space.
        /// </summary>
        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWeltaVia));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            openFibexFile = new System.Windows.Forms.ToolStripButton();
            SaveBtn = new System.Windows.Forms.ToolStripButton();
            HelpBtn = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            ParameterBtn = new System.Windows.Forms.ToolStripButton();
            LoadBtn = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            exportFile = new System.Windows.Forms.ToolStripButton();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            sampleLDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadFibexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sampleCDDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            omitFrameSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Exit = new System.Windows.Forms.ToolStripMenuItem();
            toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LoadCanFromSaveIDFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            setPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            exportToJSONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            groupBox1 = new System.Windows.Forms.GroupBox();
            toolStrip1.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();

            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            openFibexFile,
            SaveBtn,
            HelpBtn,
            toolStripSeparator3,
            ParameterBtn,
            LoadBtn,
            toolStripSeparator4,
            exportFile});
            toolStrip1.Location = new System.Drawing.Point(0, 25);
            toolStrip1.Name = Localization.FeatureGate.GetString(364);
            toolStrip1.Size = new System.Drawing.Size(1170, 25);
            toolStrip1.TabIndex = 0;
            toolStrip1.Text = Localization.FeatureGate.GetString(364);

            openFibexFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            openFibexFile.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(388));
            openFibexFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            openFibexFile.Name = Localization.FeatureGate.GetString(418);
            openFibexFile.Size = new System.Drawing.Size(23, 22);
            openFibexFile.Text = Localization.FeatureGate.GetString(436);
            openFibexFile.Click += new System.EventHandler(openFibexFile_Click);

            SaveBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            SaveBtn.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(472));
            SaveBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            SaveBtn.Name = Localization.FeatureGate.GetString(502);
            SaveBtn.Size = new System.Drawing.Size(23, 22);
            SaveBtn.Text = Localization.FeatureGate.GetString(520);
            SaveBtn.Click += new System.EventHandler(SaveBtn_Click);

            HelpBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            HelpBtn.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(556));
            HelpBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            HelpBtn.Name = Localization.FeatureGate.GetString(590);
            HelpBtn.Size = new System.Drawing.Size(23, 22);
            HelpBtn.Text = Localization.FeatureGate.GetString(436);

            toolStripSeparator3.Name = Localization.FeatureGate.GetString(612);
            toolStripSeparator3.Size = new System.Drawing.Size(6, 25);

            ParameterBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ParameterBtn.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(654));
            ParameterBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            ParameterBtn.Name = Localization.FeatureGate.GetString(702);
            ParameterBtn.Size = new System.Drawing.Size(23, 22);
            ParameterBtn.Text = Localization.FeatureGate.GetString(702);
            ParameterBtn.Click += new System.EventHandler(ShowGeneralParameters);

            LoadBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            LoadBtn.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(738));
            LoadBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            LoadBtn.Name = Localization.FeatureGate.GetString(786);
            LoadBtn.Size = new System.Drawing.Size(23, 22);
            LoadBtn.Text = Localization.FeatureGate.GetString(786);
            LoadBtn.Click += new System.EventHandler(ShowCommunicationMatrix);

            toolStripSeparator4.Name = Localization.FeatureGate.GetString(822);
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);

            exportFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            exportFile.Image = (System.Drawing.Image)resources.GetObject(Localization.FeatureGate.GetString(864));
            exportFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            exportFile.Name = Localization.FeatureGate.GetString(912);
            exportFile.Size = new System.Drawing.Size(23, 22);
            exportFile.Text = Localization.FeatureGate.GetString(912);
            exportFile.Visible = false;
            exportFile.Click += new System.EventHandler(ExportToJson_Click);

            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem1,
            toolsToolStripMenuItem,
            toolStripMenuItem2,
            toolStripMenuItem4});
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = Localization.FeatureGate.GetString(948);
            menuStrip1.Size = new System.Drawing.Size(1170, 25);
            menuStrip1.TabIndex = 1;
            menuStrip1.Text = Localization.FeatureGate.GetString(948);

            toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            sampleLDFToolStripMenuItem,
            loadFibexToolStripMenuItem,
            sampleCDDToolStripMenuItem,
            omitFrameSelectionToolStripMenuItem,
            refreshToolStripMenuItem,
            Exit});
            toolStripMenuItem1.Name = Localization.FeatureGate.GetString(972);
            toolStripMenuItem1.Size = new System.Drawing.Size(39, 21);
            toolStripMenuItem1.Text = Localization.FeatureGate.GetString(1018);

            sampleLDFToolStripMenuItem.Name = Localization.FeatureGate.GetString(1030);
            sampleLDFToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            sampleLDFToolStripMenuItem.Text = Localization.FeatureGate.GetString(1076);

            loadFibexToolStripMenuItem.Name = Localization.FeatureGate.GetString(1086);
            loadFibexToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            loadFibexToolStripMenuItem.Text = Localization.FeatureGate.GetString(1132);
            loadFibexToolStripMenuItem.Click += new System.EventHandler(openFibexFile_Click);

            sampleCDDToolStripMenuItem.Name = Localization.FeatureGate.GetString(1144);
            sampleCDDToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            sampleCDDToolStripMenuItem.Text = Localization.FeatureGate.GetString(1192);

            omitFrameSelectionToolStripMenuItem.Name = Localization.FeatureGate.GetString(1206);
            omitFrameSelectionToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            omitFrameSelectionToolStripMenuItem.Text = Localization.FeatureGate.GetString(1252);
            omitFrameSelectionToolStripMenuItem.Click += new System.EventHandler(omitFrameSelectionToolStripMenuItem_Click);

            refreshToolStripMenuItem.Name = Localization.FeatureGate.GetString(1264);
            refreshToolStripMenuItem.Size = new System.Drawing.Size(151, 22);
            refreshToolStripMenuItem.Text = Localization.FeatureGate.GetString(1314);
            refreshToolStripMenuItem.Click += new System.EventHandler(refreshToolStripMenuItem_Click);

            Exit.Name = Localization.FeatureGate.GetString(1332);
            Exit.Size = new System.Drawing.Size(151, 22);
            Exit.Text = Localization.FeatureGate.GetString(1392);
            Exit.Click += new System.EventHandler(Exit_Click);

            toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            LoadCanFromSaveIDFileToolStripMenuItem,
            setPreferencesToolStripMenuItem,
            toolStripMenuItem3,
            exportToJSONToolStripMenuItem});
            toolsToolStripMenuItem.Name = Localization.FeatureGate.GetString(1420);
            toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
            toolsToolStripMenuItem.Text = Localization.FeatureGate.GetString(1466);

            LoadCanFromSaveIDFileToolStripMenuItem.Name = Localization.FeatureGate.GetString(1478);
            LoadCanFromSaveIDFileToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            LoadCanFromSaveIDFileToolStripMenuItem.Text = Localization.FeatureGate.GetString(1522);

            setPreferencesToolStripMenuItem.Name = Localization.FeatureGate.GetString(1566);
            setPreferencesToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            setPreferencesToolStripMenuItem.Text = Localization.FeatureGate.GetString(1612);

            toolStripMenuItem3.Name = Localization.FeatureGate.GetString(1628);
            toolStripMenuItem3.Size = new System.Drawing.Size(207, 22);
            toolStripMenuItem3.Text = Localization.FeatureGate.GetString(1680);

            exportToJSONToolStripMenuItem.Name = Localization.FeatureGate.GetString(1698);
            exportToJSONToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            exportToJSONToolStripMenuItem.Text = Localization.FeatureGate.GetString(1754);
            exportToJSONToolStripMenuItem.Click += new System.EventHandler(ExportToJson_Click);

            toolStripMenuItem2.Name = Localization.FeatureGate.GetString(1776);
            toolStripMenuItem2.Size = new System.Drawing.Size(42, 21);
            toolStripMenuItem2.Text = Localization.FeatureGate.GetString(1822);

            toolStripMenuItem4.Name = Localization.FeatureGate.GetString(1834);
            toolStripMenuItem4.Size = new System.Drawing.Size(47, 21);
            toolStripMenuItem4.Text = Localization.FeatureGate.GetString(1880);

            openFileDialog1.DefaultExt = Localization.FeatureGate.GetString(1892);
            openFileDialog1.FileName = Localization.FeatureGate.GetString(1906);
            openFileDialog1.Filter = Localization.FeatureGate.GetString(1932);

            groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 50);
            groupBox1.Name = Localization.FeatureGate.GetString(1966);
            groupBox1.Size = new System.Drawing.Size(1170, 574);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1170, 624);
            Controls.Add(groupBox1);
            Controls.Add(toolStrip1);
            Controls.Add(menuStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject(Localization.FeatureGate.GetString(1984));
            MainMenuStrip = menuStrip1;
            Name = Localization.FeatureGate.GetString(2008);
            Text = Localization.FeatureGate.GetString(2048);
            Load += new System.EventHandler(frmWeltaVia_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
