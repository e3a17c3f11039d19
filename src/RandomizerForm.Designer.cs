namespace FFIV_The_Lunarian_Shuffle
{
    partial class RandomizerForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.InputFileButton = new System.Windows.Forms.Button();
            this.OutputFileButton = new System.Windows.Forms.Button();
            this.MakeButton = new System.Windows.Forms.Button();
            this.FuSoYaPictureBox = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.SeedTextBox = new System.Windows.Forms.TextBox();
            this.UseSeedCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoFileNameCheckBox = new System.Windows.Forms.CheckBox();
            this.DebugCheckBox = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.HardModeCheckBox = new System.Windows.Forms.CheckBox();
            this.SuperHardModeCheckBox = new System.Windows.Forms.CheckBox();
            this.DuplicateCharactersCheckBox = new System.Windows.Forms.CheckBox();
            this.NormalDupesRadioButton = new System.Windows.Forms.RadioButton();
            this.CharacterCounterRadioButton = new System.Windows.Forms.RadioButton();
            this.CharacterSpecifierRadioButton = new System.Windows.Forms.RadioButton();
            this.CombinedNameCheckBox = new System.Windows.Forms.CheckBox();
            this.RandomNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.GolbezCheckBox = new System.Windows.Forms.CheckBox();
            this.ShortCutscenesCheckBox = new System.Windows.Forms.CheckBox();
            this.YtoRunCheckBox = new System.Windows.Forms.CheckBox();
            this.ExtraEXPCheckBox = new System.Windows.Forms.CheckBox();
            this.MatchMusicCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BuildLogTextBox = new System.Windows.Forms.TextBox();
            this.ReadMeLabel = new System.Windows.Forms.Label();
            this.InfoSelectorComboBox = new System.Windows.Forms.ComboBox();
            this.ReadMeTextBox = new System.Windows.Forms.TextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FuSoYaPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BuildLogTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ReadMeLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.InfoSelectorComboBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.ReadMeTextBox, 0, 5);
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel2, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.tableLayoutPanel1.SetRowSpan(this.flowLayoutPanel3, 2);
            this.tableLayoutPanel1.SetColumnSpan(this.ReadMeTextBox, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.InputFileButton);
            this.flowLayoutPanel2.Controls.Add(this.OutputFileButton);
            this.flowLayoutPanel2.Controls.Add(this.MakeButton);
            this.flowLayoutPanel2.Controls.Add(this.FuSoYaPictureBox);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // InputFileButton
            // 
            this.InputFileButton.AutoSize = true;
            this.InputFileButton.Name = "InputFileButton";
            this.InputFileButton.TabIndex = 1;
            this.InputFileButton.Text = "Input ROM";
            this.InputFileButton.Click += new System.EventHandler(this.InputFileButton_Click);
            // 
            // OutputFileButton
            // 
            this.OutputFileButton.AutoSize = true;
            this.OutputFileButton.Name = "OutputFileButton";
            this.OutputFileButton.TabIndex = 2;
            this.OutputFileButton.Text = "Output ROM";
            this.OutputFileButton.Click += new System.EventHandler(this.OutputFileButton_Click);
            // 
            // MakeButton
            // 
            this.MakeButton.Enabled = false;
            this.MakeButton.AutoSize = true;
            this.MakeButton.Name = "MakeButton";
            this.MakeButton.TabIndex = 3;
            this.MakeButton.Text = "Make it!";
            this.MakeButton.Click += new System.EventHandler(this.MakeButton_Click);
            // 
            // FuSoYaPictureBox
            // 
            this.FuSoYaPictureBox.Image = global::FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaMop;
            this.FuSoYaPictureBox.Name = "FuSoYaPictureBox";
            this.FuSoYaPictureBox.Size = new System.Drawing.Size(48, 32);
            this.FuSoYaPictureBox.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.SeedTextBox);
            this.flowLayoutPanel1.Controls.Add(this.UseSeedCheckBox);
            this.flowLayoutPanel1.Controls.Add(this.AutoFileNameCheckBox);
            this.flowLayoutPanel1.Controls.Add(this.DebugCheckBox);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Name = "label1";
            this.label1.TabIndex = 4;
            this.label1.Text = "Seed:";
            // 
            // SeedTextBox
            // 
            this.SeedTextBox.Size = new System.Drawing.Size(100, 20);
            this.SeedTextBox.Name = "SeedTextBox";
            this.SeedTextBox.TabIndex = 5;
            this.SeedTextBox.TextChanged += new System.EventHandler(this.SeedTextBox_TextChanged);
            // 
            // UseSeedCheckBox
            // 
            this.UseSeedCheckBox.AutoSize = true;
            this.UseSeedCheckBox.Name = "UseSeedCheckBox";
            this.UseSeedCheckBox.TabIndex = 6;
            this.UseSeedCheckBox.Text = "Use seed";
            // 
            // AutoFileNameCheckBox
            // 
            this.AutoFileNameCheckBox.AutoSize = true;
            this.AutoFileNameCheckBox.Name = "AutoFileNameCheckBox";
            this.AutoFileNameCheckBox.TabIndex = 7;
            this.AutoFileNameCheckBox.Text = "Auto File Name";
            this.AutoFileNameCheckBox.CheckedChanged += new System.EventHandler(this.AutoFileNameCheckBox_CheckedChanged);
            // 
            // DebugCheckBox
            // 
            this.DebugCheckBox.AutoSize = true;
            this.DebugCheckBox.Name = "DebugCheckBox";
            this.DebugCheckBox.TabIndex = 8;
            this.DebugCheckBox.Text = "Debug";
            this.DebugCheckBox.CheckedChanged += new System.EventHandler(this.DebugCheckBox_CheckedChanged);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.Controls.Add(this.HardModeCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.SuperHardModeCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.DuplicateCharactersCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.NormalDupesRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.CharacterCounterRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.CharacterSpecifierRadioButton);
            this.flowLayoutPanel3.Controls.Add(this.CombinedNameCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.RandomNamesCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.GolbezCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.ShortCutscenesCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.YtoRunCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.ExtraEXPCheckBox);
            this.flowLayoutPanel3.Controls.Add(this.MatchMusicCheckBox);
            this.flowLayoutPanel3.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // HardModeCheckBox
            // 
            this.HardModeCheckBox.AutoSize = true;
            this.HardModeCheckBox.Name = "HardModeCheckBox";
            this.HardModeCheckBox.TabIndex = 9;
            this.HardModeCheckBox.Text = "Hard Mode";
            this.HardModeCheckBox.CheckedChanged += new System.EventHandler(this.HardModeCheckBox_CheckedChanged);
            // 
            // SuperHardModeCheckBox
            // 
            this.SuperHardModeCheckBox.Visible = false;
            this.SuperHardModeCheckBox.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.SuperHardModeCheckBox.AutoSize = true;
            this.SuperHardModeCheckBox.Name = "SuperHardModeCheckBox";
            this.SuperHardModeCheckBox.TabIndex = 10;
            this.SuperHardModeCheckBox.Text = "Super Hard Mode";
            this.SuperHardModeCheckBox.CheckedChanged += new System.EventHandler(this.SuperHardModeCheckBox_CheckedChanged);
            // 
            // DuplicateCharactersCheckBox
            // 
            this.DuplicateCharactersCheckBox.AutoSize = true;
            this.DuplicateCharactersCheckBox.Name = "DuplicateCharactersCheckBox";
            this.DuplicateCharactersCheckBox.TabIndex = 11;
            this.DuplicateCharactersCheckBox.Text = "Duplicate Characters";
            this.DuplicateCharactersCheckBox.CheckedChanged += new System.EventHandler(this.DuplicateCharactersCheckBox_CheckedChanged);
            // 
            // NormalDupesRadioButton
            // 
            this.NormalDupesRadioButton.Visible = false;
            this.NormalDupesRadioButton.Checked = true;
            this.NormalDupesRadioButton.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.NormalDupesRadioButton.AutoSize = true;
            this.NormalDupesRadioButton.Name = "NormalDupesRadioButton";
            this.NormalDupesRadioButton.TabIndex = 12;
            this.NormalDupesRadioButton.Text = "Normal";
            // 
            // CharacterCounterRadioButton
            // 
            this.CharacterCounterRadioButton.Visible = false;
            this.CharacterCounterRadioButton.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.CharacterCounterRadioButton.AutoSize = true;
            this.CharacterCounterRadioButton.Name = "CharacterCounterRadioButton";
            this.CharacterCounterRadioButton.TabIndex = 13;
            this.CharacterCounterRadioButton.Text = "Character Counter";
            this.CharacterCounterRadioButton.Click += new System.EventHandler(this.CharacterCounterRadioButton_Clicked);
            // 
            // CharacterSpecifierRadioButton
            // 
            this.CharacterSpecifierRadioButton.Visible = false;
            this.CharacterSpecifierRadioButton.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.CharacterSpecifierRadioButton.AutoSize = true;
            this.CharacterSpecifierRadioButton.Name = "CharacterSpecifierRadioButton";
            this.CharacterSpecifierRadioButton.TabIndex = 14;
            this.CharacterSpecifierRadioButton.Text = "Character Specifier";
            this.CharacterSpecifierRadioButton.Click += new System.EventHandler(this.CharacterSpecifierRadioButton_Clicked);
            // 
            // CombinedNameCheckBox
            // 
            this.CombinedNameCheckBox.Visible = false;
            this.CombinedNameCheckBox.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.CombinedNameCheckBox.AutoSize = true;
            this.CombinedNameCheckBox.Name = "CombinedNameCheckBox";
            this.CombinedNameCheckBox.TabIndex = 15;
            this.CombinedNameCheckBox.Text = "Combined Names";
            this.CombinedNameCheckBox.Click += new System.EventHandler(this.CombinedNameCheckBox_Click);
            // 
            // RandomNamesCheckBox
            // 
            this.RandomNamesCheckBox.Visible = false;
            this.RandomNamesCheckBox.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.RandomNamesCheckBox.AutoSize = true;
            this.RandomNamesCheckBox.Name = "RandomNamesCheckBox";
            this.RandomNamesCheckBox.TabIndex = 16;
            this.RandomNamesCheckBox.Text = "Random Names";
            this.RandomNamesCheckBox.Click += new System.EventHandler(this.RandomNamesCheckBox_Click);
            // 
            // GolbezCheckBox
            // 
            this.GolbezCheckBox.AutoSize = true;
            this.GolbezCheckBox.Name = "GolbezCheckBox";
            this.GolbezCheckBox.TabIndex = 17;
            this.GolbezCheckBox.Text = "Golbez";
            // 
            // ShortCutscenesCheckBox
            // 
            this.ShortCutscenesCheckBox.AutoSize = true;
            this.ShortCutscenesCheckBox.Name = "ShortCutscenesCheckBox";
            this.ShortCutscenesCheckBox.TabIndex = 18;
            this.ShortCutscenesCheckBox.Text = "Shorter Cutscenes";
            // 
            // YtoRunCheckBox
            // 
            this.YtoRunCheckBox.AutoSize = true;
            this.YtoRunCheckBox.Name = "YtoRunCheckBox";
            this.YtoRunCheckBox.TabIndex = 19;
            this.YtoRunCheckBox.Text = "Hold Y to Run";
            // 
            // ExtraEXPCheckBox
            // 
            this.ExtraEXPCheckBox.AutoSize = true;
            this.ExtraEXPCheckBox.Name = "ExtraEXPCheckBox";
            this.ExtraEXPCheckBox.TabIndex = 20;
            this.ExtraEXPCheckBox.Text = "Maximum Experience Sharing";
            // 
            // MatchMusicCheckBox
            // 
            this.MatchMusicCheckBox.AutoSize = true;
            this.MatchMusicCheckBox.Name = "MatchMusicCheckBox";
            this.MatchMusicCheckBox.TabIndex = 21;
            this.MatchMusicCheckBox.Text = "Match Music";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Name = "label2";
            this.label2.TabIndex = 22;
            this.label2.Text = "Build log:";
            // 
            // BuildLogTextBox
            // 
            this.BuildLogTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BuildLogTextBox.Multiline = true;
            this.BuildLogTextBox.ReadOnly = true;
            this.BuildLogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BuildLogTextBox.Name = "BuildLogTextBox";
            this.BuildLogTextBox.TabIndex = 23;
            // 
            // ReadMeLabel
            // 
            this.ReadMeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ReadMeLabel.AutoSize = true;
            this.ReadMeLabel.Name = "ReadMeLabel";
            this.ReadMeLabel.TabIndex = 24;
            this.ReadMeLabel.Text = "Information:";
            // 
            // InfoSelectorComboBox
            // 
            this.InfoSelectorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InfoSelectorComboBox.Items.AddRange(new object[] {
            "Introduction",
            "How to Use",
            "Items",
            "Characters",
            "Commands and Spells",
            "Scripted Fights",
            "Hard Mode",
            "Golbez",
            "Tips",
            "Restored Items",
            "Credits"});
            this.InfoSelectorComboBox.Name = "InfoSelectorComboBox";
            this.InfoSelectorComboBox.Size = new System.Drawing.Size(200, 21);
            this.InfoSelectorComboBox.TabIndex = 25;
            this.InfoSelectorComboBox.SelectedIndexChanged += new System.EventHandler(this.InfoSelectorComboBox_SelectedIndexChanged);
            // 
            // ReadMeTextBox
            // 
            this.ReadMeTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReadMeTextBox.Multiline = true;
            this.ReadMeTextBox.ReadOnly = true;
            this.ReadMeTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ReadMeTextBox.Name = "ReadMeTextBox";
            this.ReadMeTextBox.TabIndex = 26;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileName = "FFIV_LunarianShuffle_PlayMe.smc";
            // 
            // RandomizerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 720);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = global::FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYa_Portrait;
            this.Name = "RandomizerForm";
            this.Text = "FFIV: The Lunarian Shuffle";
            this.Load += new System.EventHandler(this.RandomizerForm_Load);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FuSoYaPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
