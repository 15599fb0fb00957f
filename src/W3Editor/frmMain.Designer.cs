namespace W3Editor
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            MyControls.PictureAtlas pictureAtlas1 = new MyControls.PictureAtlas();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.dgvUnits = new System.Windows.Forms.DataGridView();
            this.tcTabs = new System.Windows.Forms.TabControl();
            this.tpArmies = new System.Windows.Forms.TabPage();
            this.tpSpells = new System.Windows.Forms.TabPage();
            this.dgvSpells = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnSpellPowers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpHeroes = new System.Windows.Forms.TabPage();
            this.dgvHeroes = new System.Windows.Forms.DataGridView();
            this.heroImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.femaleNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesLevelNumbersColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesLevelsXPInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesLevelsAPInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesLevelNamesMColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesLevelNamesFColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesAbilitiesInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHeroesAbilitiesCostsInfoColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strengthDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.combatBonusDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hitsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveBonusDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medalDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveSoundDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.facingDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.soundsNumberDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpItems = new System.Windows.Forms.TabPage();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.imageIndexDataGridViewTextBoxColumn = new MyControls.DataGridViewPictureComboBoxColumn();
            this.nameDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.classDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fNameDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemsSignColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tpSites = new System.Windows.Forms.TabPage();
            this.dgvSites = new System.Windows.Forms.DataGridView();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.miData = new System.Windows.Forms.ToolStripMenuItem();
            this.miSetWorkDir = new System.Windows.Forms.ToolStripMenuItem();
            this.miSets = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveChanges = new System.Windows.Forms.ToolStripMenuItem();
            this.miBeforeHistory = new System.Windows.Forms.ToolStripSeparator();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miView = new System.Windows.Forms.ToolStripMenuItem();
            this.miDisplayedSets = new System.Windows.Forms.ToolStripMenuItem();
            this.miDummySets = new System.Windows.Forms.ToolStripMenuItem();
            this.displayedColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dummyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fbdWorkingDir = new System.Windows.Forms.FolderBrowserDialog();
            this.unitImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.turnsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.upkeepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.raceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.costDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isAShipDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filenameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strengthDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hitsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveBonusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.combatBonusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveSoundDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.facingDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.soundsNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.siteImageDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.powerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regularAnimationOperationalDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.regularAnimationRazedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fNameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.signDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnits)).BeginInit();
            this.tcTabs.SuspendLayout();
            this.tpArmies.SuspendLayout();
            this.tpSpells.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpells)).BeginInit();
            this.tpHeroes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeroes)).BeginInit();
            this.tpItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            this.tpSites.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSites)).BeginInit();
            this.mainMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // dgvUnits
            // 
            this.dgvUnits.AllowUserToOrderColumns = true;
            this.dgvUnits.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvUnits.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnits.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unitImageDataGridViewImageColumn,
            this.nameDataGridViewTextBoxColumn,
            this.turnsDataGridViewTextBoxColumn,
            this.upkeepDataGridViewTextBoxColumn,
            this.raceDataGridViewTextBoxColumn,
            this.costDataGridViewTextBoxColumn,
            this.setupDataGridViewTextBoxColumn,
            this.powerDataGridViewTextBoxColumn,
            this.signDataGridViewTextBoxColumn,
            this.isAShipDataGridViewCheckBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.filenameDataGridViewTextBoxColumn,
            this.medalDataGridViewTextBoxColumn,
            this.strengthDataGridViewTextBoxColumn,
            this.moveDataGridViewTextBoxColumn,
            this.hitsDataGridViewTextBoxColumn,
            this.viewDataGridViewTextBoxColumn,
            this.moveBonusDataGridViewTextBoxColumn,
            this.combatBonusDataGridViewTextBoxColumn,
            this.moveSoundDataGridViewTextBoxColumn,
            this.facingDataGridViewTextBoxColumn,
            this.soundsNumberDataGridViewTextBoxColumn});
            this.dgvUnits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUnits.Location = new System.Drawing.Point(3, 2);
            this.dgvUnits.MultiSelect = false;
            this.dgvUnits.Name = "dgvUnits";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnits.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUnits.RowTemplate.Height = 20;
            this.dgvUnits.Size = new System.Drawing.Size(1306, 564);
            this.dgvUnits.TabIndex = 0;
            this.dgvUnits.Tag = "";
            this.dgvUnits.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvUnits.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvUnits.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.dgv_CellParsing);
            this.dgvUnits.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgvUnits.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgvUnits.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // tcTabs
            // 
            this.tcTabs.Controls.Add(this.tpArmies);
            this.tcTabs.Controls.Add(this.tpSpells);
            this.tcTabs.Controls.Add(this.tpHeroes);
            this.tcTabs.Controls.Add(this.tpItems);
            this.tcTabs.Controls.Add(this.tpSites);
            this.tcTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcTabs.Location = new System.Drawing.Point(0, 28);
            this.tcTabs.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tcTabs.Name = "tcTabs";
            this.tcTabs.SelectedIndex = 0;
            this.tcTabs.Size = new System.Drawing.Size(1320, 597);
            this.tcTabs.TabIndex = 1;
            this.tcTabs.Tag = "";
            // 
            // tpArmies
            // 
            this.tpArmies.Controls.Add(this.dgvUnits);
            this.tpArmies.Location = new System.Drawing.Point(4, 25);
            this.tpArmies.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpArmies.Name = "tpArmies";
            this.tpArmies.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpArmies.Size = new System.Drawing.Size(1312, 568);
            this.tpArmies.TabIndex = 0;
            this.tpArmies.Tag = "Unit";
            this.tpArmies.Text = "Armies";
            this.tpArmies.UseVisualStyleBackColor = true;
            // 
            // tpSpells
            // 
            this.tpSpells.Controls.Add(this.dgvSpells);
            this.tpSpells.Location = new System.Drawing.Point(4, 25);
            this.tpSpells.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpSpells.Name = "tpSpells";
            this.tpSpells.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpSpells.Size = new System.Drawing.Size(1312, 568);
            this.tpSpells.TabIndex = 2;
            this.tpSpells.Tag = "Spell";
            this.tpSpells.Text = "Spells";
            this.tpSpells.UseVisualStyleBackColor = true;
            // 
            // dgvSpells
            // 
            this.dgvSpells.AllowUserToDeleteRows = false;
            this.dgvSpells.AllowUserToOrderColumns = true;
            this.dgvSpells.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSpells.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSpells.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.clmnSpellPowers,
            this.manaDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn1,
            this.fNameDataGridViewTextBoxColumn});
            this.dgvSpells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSpells.Location = new System.Drawing.Point(3, 2);
            this.dgvSpells.Margin = new System.Windows.Forms.Padding(4);
            this.dgvSpells.MultiSelect = false;
            this.dgvSpells.Name = "dgvSpells";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSpells.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSpells.RowTemplate.Height = 24;
            this.dgvSpells.Size = new System.Drawing.Size(1306, 564);
            this.dgvSpells.TabIndex = 0;
            this.dgvSpells.Tag = "";
            this.dgvSpells.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvSpells.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvSpells.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgvSpells.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgvSpells.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn1.MaxInputLength = 16;
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.Width = 253;
            // 
            // clmnSpellPowers
            // 
            this.clmnSpellPowers.DataPropertyName = "Powers";
            this.clmnSpellPowers.HeaderText = "Powers";
            this.clmnSpellPowers.Name = "clmnSpellPowers";
            this.clmnSpellPowers.ReadOnly = true;
            this.clmnSpellPowers.ValueType = typeof(Warlords3.W3ObjectCollection<Warlords3.Power>);
            this.clmnSpellPowers.Width = 252;
            // 
            // manaDataGridViewTextBoxColumn
            // 
            this.manaDataGridViewTextBoxColumn.DataPropertyName = "Mana";
            this.manaDataGridViewTextBoxColumn.HeaderText = "Mana";
            this.manaDataGridViewTextBoxColumn.Name = "manaDataGridViewTextBoxColumn";
            this.manaDataGridViewTextBoxColumn.Width = 253;
            // 
            // descriptionDataGridViewTextBoxColumn1
            // 
            this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn1.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn1.MaxInputLength = 128;
            this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
            this.descriptionDataGridViewTextBoxColumn1.Width = 252;
            // 
            // fNameDataGridViewTextBoxColumn
            // 
            this.fNameDataGridViewTextBoxColumn.DataPropertyName = "FName";
            this.fNameDataGridViewTextBoxColumn.HeaderText = "Filename";
            this.fNameDataGridViewTextBoxColumn.MaxInputLength = 8;
            this.fNameDataGridViewTextBoxColumn.Name = "fNameDataGridViewTextBoxColumn";
            this.fNameDataGridViewTextBoxColumn.Width = 253;
            // 
            // tpHeroes
            // 
            this.tpHeroes.Controls.Add(this.dgvHeroes);
            this.tpHeroes.Location = new System.Drawing.Point(4, 25);
            this.tpHeroes.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpHeroes.Name = "tpHeroes";
            this.tpHeroes.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tpHeroes.Size = new System.Drawing.Size(1312, 568);
            this.tpHeroes.TabIndex = 1;
            this.tpHeroes.Tag = "Hero";
            this.tpHeroes.Text = "Heroes";
            this.tpHeroes.UseVisualStyleBackColor = true;
            // 
            // dgvHeroes
            // 
            this.dgvHeroes.AllowUserToDeleteRows = false;
            this.dgvHeroes.AllowUserToOrderColumns = true;
            this.dgvHeroes.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvHeroes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHeroes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.heroImageDataGridViewImageColumn,
            this.nameDataGridViewTextBoxColumn2,
            this.femaleNameDataGridViewTextBoxColumn,
            this.dgvHeroesLevelNumbersColumn,
            this.dgvHeroesLevelsXPInfoColumn,
            this.dgvHeroesLevelsAPInfo,
            this.dgvHeroesLevelNamesMColumn,
            this.dgvHeroesLevelNamesFColumn,
            this.dgvHeroesAbilitiesInfoColumn,
            this.dgvHeroesAbilitiesCostsInfoColumn,
            this.strengthDataGridViewTextBoxColumn1,
            this.combatBonusDataGridViewTextBoxColumn1,
            this.hitsDataGridViewTextBoxColumn1,
            this.moveDataGridViewTextBoxColumn1,
            this.moveBonusDataGridViewTextBoxColumn1,
            this.viewDataGridViewTextBoxColumn1,
            this.medalDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn2,
            this.moveSoundDataGridViewTextBoxColumn1,
            this.facingDataGridViewTextBoxColumn1,
            this.fNameDataGridViewTextBoxColumn1,
            this.signDataGridViewTextBoxColumn1,
            this.soundsNumberDataGridViewTextBoxColumn1});
            this.dgvHeroes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHeroes.Location = new System.Drawing.Point(3, 2);
            this.dgvHeroes.MultiSelect = false;
            this.dgvHeroes.Name = "dgvHeroes";
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHeroes.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvHeroes.RowTemplate.Height = 24;
            this.dgvHeroes.Size = new System.Drawing.Size(1306, 564);
            this.dgvHeroes.TabIndex = 0;
            this.dgvHeroes.Tag = "";
            this.dgvHeroes.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEnter);
            this.dgvHeroes.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvHeroes.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvHeroes.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgvHeroes.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgvHeroes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // heroImageDataGridViewImageColumn
            // 
            this.heroImageDataGridViewImageColumn.DataPropertyName = "HeroImage";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.heroImageDataGridViewImageColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.heroImageDataGridViewImageColumn.Frozen = true;
            this.heroImageDataGridViewImageColumn.HeaderText = "Image";
            this.heroImageDataGridViewImageColumn.Name = "heroImageDataGridViewImageColumn";
            this.heroImageDataGridViewImageColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn2
            // 
            this.nameDataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn2.Frozen = true;
            this.nameDataGridViewTextBoxColumn2.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn2.MaxInputLength = 32;
            this.nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            // 
            // femaleNameDataGridViewTextBoxColumn
            // 
            this.femaleNameDataGridViewTextBoxColumn.DataPropertyName = "FemaleName";
            this.femaleNameDataGridViewTextBoxColumn.HeaderText = "Female Name";
            this.femaleNameDataGridViewTextBoxColumn.MaxInputLength = 32;
            this.femaleNameDataGridViewTextBoxColumn.Name = "femaleNameDataGridViewTextBoxColumn";
            // 
            // dgvHeroesLevelNumbersColumn
            // 
            this.dgvHeroesLevelNumbersColumn.DataPropertyName = "LevelNumbers";
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHeroesLevelNumbersColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvHeroesLevelNumbersColumn.HeaderText = "Lv.";
            this.dgvHeroesLevelNumbersColumn.Name = "dgvHeroesLevelNumbersColumn";
            // 
            // dgvHeroesLevelsXPInfoColumn
            // 
            this.dgvHeroesLevelsXPInfoColumn.DataPropertyName = "LevelsXPInfo";
            this.dgvHeroesLevelsXPInfoColumn.HeaderText = "XP";
            this.dgvHeroesLevelsXPInfoColumn.Name = "dgvHeroesLevelsXPInfoColumn";
            // 
            // dgvHeroesLevelsAPInfo
            // 
            this.dgvHeroesLevelsAPInfo.DataPropertyName = "LevelsAPInfo";
            this.dgvHeroesLevelsAPInfo.HeaderText = "AP";
            this.dgvHeroesLevelsAPInfo.Name = "dgvHeroesLevelsAPInfo";
            // 
            // dgvHeroesLevelNamesMColumn
            // 
            this.dgvHeroesLevelNamesMColumn.DataPropertyName = "LevelNamesM";
            this.dgvHeroesLevelNamesMColumn.HeaderText = "Level Names";
            this.dgvHeroesLevelNamesMColumn.Name = "dgvHeroesLevelNamesMColumn";
            // 
            // dgvHeroesLevelNamesFColumn
            // 
            this.dgvHeroesLevelNamesFColumn.DataPropertyName = "LevelNamesF";
            this.dgvHeroesLevelNamesFColumn.HeaderText = "Level Female Names";
            this.dgvHeroesLevelNamesFColumn.Name = "dgvHeroesLevelNamesFColumn";
            // 
            // dgvHeroesAbilitiesInfoColumn
            // 
            this.dgvHeroesAbilitiesInfoColumn.DataPropertyName = "AbilitiesInfo";
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvHeroesAbilitiesInfoColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvHeroesAbilitiesInfoColumn.HeaderText = "Abilities";
            this.dgvHeroesAbilitiesInfoColumn.Name = "dgvHeroesAbilitiesInfoColumn";
            // 
            // dgvHeroesAbilitiesCostsInfoColumn
            // 
            this.dgvHeroesAbilitiesCostsInfoColumn.DataPropertyName = "AbilityCostsInfo";
            this.dgvHeroesAbilitiesCostsInfoColumn.HeaderText = "Cost";
            this.dgvHeroesAbilitiesCostsInfoColumn.Name = "dgvHeroesAbilitiesCostsInfoColumn";
            // 
            // strengthDataGridViewTextBoxColumn1
            // 
            this.strengthDataGridViewTextBoxColumn1.DataPropertyName = "Strength";
            this.strengthDataGridViewTextBoxColumn1.HeaderText = "Strength";
            this.strengthDataGridViewTextBoxColumn1.Name = "strengthDataGridViewTextBoxColumn1";
            // 
            // combatBonusDataGridViewTextBoxColumn1
            // 
            this.combatBonusDataGridViewTextBoxColumn1.DataPropertyName = "CombatBonus";
            this.combatBonusDataGridViewTextBoxColumn1.HeaderText = "Combat Bonus";
            this.combatBonusDataGridViewTextBoxColumn1.Name = "combatBonusDataGridViewTextBoxColumn1";
            // 
            // hitsDataGridViewTextBoxColumn1
            // 
            this.hitsDataGridViewTextBoxColumn1.DataPropertyName = "Hits";
            this.hitsDataGridViewTextBoxColumn1.HeaderText = "Hits";
            this.hitsDataGridViewTextBoxColumn1.Name = "hitsDataGridViewTextBoxColumn1";
            // 
            // moveDataGridViewTextBoxColumn1
            // 
            this.moveDataGridViewTextBoxColumn1.DataPropertyName = "Move";
            this.moveDataGridViewTextBoxColumn1.HeaderText = "Move";
            this.moveDataGridViewTextBoxColumn1.Name = "moveDataGridViewTextBoxColumn1";
            // 
            // moveBonusDataGridViewTextBoxColumn1
            // 
            this.moveBonusDataGridViewTextBoxColumn1.DataPropertyName = "MoveBonus";
            this.moveBonusDataGridViewTextBoxColumn1.HeaderText = "Move Bonus";
            this.moveBonusDataGridViewTextBoxColumn1.Name = "moveBonusDataGridViewTextBoxColumn1";
            // 
            // viewDataGridViewTextBoxColumn1
            // 
            this.viewDataGridViewTextBoxColumn1.DataPropertyName = "View";
            this.viewDataGridViewTextBoxColumn1.HeaderText = "View";
            this.viewDataGridViewTextBoxColumn1.Name = "viewDataGridViewTextBoxColumn1";
            // 
            // medalDataGridViewTextBoxColumn1
            // 
            this.medalDataGridViewTextBoxColumn1.DataPropertyName = "Medal";
            this.medalDataGridViewTextBoxColumn1.HeaderText = "Medal";
            this.medalDataGridViewTextBoxColumn1.Name = "medalDataGridViewTextBoxColumn1";
            // 
            // descriptionDataGridViewTextBoxColumn2
            // 
            this.descriptionDataGridViewTextBoxColumn2.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn2.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn2.MaxInputLength = 128;
            this.descriptionDataGridViewTextBoxColumn2.Name = "descriptionDataGridViewTextBoxColumn2";
            // 
            // moveSoundDataGridViewTextBoxColumn1
            // 
            this.moveSoundDataGridViewTextBoxColumn1.DataPropertyName = "MoveSound";
            this.moveSoundDataGridViewTextBoxColumn1.HeaderText = "Move Sound";
            this.moveSoundDataGridViewTextBoxColumn1.Name = "moveSoundDataGridViewTextBoxColumn1";
            // 
            // facingDataGridViewTextBoxColumn1
            // 
            this.facingDataGridViewTextBoxColumn1.DataPropertyName = "Facing";
            this.facingDataGridViewTextBoxColumn1.HeaderText = "Facing";
            this.facingDataGridViewTextBoxColumn1.Name = "facingDataGridViewTextBoxColumn1";
            // 
            // fNameDataGridViewTextBoxColumn1
            // 
            this.fNameDataGridViewTextBoxColumn1.DataPropertyName = "FName";
            this.fNameDataGridViewTextBoxColumn1.HeaderText = "Filename";
            this.fNameDataGridViewTextBoxColumn1.MaxInputLength = 9;
            this.fNameDataGridViewTextBoxColumn1.Name = "fNameDataGridViewTextBoxColumn1";
            // 
            // signDataGridViewTextBoxColumn1
            // 
            this.signDataGridViewTextBoxColumn1.DataPropertyName = "Sign";
            this.signDataGridViewTextBoxColumn1.HeaderText = "Sign";
            this.signDataGridViewTextBoxColumn1.Name = "signDataGridViewTextBoxColumn1";
            // 
            // soundsNumberDataGridViewTextBoxColumn1
            // 
            this.soundsNumberDataGridViewTextBoxColumn1.DataPropertyName = "SoundsNumber";
            this.soundsNumberDataGridViewTextBoxColumn1.HeaderText = "Number of Sounds";
            this.soundsNumberDataGridViewTextBoxColumn1.Name = "soundsNumberDataGridViewTextBoxColumn1";
            // 
            // tpItems
            // 
            this.tpItems.Controls.Add(this.dgvItems);
            this.tpItems.Location = new System.Drawing.Point(4, 25);
            this.tpItems.Name = "tpItems";
            this.tpItems.Padding = new System.Windows.Forms.Padding(3);
            this.tpItems.Size = new System.Drawing.Size(1312, 568);
            this.tpItems.TabIndex = 4;
            this.tpItems.Tag = "Item";
            this.tpItems.Text = "Items";
            this.tpItems.UseVisualStyleBackColor = true;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AllowUserToOrderColumns = true;
            this.dgvItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.imageIndexDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn4,
            this.power1DataGridViewTextBoxColumn,
            this.power2DataGridViewTextBoxColumn,
            this.classDataGridViewTextBoxColumn,
            this.costDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn3,
            this.fNameDataGridViewTextBoxColumn3,
            this.dgvItemsSignColumn});
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.Location = new System.Drawing.Point(3, 3);
            this.dgvItems.MultiSelect = false;
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.RowTemplate.Height = 24;
            this.dgvItems.Size = new System.Drawing.Size(1306, 562);
            this.dgvItems.TabIndex = 0;
            this.dgvItems.Tag = "";
            this.dgvItems.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEnter);
            this.dgvItems.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvItems.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgvItems.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgvItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // imageIndexDataGridViewTextBoxColumn
            // 
            pictureAtlas1.ItemSize = new System.Drawing.Size(32, 32);
            pictureAtlas1.Picture = Resources.items;
            pictureAtlas1.ValueMultiplier = 4;
            this.imageIndexDataGridViewTextBoxColumn.Atlas = pictureAtlas1;
            this.imageIndexDataGridViewTextBoxColumn.DataPropertyName = "ImageIndex";
            this.imageIndexDataGridViewTextBoxColumn.HeaderText = "Image";
            this.imageIndexDataGridViewTextBoxColumn.Name = "imageIndexDataGridViewTextBoxColumn";
            this.imageIndexDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.imageIndexDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // nameDataGridViewTextBoxColumn4
            // 
            this.nameDataGridViewTextBoxColumn4.DataPropertyName = "Name";
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.nameDataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle7;
            this.nameDataGridViewTextBoxColumn4.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn4.Name = "nameDataGridViewTextBoxColumn4";
            // 
            // power1DataGridViewTextBoxColumn
            // 
            this.power1DataGridViewTextBoxColumn.DataPropertyName = "Power1";
            this.power1DataGridViewTextBoxColumn.HeaderText = "Power 1";
            this.power1DataGridViewTextBoxColumn.Name = "power1DataGridViewTextBoxColumn";
            this.power1DataGridViewTextBoxColumn.ReadOnly = true;
            this.power1DataGridViewTextBoxColumn.ValueType = typeof(Warlords3.Power);
            // 
            // power2DataGridViewTextBoxColumn
            // 
            this.power2DataGridViewTextBoxColumn.DataPropertyName = "Power2";
            this.power2DataGridViewTextBoxColumn.HeaderText = "Power 2";
            this.power2DataGridViewTextBoxColumn.Name = "power2DataGridViewTextBoxColumn";
            this.power2DataGridViewTextBoxColumn.ReadOnly = true;
            this.power2DataGridViewTextBoxColumn.ValueType = typeof(Warlords3.Power);
            // 
            // classDataGridViewTextBoxColumn
            // 
            this.classDataGridViewTextBoxColumn.DataPropertyName = "Class";
            this.classDataGridViewTextBoxColumn.HeaderText = "Class";
            this.classDataGridViewTextBoxColumn.Name = "classDataGridViewTextBoxColumn";
            // 
            // costDataGridViewTextBoxColumn1
            // 
            this.costDataGridViewTextBoxColumn1.DataPropertyName = "Cost";
            this.costDataGridViewTextBoxColumn1.HeaderText = "Cost";
            this.costDataGridViewTextBoxColumn1.Name = "costDataGridViewTextBoxColumn1";
            // 
            // descriptionDataGridViewTextBoxColumn3
            // 
            this.descriptionDataGridViewTextBoxColumn3.DataPropertyName = "Description";
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.descriptionDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
            this.descriptionDataGridViewTextBoxColumn3.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn3.Name = "descriptionDataGridViewTextBoxColumn3";
            // 
            // fNameDataGridViewTextBoxColumn3
            // 
            this.fNameDataGridViewTextBoxColumn3.DataPropertyName = "FName";
            this.fNameDataGridViewTextBoxColumn3.HeaderText = "FName";
            this.fNameDataGridViewTextBoxColumn3.Name = "fNameDataGridViewTextBoxColumn3";
            // 
            // dgvItemsSignColumn
            // 
            this.dgvItemsSignColumn.DataPropertyName = "Sign";
            this.dgvItemsSignColumn.HeaderText = "Sign";
            this.dgvItemsSignColumn.Name = "dgvItemsSignColumn";
            // 
            // tpSites
            // 
            this.tpSites.Controls.Add(this.dgvSites);
            this.tpSites.Location = new System.Drawing.Point(4, 25);
            this.tpSites.Name = "tpSites";
            this.tpSites.Padding = new System.Windows.Forms.Padding(3);
            this.tpSites.Size = new System.Drawing.Size(1312, 568);
            this.tpSites.TabIndex = 3;
            this.tpSites.Tag = "Site";
            this.tpSites.Text = "Sites";
            this.tpSites.UseVisualStyleBackColor = true;
            // 
            // dgvSites
            // 
            this.dgvSites.AllowUserToDeleteRows = false;
            this.dgvSites.AllowUserToOrderColumns = true;
            this.dgvSites.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSites.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSites.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.siteImageDataGridViewImageColumn,
            this.nameDataGridViewTextBoxColumn3,
            this.powerDataGridViewTextBoxColumn1,
            this.regularAnimationOperationalDataGridViewCheckBoxColumn,
            this.regularAnimationRazedDataGridViewCheckBoxColumn,
            this.fNameDataGridViewTextBoxColumn2,
            this.signDataGridViewTextBoxColumn2});
            this.dgvSites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSites.Location = new System.Drawing.Point(3, 3);
            this.dgvSites.MultiSelect = false;
            this.dgvSites.Name = "dgvSites";
            this.dgvSites.RowTemplate.Height = 24;
            this.dgvSites.Size = new System.Drawing.Size(1306, 562);
            this.dgvSites.TabIndex = 0;
            this.dgvSites.Tag = "";
            this.dgvSites.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellEnter);
            this.dgvSites.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvSites.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgvSites.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValueChanged);
            this.dgvSites.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            this.dgvSites.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miData,
            this.miView});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Padding = new System.Windows.Forms.Padding(5, 2, 0, 2);
            this.mainMenu.Size = new System.Drawing.Size(1320, 28);
            this.mainMenu.TabIndex = 2;
            this.mainMenu.Text = "menuStrip1";
            // 
            // miData
            // 
            this.miData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSetWorkDir,
            this.miSets,
            this.miSaveChanges,
            this.miBeforeHistory,
            this.miExit});
            this.miData.Name = "miData";
            this.miData.Size = new System.Drawing.Size(53, 24);
            this.miData.Text = "Data";
            this.miData.DropDownOpening += new System.EventHandler(this.miData_DropDownOpening);
            // 
            // miSetWorkDir
            // 
            this.miSetWorkDir.Name = "miSetWorkDir";
            this.miSetWorkDir.Size = new System.Drawing.Size(224, 24);
            this.miSetWorkDir.Text = "Set Working Directory";
            this.miSetWorkDir.Click += new System.EventHandler(this.miSetWorkDir_Click);
            // 
            // miSets
            // 
            this.miSets.Name = "miSets";
            this.miSets.Size = new System.Drawing.Size(224, 24);
            this.miSets.Text = "Edit Sets";
            this.miSets.Click += new System.EventHandler(this.miSets_Click);
            // 
            // miSaveChanges
            // 
            this.miSaveChanges.Name = "miSaveChanges";
            this.miSaveChanges.Size = new System.Drawing.Size(224, 24);
            this.miSaveChanges.Text = "Save Changes";
            this.miSaveChanges.Click += new System.EventHandler(this.miSaveChanges_Click);
            // 
            // miBeforeHistory
            // 
            this.miBeforeHistory.Name = "miBeforeHistory";
            this.miBeforeHistory.Size = new System.Drawing.Size(221, 6);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Size = new System.Drawing.Size(224, 24);
            this.miExit.Text = "Exit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miView
            // 
            this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDisplayedSets,
            this.displayedColumnsToolStripMenuItem});
            this.miView.Name = "miView";
            this.miView.Size = new System.Drawing.Size(53, 24);
            this.miView.Text = "View";
            // 
            // miDisplayedSets
            // 
            this.miDisplayedSets.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miDummySets});
            this.miDisplayedSets.Name = "miDisplayedSets";
            this.miDisplayedSets.Size = new System.Drawing.Size(205, 24);
            this.miDisplayedSets.Text = "Displayed Sets";
            this.miDisplayedSets.DropDownOpening += new System.EventHandler(this.miDisplayedSets_DropDownOpening);
            // 
            // miDummySets
            // 
            this.miDummySets.Name = "miDummySets";
            this.miDummySets.Size = new System.Drawing.Size(128, 24);
            this.miDummySets.Text = "dummy";
            // 
            // displayedColumnsToolStripMenuItem
            // 
            this.displayedColumnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dummyToolStripMenuItem});
            this.displayedColumnsToolStripMenuItem.Name = "displayedColumnsToolStripMenuItem";
            this.displayedColumnsToolStripMenuItem.Size = new System.Drawing.Size(205, 24);
            this.displayedColumnsToolStripMenuItem.Text = "Displayed Columns";
            this.displayedColumnsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.displayedColumnsToolStripMenuItem_DropDownOpening);
            // 
            // dummyToolStripMenuItem
            // 
            this.dummyToolStripMenuItem.Name = "dummyToolStripMenuItem";
            this.dummyToolStripMenuItem.Size = new System.Drawing.Size(128, 24);
            this.dummyToolStripMenuItem.Text = "dummy";
            // 
            // fbdWorkingDir
            // 
            this.fbdWorkingDir.Description = "Choose working directory for the editor (a directory where \"Army\", \"Hero\" etc directories are located):";
            this.fbdWorkingDir.ShowNewFolderButton = false;
            // 
            // unitImageDataGridViewImageColumn
            // 
            this.unitImageDataGridViewImageColumn.DataPropertyName = "UnitImage";
            this.unitImageDataGridViewImageColumn.Frozen = true;
            this.unitImageDataGridViewImageColumn.HeaderText = "Image";
            this.unitImageDataGridViewImageColumn.Name = "unitImageDataGridViewImageColumn";
            this.unitImageDataGridViewImageColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.Frozen = true;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.MaxInputLength = 16;
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // turnsDataGridViewTextBoxColumn
            // 
            this.turnsDataGridViewTextBoxColumn.DataPropertyName = "Turns";
            this.turnsDataGridViewTextBoxColumn.HeaderText = "Turns";
            this.turnsDataGridViewTextBoxColumn.Name = "turnsDataGridViewTextBoxColumn";
            // 
            // upkeepDataGridViewTextBoxColumn
            // 
            this.upkeepDataGridViewTextBoxColumn.DataPropertyName = "Upkeep";
            this.upkeepDataGridViewTextBoxColumn.HeaderText = "Upkeep";
            this.upkeepDataGridViewTextBoxColumn.Name = "upkeepDataGridViewTextBoxColumn";
            // 
            // raceDataGridViewTextBoxColumn
            // 
            this.raceDataGridViewTextBoxColumn.DataPropertyName = "Race";
            this.raceDataGridViewTextBoxColumn.HeaderText = "Race";
            this.raceDataGridViewTextBoxColumn.Name = "raceDataGridViewTextBoxColumn";
            // 
            // costDataGridViewTextBoxColumn
            // 
            this.costDataGridViewTextBoxColumn.DataPropertyName = "Cost";
            this.costDataGridViewTextBoxColumn.HeaderText = "Cost";
            this.costDataGridViewTextBoxColumn.Name = "costDataGridViewTextBoxColumn";
            // 
            // setupDataGridViewTextBoxColumn
            // 
            this.setupDataGridViewTextBoxColumn.DataPropertyName = "Setup";
            this.setupDataGridViewTextBoxColumn.HeaderText = "Setup";
            this.setupDataGridViewTextBoxColumn.Name = "setupDataGridViewTextBoxColumn";
            // 
            // powerDataGridViewTextBoxColumn
            // 
            this.powerDataGridViewTextBoxColumn.DataPropertyName = "Power";
            this.powerDataGridViewTextBoxColumn.HeaderText = "Power";
            this.powerDataGridViewTextBoxColumn.Name = "powerDataGridViewTextBoxColumn";
            this.powerDataGridViewTextBoxColumn.ReadOnly = true;
            this.powerDataGridViewTextBoxColumn.ValueType = typeof(Warlords3.Power);
            // 
            // signDataGridViewTextBoxColumn
            // 
            this.signDataGridViewTextBoxColumn.DataPropertyName = "Sign";
            this.signDataGridViewTextBoxColumn.HeaderText = "Sign";
            this.signDataGridViewTextBoxColumn.Name = "signDataGridViewTextBoxColumn";
            // 
            // isAShipDataGridViewCheckBoxColumn
            // 
            this.isAShipDataGridViewCheckBoxColumn.DataPropertyName = "IsAShip";
            this.isAShipDataGridViewCheckBoxColumn.HeaderText = "Is A Ship";
            this.isAShipDataGridViewCheckBoxColumn.Name = "isAShipDataGridViewCheckBoxColumn";
            this.isAShipDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isAShipDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "Description";
            this.descriptionDataGridViewTextBoxColumn.MaxInputLength = 128;
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // filenameDataGridViewTextBoxColumn
            // 
            this.filenameDataGridViewTextBoxColumn.DataPropertyName = "FName";
            this.filenameDataGridViewTextBoxColumn.HeaderText = "Filename";
            this.filenameDataGridViewTextBoxColumn.MaxInputLength = 8;
            this.filenameDataGridViewTextBoxColumn.Name = "filenameDataGridViewTextBoxColumn";
            // 
            // medalDataGridViewTextBoxColumn
            // 
            this.medalDataGridViewTextBoxColumn.DataPropertyName = "Medal";
            this.medalDataGridViewTextBoxColumn.HeaderText = "Medal";
            this.medalDataGridViewTextBoxColumn.Name = "medalDataGridViewTextBoxColumn";
            // 
            // strengthDataGridViewTextBoxColumn
            // 
            this.strengthDataGridViewTextBoxColumn.DataPropertyName = "Strength";
            this.strengthDataGridViewTextBoxColumn.HeaderText = "Strength";
            this.strengthDataGridViewTextBoxColumn.Name = "strengthDataGridViewTextBoxColumn";
            // 
            // moveDataGridViewTextBoxColumn
            // 
            this.moveDataGridViewTextBoxColumn.DataPropertyName = "Move";
            this.moveDataGridViewTextBoxColumn.HeaderText = "Move";
            this.moveDataGridViewTextBoxColumn.Name = "moveDataGridViewTextBoxColumn";
            // 
            // hitsDataGridViewTextBoxColumn
            // 
            this.hitsDataGridViewTextBoxColumn.DataPropertyName = "Hits";
            this.hitsDataGridViewTextBoxColumn.HeaderText = "Hits";
            this.hitsDataGridViewTextBoxColumn.Name = "hitsDataGridViewTextBoxColumn";
            // 
            // viewDataGridViewTextBoxColumn
            // 
            this.viewDataGridViewTextBoxColumn.DataPropertyName = "View";
            this.viewDataGridViewTextBoxColumn.HeaderText = "View";
            this.viewDataGridViewTextBoxColumn.Name = "viewDataGridViewTextBoxColumn";
            // 
            // moveBonusDataGridViewTextBoxColumn
            // 
            this.moveBonusDataGridViewTextBoxColumn.DataPropertyName = "MoveBonus";
            this.moveBonusDataGridViewTextBoxColumn.HeaderText = "Move Bonus";
            this.moveBonusDataGridViewTextBoxColumn.Name = "moveBonusDataGridViewTextBoxColumn";
            // 
            // combatBonusDataGridViewTextBoxColumn
            // 
            this.combatBonusDataGridViewTextBoxColumn.DataPropertyName = "CombatBonus";
            this.combatBonusDataGridViewTextBoxColumn.HeaderText = "Combat Bonus";
            this.combatBonusDataGridViewTextBoxColumn.Name = "combatBonusDataGridViewTextBoxColumn";
            // 
            // moveSoundDataGridViewTextBoxColumn
            // 
            this.moveSoundDataGridViewTextBoxColumn.DataPropertyName = "MoveSound";
            this.moveSoundDataGridViewTextBoxColumn.HeaderText = "Move Sound";
            this.moveSoundDataGridViewTextBoxColumn.Name = "moveSoundDataGridViewTextBoxColumn";
            // 
            // facingDataGridViewTextBoxColumn
            // 
            this.facingDataGridViewTextBoxColumn.DataPropertyName = "Facing";
            this.facingDataGridViewTextBoxColumn.HeaderText = "Facing";
            this.facingDataGridViewTextBoxColumn.Name = "facingDataGridViewTextBoxColumn";
            // 
            // soundsNumberDataGridViewTextBoxColumn
            // 
            this.soundsNumberDataGridViewTextBoxColumn.DataPropertyName = "SoundsNumber";
            this.soundsNumberDataGridViewTextBoxColumn.HeaderText = "Number of Sounds";
            this.soundsNumberDataGridViewTextBoxColumn.Name = "soundsNumberDataGridViewTextBoxColumn";
            // 
            // siteImageDataGridViewImageColumn
            // 
            this.siteImageDataGridViewImageColumn.DataPropertyName = "SiteImage";
            this.siteImageDataGridViewImageColumn.HeaderText = "Image";
            this.siteImageDataGridViewImageColumn.Name = "siteImageDataGridViewImageColumn";
            this.siteImageDataGridViewImageColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn3
            // 
            this.nameDataGridViewTextBoxColumn3.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn3.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn3.Name = "nameDataGridViewTextBoxColumn3";
            // 
            // powerDataGridViewTextBoxColumn1
            // 
            this.powerDataGridViewTextBoxColumn1.DataPropertyName = "Power";
            this.powerDataGridViewTextBoxColumn1.HeaderText = "Power";
            this.powerDataGridViewTextBoxColumn1.Name = "powerDataGridViewTextBoxColumn1";
            this.powerDataGridViewTextBoxColumn1.ReadOnly = true;
            this.powerDataGridViewTextBoxColumn1.ValueType = typeof(Warlords3.Power);
            // 
            // regularAnimationOperationalDataGridViewCheckBoxColumn
            // 
            this.regularAnimationOperationalDataGridViewCheckBoxColumn.DataPropertyName = "RegularAnimationOperational";
            this.regularAnimationOperationalDataGridViewCheckBoxColumn.HeaderText = "Regular Animation when Operational";
            this.regularAnimationOperationalDataGridViewCheckBoxColumn.Name = "regularAnimationOperationalDataGridViewCheckBoxColumn";
            this.regularAnimationOperationalDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // regularAnimationRazedDataGridViewCheckBoxColumn
            // 
            this.regularAnimationRazedDataGridViewCheckBoxColumn.DataPropertyName = "RegularAnimationRazed";
            this.regularAnimationRazedDataGridViewCheckBoxColumn.HeaderText = "Regular Animation when Razed";
            this.regularAnimationRazedDataGridViewCheckBoxColumn.Name = "regularAnimationRazedDataGridViewCheckBoxColumn";
            this.regularAnimationRazedDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // fNameDataGridViewTextBoxColumn2
            // 
            this.fNameDataGridViewTextBoxColumn2.DataPropertyName = "FName";
            this.fNameDataGridViewTextBoxColumn2.HeaderText = "File Name";
            this.fNameDataGridViewTextBoxColumn2.Name = "fNameDataGridViewTextBoxColumn2";
            // 
            // signDataGridViewTextBoxColumn2
            // 
            this.signDataGridViewTextBoxColumn2.DataPropertyName = "Sign";
            this.signDataGridViewTextBoxColumn2.HeaderText = "Sign";
            this.signDataGridViewTextBoxColumn2.Name = "signDataGridViewTextBoxColumn2";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1320, 625);
            this.Controls.Add(this.tcTabs);
            this.Controls.Add(this.mainMenu);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = editorName;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnits)).EndInit();
            this.tcTabs.ResumeLayout(false);
            this.tpArmies.ResumeLayout(false);
            this.tpSpells.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpells)).EndInit();
            this.tpHeroes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeroes)).EndInit();
            this.tpItems.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            this.tpSites.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSites)).EndInit();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView dgvUnits;
        private System.Windows.Forms.TabControl tcTabs;
        private System.Windows.Forms.TabPage tpArmies;
        private System.Windows.Forms.TabPage tpSpells;
        private System.Windows.Forms.TabPage tpHeroes;
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem miData;
        private System.Windows.Forms.ToolStripMenuItem miSaveChanges;
        private System.Windows.Forms.ToolStripMenuItem miView;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miSetWorkDir;
        private System.Windows.Forms.FolderBrowserDialog fbdWorkingDir;
        private System.Windows.Forms.ToolStripSeparator miBeforeHistory;
        private System.Windows.Forms.ToolStripMenuItem miSets;
        private System.Windows.Forms.DataGridView dgvSpells;
        private System.Windows.Forms.DataGridView dgvHeroes;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmnSpellPowers;
        private System.Windows.Forms.DataGridViewTextBoxColumn manaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn heroImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn femaleNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesLevelNumbersColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesLevelsXPInfoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesLevelsAPInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesLevelNamesMColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesLevelNamesFColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesAbilitiesInfoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHeroesAbilitiesCostsInfoColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strengthDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn combatBonusDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn hitsDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveBonusDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn medalDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveSoundDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn facingDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn signDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn soundsNumberDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ToolStripMenuItem miDisplayedSets;
        private System.Windows.Forms.ToolStripMenuItem miDummySets;
        private System.Windows.Forms.TabPage tpSites;
        private System.Windows.Forms.DataGridView dgvSites;
        private System.Windows.Forms.TabPage tpItems;
        private System.Windows.Forms.DataGridView dgvItems;
        private MyControls.DataGridViewPictureComboBoxColumn imageIndexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn power1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn power2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn classDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn costDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNameDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvItemsSignColumn;
        private System.Windows.Forms.ToolStripMenuItem displayedColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dummyToolStripMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn unitImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn turnsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn upkeepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn raceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn costDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn setupDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn signDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isAShipDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn filenameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn medalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn strengthDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hitsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveBonusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn combatBonusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveSoundDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn facingDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn soundsNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn siteImageDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn powerDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn regularAnimationOperationalDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn regularAnimationRazedDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fNameDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn signDataGridViewTextBoxColumn2;
    }
}
