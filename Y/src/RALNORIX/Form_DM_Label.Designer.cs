namespace RALNORIX
{
    partial class Form_DM_Label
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_DM_Label));
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            this.cboLayout = new System.Windows.Forms.ComboBox();
            this.lblLayout = new System.Windows.Forms.Label();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.lblSettingInfo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.cboFontFamily = new System.Windows.Forms.ComboBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.numFontSizeZip = new System.Windows.Forms.NumericUpDown();
            this.lblFontSizeZip = new System.Windows.Forms.Label();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnResetSetting = new System.Windows.Forms.Button();
            this.btnSaveSetting = new System.Windows.Forms.Button();
            this.lblFontFamily = new System.Windows.Forms.Label();
            this.numFontSizeName = new System.Windows.Forms.NumericUpDown();
            this.numGapY = new System.Windows.Forms.NumericUpDown();
            this.lblFontSizeAddr = new System.Windows.Forms.Label();
            this.lblGapY = new System.Windows.Forms.Label();
            this.lblFontSizeName = new System.Windows.Forms.Label();
            this.numGapX = new System.Windows.Forms.NumericUpDown();
            this.numFontSizeAddr = new System.Windows.Forms.NumericUpDown();
            this.lblGapX = new System.Windows.Forms.Label();
            this.numMarginBottom = new System.Windows.Forms.NumericUpDown();
            this.lblMarginBottom = new System.Windows.Forms.Label();
            this.numMarginTop = new System.Windows.Forms.NumericUpDown();
            this.lblMarginTop = new System.Windows.Forms.Label();
            this.numMarginRight = new System.Windows.Forms.NumericUpDown();
            this.lblMarginRight = new System.Windows.Forms.Label();
            this.numMarginLeft = new System.Windows.Forms.NumericUpDown();
            this.lblMarginLeft = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.colZip = new System.Windows.Forms.ColumnHeader();
            this.colAddr = new System.Windows.Forms.ColumnHeader();
            this.colTel = new System.Windows.Forms.ColumnHeader();
            this.panelTop.SuspendLayout();
            this.panelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeZip)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeAddr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(70)))));
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.lblCount);
            this.panelTop.Controls.Add(this.cboLayout);
            this.panelTop.Controls.Add(this.lblLayout);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1260, 50);
            this.panelTop.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(20, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(153, 25);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "DM 라벨지 인쇄";
            // 
            // lblCount
            // 
            this.lblCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCount.Font = new System.Drawing.Font("맑은 고딕", 10F);
            this.lblCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(210)))), ((int)(((byte)(255)))));
            this.lblCount.Location = new System.Drawing.Point(1040, 18);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(200, 20);
            this.lblCount.TabIndex = 1;
            this.lblCount.Text = "총 0 건";
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLayout
            // 
            this.cboLayout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLayout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboLayout.FormattingEnabled = true;
            this.cboLayout.Items.AddRange(new object[] {
            "1 × 1  (1매 / 봉투 / 띠지)",
            "1 × 2  (2매 / 봉투 / 띠지)",
            "2 × 7  (14매 / A4 라벨용지)",
            "3 × 8  (24매 / A4 라벨용지)",
            "3 × 7  (21매 / A4 라벨용지)",
            "2 × 5  (10매 / A4 라벨용지)"});
            this.cboLayout.Location = new System.Drawing.Point(295, 14);
            this.cboLayout.Name = "cboLayout";
            this.cboLayout.Size = new System.Drawing.Size(199, 23);
            this.cboLayout.TabIndex = 1;
            this.cboLayout.SelectedIndexChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblLayout
            // 
            this.lblLayout.AutoSize = true;
            this.lblLayout.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblLayout.Location = new System.Drawing.Point(222, 18);
            this.lblLayout.Name = "lblLayout";
            this.lblLayout.Size = new System.Drawing.Size(55, 15);
            this.lblLayout.TabIndex = 0;
            this.lblLayout.Text = "레이아웃";
            // 
            // panelSettings
            // 
            this.panelSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(63)))), ((int)(((byte)(82)))));
            this.panelSettings.Controls.Add(this.lblSettingInfo);
            this.panelSettings.Controls.Add(this.btnClose);
            this.panelSettings.Controls.Add(this.cboFontFamily);
            this.panelSettings.Controls.Add(this.btnPrint);
            this.panelSettings.Controls.Add(this.numFontSizeZip);
            this.panelSettings.Controls.Add(this.lblFontSizeZip);
            this.panelSettings.Controls.Add(this.btnPreview);
            this.panelSettings.Controls.Add(this.btnSelectAll);
            this.panelSettings.Controls.Add(this.btnResetSetting);
            this.panelSettings.Controls.Add(this.btnSaveSetting);
            this.panelSettings.Controls.Add(this.lblFontFamily);
            this.panelSettings.Controls.Add(this.numFontSizeName);
            this.panelSettings.Controls.Add(this.numGapY);
            this.panelSettings.Controls.Add(this.lblFontSizeAddr);
            this.panelSettings.Controls.Add(this.lblGapY);
            this.panelSettings.Controls.Add(this.lblFontSizeName);
            this.panelSettings.Controls.Add(this.numGapX);
            this.panelSettings.Controls.Add(this.numFontSizeAddr);
            this.panelSettings.Controls.Add(this.lblGapX);
            this.panelSettings.Controls.Add(this.numMarginBottom);
            this.panelSettings.Controls.Add(this.lblMarginBottom);
            this.panelSettings.Controls.Add(this.numMarginTop);
            this.panelSettings.Controls.Add(this.lblMarginTop);
            this.panelSettings.Controls.Add(this.numMarginRight);
            this.panelSettings.Controls.Add(this.lblMarginRight);
            this.panelSettings.Controls.Add(this.numMarginLeft);
            this.panelSettings.Controls.Add(this.lblMarginLeft);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSettings.Location = new System.Drawing.Point(0, 50);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Size = new System.Drawing.Size(1260, 130);
            this.panelSettings.TabIndex = 1;
            // 
            // lblSettingInfo
            // 
            this.lblSettingInfo.AutoSize = true;
            this.lblSettingInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(225)))));
            this.lblSettingInfo.Location = new System.Drawing.Point(20, 105);
            this.lblSettingInfo.Name = "lblSettingInfo";
            this.lblSettingInfo.Size = new System.Drawing.Size(377, 15);
            this.lblSettingInfo.TabIndex = 15;
            this.lblSettingInfo.Text = "라벨: 62.7×35.9mm | 폰트: 맑은 고딕 (이름3.5/주소2.8/우편2.5mm)";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(95)))));
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(1160, 58);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboFontFamily
            // 
            this.cboFontFamily.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFontFamily.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboFontFamily.FormattingEnabled = true;
            this.cboFontFamily.Location = new System.Drawing.Point(295, 18);
            this.cboFontFamily.Name = "cboFontFamily";
            this.cboFontFamily.Size = new System.Drawing.Size(199, 23);
            this.cboFontFamily.TabIndex = 21;
            this.cboFontFamily.SelectedIndexChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(180)))), ((int)(((byte)(100)))));
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(1070, 58);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 28);
            this.btnPrint.TabIndex = 13;
            this.btnPrint.Text = "인쇄";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // numFontSizeZip
            // 
            this.numFontSizeZip.DecimalPlaces = 1;
            this.numFontSizeZip.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFontSizeZip.Location = new System.Drawing.Point(915, 18);
            this.numFontSizeZip.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSizeZip.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSizeZip.Name = "numFontSizeZip";
            this.numFontSizeZip.Size = new System.Drawing.Size(55, 23);
            this.numFontSizeZip.TabIndex = 27;
            this.numFontSizeZip.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.numFontSizeZip.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblFontSizeZip
            // 
            this.lblFontSizeZip.AutoSize = true;
            this.lblFontSizeZip.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFontSizeZip.Location = new System.Drawing.Point(850, 22);
            this.lblFontSizeZip.Name = "lblFontSizeZip";
            this.lblFontSizeZip.Size = new System.Drawing.Size(59, 15);
            this.lblFontSizeZip.TabIndex = 28;
            this.lblFontSizeZip.Text = "우편 크기";
            // 
            // btnPreview
            // 
            this.btnPreview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(150)))), ((int)(((byte)(220)))));
            this.btnPreview.FlatAppearance.BorderSize = 0;
            this.btnPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreview.ForeColor = System.Drawing.Color.White;
            this.btnPreview.Location = new System.Drawing.Point(980, 58);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(80, 28);
            this.btnPreview.TabIndex = 12;
            this.btnPreview.Text = "미리보기";
            this.btnPreview.UseVisualStyleBackColor = false;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(90)))), ((int)(((byte)(110)))));
            this.btnSelectAll.FlatAppearance.BorderSize = 0;
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.ForeColor = System.Drawing.Color.White;
            this.btnSelectAll.Location = new System.Drawing.Point(1160, 18);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(80, 27);
            this.btnSelectAll.TabIndex = 11;
            this.btnSelectAll.Text = "전체 선택";
            this.btnSelectAll.UseVisualStyleBackColor = false;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnResetSetting
            // 
            this.btnResetSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(100)))), ((int)(((byte)(90)))));
            this.btnResetSetting.FlatAppearance.BorderSize = 0;
            this.btnResetSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetSetting.ForeColor = System.Drawing.Color.White;
            this.btnResetSetting.Location = new System.Drawing.Point(1070, 18);
            this.btnResetSetting.Name = "btnResetSetting";
            this.btnResetSetting.Size = new System.Drawing.Size(80, 27);
            this.btnResetSetting.TabIndex = 16;
            this.btnResetSetting.Text = "초기화";
            this.btnResetSetting.UseVisualStyleBackColor = false;
            this.btnResetSetting.Click += new System.EventHandler(this.btnResetSetting_Click);
            // 
            // btnSaveSetting
            // 
            this.btnSaveSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(105)))), ((int)(((byte)(135)))));
            this.btnSaveSetting.FlatAppearance.BorderSize = 0;
            this.btnSaveSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSetting.ForeColor = System.Drawing.Color.White;
            this.btnSaveSetting.Location = new System.Drawing.Point(980, 18);
            this.btnSaveSetting.Name = "btnSaveSetting";
            this.btnSaveSetting.Size = new System.Drawing.Size(80, 27);
            this.btnSaveSetting.TabIndex = 10;
            this.btnSaveSetting.Text = "설정 저장";
            this.btnSaveSetting.UseVisualStyleBackColor = false;
            this.btnSaveSetting.Click += new System.EventHandler(this.btnSaveSetting_Click);
            // 
            // lblFontFamily
            // 
            this.lblFontFamily.AutoSize = true;
            this.lblFontFamily.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFontFamily.Location = new System.Drawing.Point(222, 22);
            this.lblFontFamily.Name = "lblFontFamily";
            this.lblFontFamily.Size = new System.Drawing.Size(59, 15);
            this.lblFontFamily.TabIndex = 22;
            this.lblFontFamily.Text = "폰트 종류";
            // 
            // numFontSizeName
            // 
            this.numFontSizeName.DecimalPlaces = 1;
            this.numFontSizeName.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFontSizeName.Location = new System.Drawing.Point(639, 18);
            this.numFontSizeName.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSizeName.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSizeName.Name = "numFontSizeName";
            this.numFontSizeName.Size = new System.Drawing.Size(55, 23);
            this.numFontSizeName.TabIndex = 23;
            this.numFontSizeName.Value = new decimal(new int[] {
            35,
            0,
            0,
            65536});
            this.numFontSizeName.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // numGapY
            // 
            this.numGapY.DecimalPlaces = 1;
            this.numGapY.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numGapY.Location = new System.Drawing.Point(915, 62);
            this.numGapY.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numGapY.Name = "numGapY";
            this.numGapY.Size = new System.Drawing.Size(55, 23);
            this.numGapY.TabIndex = 9;
            this.numGapY.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblFontSizeAddr
            // 
            this.lblFontSizeAddr.AutoSize = true;
            this.lblFontSizeAddr.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFontSizeAddr.Location = new System.Drawing.Point(709, 22);
            this.lblFontSizeAddr.Name = "lblFontSizeAddr";
            this.lblFontSizeAddr.Size = new System.Drawing.Size(59, 15);
            this.lblFontSizeAddr.TabIndex = 26;
            this.lblFontSizeAddr.Text = "주소 크기";
            // 
            // lblGapY
            // 
            this.lblGapY.AutoSize = true;
            this.lblGapY.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblGapY.Location = new System.Drawing.Point(845, 66);
            this.lblGapY.Name = "lblGapY";
            this.lblGapY.Size = new System.Drawing.Size(59, 15);
            this.lblGapY.TabIndex = 8;
            this.lblGapY.Text = "세로 간격";
            // 
            // lblFontSizeName
            // 
            this.lblFontSizeName.AutoSize = true;
            this.lblFontSizeName.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblFontSizeName.Location = new System.Drawing.Point(569, 22);
            this.lblFontSizeName.Name = "lblFontSizeName";
            this.lblFontSizeName.Size = new System.Drawing.Size(59, 15);
            this.lblFontSizeName.TabIndex = 24;
            this.lblFontSizeName.Text = "이름 크기";
            // 
            // numGapX
            // 
            this.numGapX.DecimalPlaces = 1;
            this.numGapX.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numGapX.Location = new System.Drawing.Point(775, 62);
            this.numGapX.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numGapX.Name = "numGapX";
            this.numGapX.Size = new System.Drawing.Size(55, 23);
            this.numGapX.TabIndex = 7;
            this.numGapX.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // numFontSizeAddr
            // 
            this.numFontSizeAddr.DecimalPlaces = 1;
            this.numFontSizeAddr.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFontSizeAddr.Location = new System.Drawing.Point(779, 18);
            this.numFontSizeAddr.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numFontSizeAddr.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numFontSizeAddr.Name = "numFontSizeAddr";
            this.numFontSizeAddr.Size = new System.Drawing.Size(55, 23);
            this.numFontSizeAddr.TabIndex = 25;
            this.numFontSizeAddr.Value = new decimal(new int[] {
            28,
            0,
            0,
            65536});
            this.numFontSizeAddr.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblGapX
            // 
            this.lblGapX.AutoSize = true;
            this.lblGapX.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblGapX.Location = new System.Drawing.Point(705, 66);
            this.lblGapX.Name = "lblGapX";
            this.lblGapX.Size = new System.Drawing.Size(59, 15);
            this.lblGapX.TabIndex = 6;
            this.lblGapX.Text = "가로 간격";
            // 
            // numMarginBottom
            // 
            this.numMarginBottom.DecimalPlaces = 1;
            this.numMarginBottom.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMarginBottom.Location = new System.Drawing.Point(625, 62);
            this.numMarginBottom.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMarginBottom.Name = "numMarginBottom";
            this.numMarginBottom.Size = new System.Drawing.Size(55, 23);
            this.numMarginBottom.TabIndex = 17;
            this.numMarginBottom.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblMarginBottom
            // 
            this.lblMarginBottom.AutoSize = true;
            this.lblMarginBottom.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMarginBottom.Location = new System.Drawing.Point(585, 66);
            this.lblMarginBottom.Name = "lblMarginBottom";
            this.lblMarginBottom.Size = new System.Drawing.Size(31, 15);
            this.lblMarginBottom.TabIndex = 18;
            this.lblMarginBottom.Text = "하단";
            // 
            // numMarginTop
            // 
            this.numMarginTop.DecimalPlaces = 1;
            this.numMarginTop.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMarginTop.Location = new System.Drawing.Point(515, 62);
            this.numMarginTop.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMarginTop.Name = "numMarginTop";
            this.numMarginTop.Size = new System.Drawing.Size(55, 23);
            this.numMarginTop.TabIndex = 19;
            this.numMarginTop.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblMarginTop
            // 
            this.lblMarginTop.AutoSize = true;
            this.lblMarginTop.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMarginTop.Location = new System.Drawing.Point(475, 66);
            this.lblMarginTop.Name = "lblMarginTop";
            this.lblMarginTop.Size = new System.Drawing.Size(31, 15);
            this.lblMarginTop.TabIndex = 20;
            this.lblMarginTop.Text = "상단";
            // 
            // numMarginRight
            // 
            this.numMarginRight.DecimalPlaces = 1;
            this.numMarginRight.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMarginRight.Location = new System.Drawing.Point(405, 62);
            this.numMarginRight.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMarginRight.Name = "numMarginRight";
            this.numMarginRight.Size = new System.Drawing.Size(55, 23);
            this.numMarginRight.TabIndex = 5;
            this.numMarginRight.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblMarginRight
            // 
            this.lblMarginRight.AutoSize = true;
            this.lblMarginRight.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMarginRight.Location = new System.Drawing.Point(365, 66);
            this.lblMarginRight.Name = "lblMarginRight";
            this.lblMarginRight.Size = new System.Drawing.Size(31, 15);
            this.lblMarginRight.TabIndex = 4;
            this.lblMarginRight.Text = "우측";
            // 
            // numMarginLeft
            // 
            this.numMarginLeft.DecimalPlaces = 1;
            this.numMarginLeft.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numMarginLeft.Location = new System.Drawing.Point(295, 62);
            this.numMarginLeft.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numMarginLeft.Name = "numMarginLeft";
            this.numMarginLeft.Size = new System.Drawing.Size(55, 23);
            this.numMarginLeft.TabIndex = 3;
            this.numMarginLeft.ValueChanged += new System.EventHandler(this.SettingControl_ValueChanged);
            // 
            // lblMarginLeft
            // 
            this.lblMarginLeft.AutoSize = true;
            this.lblMarginLeft.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMarginLeft.Location = new System.Drawing.Point(221, 66);
            this.lblMarginLeft.Name = "lblMarginLeft";
            this.lblMarginLeft.Size = new System.Drawing.Size(59, 15);
            this.lblMarginLeft.TabIndex = 2;
            this.lblMarginLeft.Text = "여백 좌측";
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.CheckBoxes = true;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colName,
            this.colZip,
            this.colAddr,
            this.colTel});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 180);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(1260, 500);
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "No";
            this.colNo.Width = 50;
            // 
            // colName
            // 
            this.colName.Text = "상호명";
            this.colName.Width = 160;
            // 
            // colZip
            // 
            this.colZip.Text = "우편번호";
            this.colZip.Width = 90;
            // 
            // colAddr
            // 
            this.colAddr.Text = "주소";
            this.colAddr.Width = 700;
            // 
            // colTel
            // 
            this.colTel.Text = "전화번호";
            this.colTel.Width = 150;
            // 
            // Form_DM_Label
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(40)))), ((int)(((byte)(55)))));
            this.ClientSize = new System.Drawing.Size(1260, 680);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panelSettings);
            this.Controls.Add(this.panelTop);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "Form_DM_Label";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RALNORIX DM 라벨지 인쇄                       www.dmlabel.example";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_DM_Label_FormClosing);
            this.Load += new System.EventHandler(this.Form_DM_Label_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelSettings.ResumeLayout(false);
            this.panelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeZip)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGapX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numFontSizeAddr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMarginLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.Label lblLayout;
        private System.Windows.Forms.ComboBox cboLayout;
        private System.Windows.Forms.Label lblMarginLeft;
        private System.Windows.Forms.NumericUpDown numMarginLeft;
        private System.Windows.Forms.Label lblMarginRight;
        private System.Windows.Forms.NumericUpDown numMarginRight;
        private System.Windows.Forms.Label lblMarginTop;
        private System.Windows.Forms.NumericUpDown numMarginTop;
        private System.Windows.Forms.Label lblMarginBottom;
        private System.Windows.Forms.NumericUpDown numMarginBottom;
        private System.Windows.Forms.Label lblGapX;
        private System.Windows.Forms.NumericUpDown numGapX;
        private System.Windows.Forms.Label lblGapY;
        private System.Windows.Forms.NumericUpDown numGapY;
        private System.Windows.Forms.Button btnSaveSetting;
        private System.Windows.Forms.Button btnResetSetting;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblSettingInfo;
        private System.Windows.Forms.ComboBox cboFontFamily;
        private System.Windows.Forms.Label lblFontFamily;
        private System.Windows.Forms.NumericUpDown numFontSizeName;
        private System.Windows.Forms.Label lblFontSizeName;
        private System.Windows.Forms.NumericUpDown numFontSizeAddr;
        private System.Windows.Forms.Label lblFontSizeAddr;
        private System.Windows.Forms.NumericUpDown numFontSizeZip;
        private System.Windows.Forms.Label lblFontSizeZip;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.ColumnHeader colZip;
        private System.Windows.Forms.ColumnHeader colAddr;
        private System.Windows.Forms.ColumnHeader colTel;
    }
}
