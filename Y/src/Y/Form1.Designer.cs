namespace Y
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox 상호명;
        private System.Windows.Forms.TextBox 대표자명;
        private System.Windows.Forms.TextBox 우편번호;
        private System.Windows.Forms.TextBox 주소1;
        private System.Windows.Forms.TextBox 주소2;
        private System.Windows.Forms.TextBox 전화;
        private System.Windows.Forms.TextBox 구매상품;
        private System.Windows.Forms.TextBox 등급;
        private System.Windows.Forms.TextBox 휴대폰번호;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.SETUP_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MN_BAK_UP_SV = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.M_FIND_MAN_GI_NOT = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_3DAY = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_4DAY = new System.Windows.Forms.ToolStripMenuItem();
            this.통계ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GRAPH = new System.Windows.Forms.ToolStripMenuItem();
            this.만기일통계ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GRAPH_YEARLY = new System.Windows.Forms.ToolStripMenuItem();
            this.GRAPH_REGION = new System.Windows.Forms.ToolStripMenuItem();
            this.GRAPH_WEBSITE = new System.Windows.Forms.ToolStripMenuItem();
            this.GRAPH_WEBSITE_1Y = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_SMS_ADD = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_DM_Label = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_PRINT_P = new System.Windows.Forms.ToolStripMenuItem();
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
            this.상호명 = new System.Windows.Forms.TextBox();
            this.대표자명 = new System.Windows.Forms.TextBox();
            this.전화 = new System.Windows.Forms.TextBox();
            this.휴대폰번호 = new System.Windows.Forms.TextBox();
            this.이메일 = new System.Windows.Forms.TextBox();
            this.우편번호 = new System.Windows.Forms.TextBox();
            this.주소1 = new System.Windows.Forms.TextBox();
            this.주소2 = new System.Windows.Forms.TextBox();
            this.구매상품 = new System.Windows.Forms.TextBox();
            this.등급 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.lblCount = new System.Windows.Forms.Label();
            this.SMS_T = new System.Windows.Forms.TextBox();
            this.ADD_IS = new System.Windows.Forms.Label();
            this.SMS_GO_1 = new System.Windows.Forms.Button();
            this.LV_3 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.e_SMS_From = new System.Windows.Forms.TextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.e_SMS_To = new System.Windows.Forms.TextBox();
            this.button21 = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.SENDING_DAY = new System.Windows.Forms.TextBox();
            this.SENDING_DAY_OUT = new System.Windows.Forms.Label();
            this.SENDING_DAY2 = new System.Windows.Forms.DateTimePicker();
            this.SMS_GO_ALL = new System.Windows.Forms.Button();
            this.grd = new System.Windows.Forms.DataGridView();
            this.번호DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.상호명DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.미수금DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.전화DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.대표자명DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.휴대폰번호DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.이메일DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.팩스DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.주소1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.주소2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.우편번호DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.사업자번호DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.담당자DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.유입경로DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.주문번호DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.결제방법DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.메모DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.거래분류DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.가입일DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.만기일DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.구매상품DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.수량DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.등급DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.table1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1BindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SETUP_ToolStripMenuItem,
            this.MN_BAK_UP_SV,
            this.Menu_0,
            this.통계ToolStripMenuItem,
            this.Menu_SMS_ADD,
            this.Menu_DM_Label,
            this.Menu_PRINT_P});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Renderer = new MenuSelectionRenderer(System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(52)))), ((int)(((byte)(70))))));
            this.menuStrip1.Size = new System.Drawing.Size(1072, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // SETUP_ToolStripMenuItem
            // 
            this.SETUP_ToolStripMenuItem.Name = "SETUP_ToolStripMenuItem";
            this.SETUP_ToolStripMenuItem.Text = "설정";
            this.SETUP_ToolStripMenuItem.Click += new System.EventHandler(this.SETUP_ToolStripMenuItem_Click);
            // 
            // MN_BAK_UP_SV
            // 
            this.MN_BAK_UP_SV.Name = "MN_BAK_UP_SV";
            this.MN_BAK_UP_SV.Text = "백업";
            this.MN_BAK_UP_SV.Click += new System.EventHandler(this.MN_BAK_UP_SV_Click);
            // 
            // Menu_0
            // 
            this.Menu_0.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.M_FIND_MAN_GI_NOT,
            this.ToolStripMenuItem_3DAY,
            this.ToolStripMenuItem_4DAY});
            this.Menu_0.Name = "Menu_0";
            this.Menu_0.Text = "만기일 검색";
            this.Menu_0.Click += new System.EventHandler(this.Menu_0_Click);
            // 
            // M_FIND_MAN_GI_NOT
            // 
            this.M_FIND_MAN_GI_NOT.Name = "M_FIND_MAN_GI_NOT";
            this.M_FIND_MAN_GI_NOT.Text = "만기 유효 회원";
            this.M_FIND_MAN_GI_NOT.Click += new System.EventHandler(this.M_FIND_MAN_GI_NOT_Click);
            // 
            // ToolStripMenuItem_3DAY
            // 
            this.ToolStripMenuItem_3DAY.Name = "ToolStripMenuItem_3DAY";
            this.ToolStripMenuItem_3DAY.Text = "3일 이내 만기";
            this.ToolStripMenuItem_3DAY.Click += new System.EventHandler(this.ToolStripMenuItem_3DAY_Click);
            // 
            // ToolStripMenuItem_4DAY
            // 
            this.ToolStripMenuItem_4DAY.Name = "ToolStripMenuItem_4DAY";
            this.ToolStripMenuItem_4DAY.Text = "4일 이내 만기";
            this.ToolStripMenuItem_4DAY.Click += new System.EventHandler(this.ToolStripMenuItem_4DAY_Click);
            // 
            // 통계ToolStripMenuItem
            // 
            this.통계ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GRAPH,
            this.만기일통계ToolStripMenuItem,
            this.GRAPH_YEARLY,
            this.GRAPH_REGION,
            this.GRAPH_WEBSITE,
            this.GRAPH_WEBSITE_1Y});
            this.통계ToolStripMenuItem.Name = "통계ToolStripMenuItem";
            this.통계ToolStripMenuItem.Text = "통계";
            this.통계ToolStripMenuItem.Click += new System.EventHandler(this.통계ToolStripMenuItem_Click);
            // 
            // GRAPH
            // 
            this.GRAPH.Name = "GRAPH";
            this.GRAPH.Text = "회원 통계";
            this.GRAPH.Click += new System.EventHandler(this.GRAPH_Click);
            // 
            // 만기일통계ToolStripMenuItem
            // 
            this.만기일통계ToolStripMenuItem.Name = "만기일통계ToolStripMenuItem";
            this.만기일통계ToolStripMenuItem.Text = "만기일 통계";
            this.만기일통계ToolStripMenuItem.Click += new System.EventHandler(this.GRAPH_MANGI);
            // 
            // GRAPH_YEARLY
            // 
            this.GRAPH_YEARLY.Name = "GRAPH_YEARLY";
            this.GRAPH_YEARLY.Text = "연도별 가입 통계";
            this.GRAPH_YEARLY.Click += new System.EventHandler(this.GRAPH_YEARLY_Click);
            // 
            // GRAPH_REGION
            // 
            this.GRAPH_REGION.Name = "GRAPH_REGION";
            this.GRAPH_REGION.Text = "지역별 통계";
            this.GRAPH_REGION.Click += new System.EventHandler(this.GRAPH_REGION_Click);
            // 
            // GRAPH_WEBSITE
            // 
            this.GRAPH_WEBSITE.Name = "GRAPH_WEBSITE";
            this.GRAPH_WEBSITE.Text = "유입경로별 통계";
            this.GRAPH_WEBSITE.Click += new System.EventHandler(this.GRAPH_WEBSITE_Click);
            // 
            // GRAPH_WEBSITE_1Y
            // 
            this.GRAPH_WEBSITE_1Y.Name = "GRAPH_WEBSITE_1Y";
            this.GRAPH_WEBSITE_1Y.Text = "유입경로별 통계 (최근 1년)";
            this.GRAPH_WEBSITE_1Y.Click += new System.EventHandler(this.GRAPH_WEBSITE_1Y_Click);
            // 
            // Menu_SMS_ADD
            // 
            this.Menu_SMS_ADD.Name = "Menu_SMS_ADD";
            this.Menu_SMS_ADD.Text = "SMS 충전";
            this.Menu_SMS_ADD.Click += new System.EventHandler(this.Menu_SMS_ADD_Click);
            // 
            // Menu_DM_Label
            // 
            this.Menu_DM_Label.Name = "Menu_DM_Label";
            this.Menu_DM_Label.Text = "DM 라벨";
            this.Menu_DM_Label.Click += new System.EventHandler(this.Menu_DM_Label_Click);
            // 
            // Menu_PRINT_P
            // 
            this.Menu_PRINT_P.Name = "Menu_PRINT_P";
            this.Menu_PRINT_P.Text = "택배 라벨";
            this.Menu_PRINT_P.Click += new System.EventHandler(this.Menu_PRINT_P_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 38);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "상호명";
            // 
            // 상호명
            // 
            this.상호명.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "상호명", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.상호명.Location = new System.Drawing.Point(90, 35);
            this.상호명.Name = "상호명";
            this.상호명.Size = new System.Drawing.Size(220, 23);
            this.상호명.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "대표자명";
            // 
            // 대표자명
            // 
            this.대표자명.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "대표자명", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.대표자명.Location = new System.Drawing.Point(90, 63);
            this.대표자명.Name = "대표자명";
            this.대표자명.Size = new System.Drawing.Size(220, 23);
            this.대표자명.TabIndex = 4;
            this.대표자명.KeyDown += new System.Windows.Forms.KeyEventHandler(this.대표자명_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 94);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "전화";
            // 
            // 전화
            // 
            this.전화.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "전화", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.전화.Location = new System.Drawing.Point(90, 91);
            this.전화.Name = "전화";
            this.전화.Size = new System.Drawing.Size(220, 23);
            this.전화.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 122);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "휴대폰번호";
            // 
            // 휴대폰번호
            // 
            this.휴대폰번호.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "휴대폰번호", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.휴대폰번호.Location = new System.Drawing.Point(90, 119);
            this.휴대폰번호.Name = "휴대폰번호";
            this.휴대폰번호.Size = new System.Drawing.Size(220, 23);
            this.휴대폰번호.TabIndex = 8;
            this.휴대폰번호.KeyDown += new System.Windows.Forms.KeyEventHandler(this.휴대폰번호_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 150);
            this.label5.Name = "label5";
            this.label5.TabIndex = 9;
            this.label5.Text = "이메일";
            // 
            // 이메일
            // 
            this.이메일.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "이메일", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.이메일.Location = new System.Drawing.Point(90, 147);
            this.이메일.Name = "이메일";
            this.이메일.Size = new System.Drawing.Size(220, 23);
            this.이메일.TabIndex = 10;
            this.이메일.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Email_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 178);
            this.label6.Name = "label6";
            this.label6.TabIndex = 11;
            this.label6.Text = "우편번호";
            // 
            // 우편번호
            // 
            this.우편번호.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "우편번호", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.우편번호.Location = new System.Drawing.Point(90, 175);
            this.우편번호.Name = "우편번호";
            this.우편번호.Size = new System.Drawing.Size(220, 23);
            this.우편번호.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 206);
            this.label7.Name = "label7";
            this.label7.TabIndex = 13;
            this.label7.Text = "주소1";
            // 
            // 주소1
            // 
            this.주소1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "주소1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.주소1.Location = new System.Drawing.Point(90, 203);
            this.주소1.Name = "주소1";
            this.주소1.Size = new System.Drawing.Size(220, 23);
            this.주소1.TabIndex = 14;
            this.주소1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.주소1_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 234);
            this.label8.Name = "label8";
            this.label8.TabIndex = 15;
            this.label8.Text = "주소2";
            // 
            // 주소2
            // 
            this.주소2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "주소2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.주소2.Location = new System.Drawing.Point(90, 231);
            this.주소2.Name = "주소2";
            this.주소2.Size = new System.Drawing.Size(220, 23);
            this.주소2.TabIndex = 16;
            this.주소2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.주소2_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 262);
            this.label9.Name = "label9";
            this.label9.TabIndex = 17;
            this.label9.Text = "구매상품";
            // 
            // 구매상품
            // 
            this.구매상품.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "구매상품", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.구매상품.Location = new System.Drawing.Point(90, 259);
            this.구매상품.Name = "구매상품";
            this.구매상품.Size = new System.Drawing.Size(220, 23);
            this.구매상품.TabIndex = 18;
            this.구매상품.KeyDown += new System.Windows.Forms.KeyEventHandler(this.구매상품_KeyDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 290);
            this.label10.Name = "label10";
            this.label10.TabIndex = 19;
            this.label10.Text = "등급";
            // 
            // 등급
            // 
            this.등급.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.table1BindingSource, "등급", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.등급.Location = new System.Drawing.Point(90, 287);
            this.등급.Name = "등급";
            this.등급.Size = new System.Drawing.Size(190, 23);
            this.등급.TabIndex = 20;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(284, 286);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(26, 25);
            this.button12.TabIndex = 30;
            this.button12.Text = "…";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(90, 321);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 30);
            this.button6.TabIndex = 31;
            this.button6.Text = "저장";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(200, 321);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(110, 30);
            this.button18.TabIndex = 32;
            this.button18.Text = "창 크기 맞춤";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // SMS_T
            // 
            this.SMS_T.Location = new System.Drawing.Point(330, 35);
            this.SMS_T.Multiline = true;
            this.SMS_T.Name = "SMS_T";
            this.SMS_T.Size = new System.Drawing.Size(260, 120);
            this.SMS_T.TabIndex = 33;
            this.SMS_T.Enter += new System.EventHandler(this.SMS_T_Enter);
            this.SMS_T.TextChanged += new System.EventHandler(this.SMS_T_TextChanged);
            // 
            // ADD_IS
            // 
            this.ADD_IS.Location = new System.Drawing.Point(330, 160);
            this.ADD_IS.Name = "ADD_IS";
            this.ADD_IS.Size = new System.Drawing.Size(260, 20);
            this.ADD_IS.TabIndex = 34;
            this.ADD_IS.Text = "";
            // 
            // SMS_GO_1
            // 
            this.SMS_GO_1.Location = new System.Drawing.Point(330, 183);
            this.SMS_GO_1.Name = "SMS_GO_1";
            this.SMS_GO_1.Size = new System.Drawing.Size(260, 30);
            this.SMS_GO_1.TabIndex = 35;
            this.SMS_GO_1.Text = "현재 회원에게 문자 발송";
            this.SMS_GO_1.UseVisualStyleBackColor = true;
            this.SMS_GO_1.Click += new System.EventHandler(this.SMS_GO_1_Click);
            // 
            // LV_3
            // 
            this.LV_3.Location = new System.Drawing.Point(330, 220);
            this.LV_3.Visible = false;
            this.LV_3.Name = "LV_3";
            this.LV_3.Size = new System.Drawing.Size(260, 20);
            this.LV_3.TabIndex = 36;
            this.LV_3.Text = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(610, 38);
            this.label15.Visible = false;
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 20);
            this.label15.TabIndex = 37;
            this.label15.Text = "발송할 행 번호";
            // 
            // e_SMS_From
            // 
            this.e_SMS_From.Location = new System.Drawing.Point(610, 60);
            this.e_SMS_From.Visible = false;
            this.e_SMS_From.Name = "e_SMS_From";
            this.e_SMS_From.Size = new System.Drawing.Size(60, 23);
            this.e_SMS_From.TabIndex = 38;
            this.e_SMS_From.Text = "1";
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(674, 59);
            this.button20.Visible = false;
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(26, 25);
            this.button20.TabIndex = 39;
            this.button20.Text = "~";
            this.button20.UseVisualStyleBackColor = true;
            // 
            // e_SMS_To
            // 
            this.e_SMS_To.Location = new System.Drawing.Point(704, 60);
            this.e_SMS_To.Visible = false;
            this.e_SMS_To.Name = "e_SMS_To";
            this.e_SMS_To.Size = new System.Drawing.Size(60, 23);
            this.e_SMS_To.TabIndex = 40;
            this.e_SMS_To.Text = "1";
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(768, 59);
            this.button21.Visible = false;
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(40, 25);
            this.button21.TabIndex = 41;
            this.button21.Text = "번";
            this.button21.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(610, 92);
            this.label21.Visible = false;
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 20);
            this.label21.TabIndex = 42;
            this.label21.Text = "예약 발송일";
            // 
            // SENDING_DAY
            // 
            this.SENDING_DAY.Location = new System.Drawing.Point(610, 114);
            this.SENDING_DAY.Visible = false;
            this.SENDING_DAY.Name = "SENDING_DAY";
            this.SENDING_DAY.Size = new System.Drawing.Size(160, 23);
            this.SENDING_DAY.TabIndex = 43;
            this.SENDING_DAY.Enter += new System.EventHandler(this.SENDING_DAY_Enter);
            this.SENDING_DAY.TextChanged += new System.EventHandler(this.SENDING_DAY_TextChanged);
            // 
            // SENDING_DAY_OUT
            // 
            this.SENDING_DAY_OUT.Location = new System.Drawing.Point(776, 117);
            this.SENDING_DAY_OUT.Visible = false;
            this.SENDING_DAY_OUT.Name = "SENDING_DAY_OUT";
            this.SENDING_DAY_OUT.Size = new System.Drawing.Size(120, 20);
            this.SENDING_DAY_OUT.TabIndex = 44;
            this.SENDING_DAY_OUT.Text = "비우면 즉시 발송";
            // 
            // SENDING_DAY2
            // 
            this.SENDING_DAY2.Location = new System.Drawing.Point(610, 142);
            this.SENDING_DAY2.Visible = false;
            this.SENDING_DAY2.Name = "SENDING_DAY2";
            this.SENDING_DAY2.Size = new System.Drawing.Size(200, 23);
            this.SENDING_DAY2.TabIndex = 45;
            this.SENDING_DAY2.ValueChanged += new System.EventHandler(this.SENDING_DAY2_ValueChanged);
            // 
            // SMS_GO_ALL
            // 
            this.SMS_GO_ALL.Location = new System.Drawing.Point(610, 183);
            this.SMS_GO_ALL.Visible = false;
            this.SMS_GO_ALL.Name = "SMS_GO_ALL";
            this.SMS_GO_ALL.Size = new System.Drawing.Size(200, 30);
            this.SMS_GO_ALL.TabIndex = 46;
            this.SMS_GO_ALL.Text = "여러 회원에게 문자 발송";
            this.SMS_GO_ALL.UseVisualStyleBackColor = true;
            this.SMS_GO_ALL.Click += new System.EventHandler(this.SMS_GO_ALL_Click);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(330, 327);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(400, 20);
            this.lblCount.TabIndex = 47;
            this.lblCount.Text = "";
            // 
            // grd
            // 
            this.grd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.grd.AutoGenerateColumns = false;
            this.grd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.번호DataGridViewTextBoxColumn,
            this.상호명DataGridViewTextBoxColumn,
            this.미수금DataGridViewTextBoxColumn,
            this.전화DataGridViewTextBoxColumn,
            this.대표자명DataGridViewTextBoxColumn,
            this.휴대폰번호DataGridViewTextBoxColumn,
            this.이메일DataGridViewTextBoxColumn,
            this.팩스DataGridViewTextBoxColumn,
            this.주소1DataGridViewTextBoxColumn,
            this.주소2DataGridViewTextBoxColumn,
            this.우편번호DataGridViewTextBoxColumn,
            this.사업자번호DataGridViewTextBoxColumn,
            this.담당자DataGridViewTextBoxColumn,
            this.유입경로DataGridViewTextBoxColumn,
            this.주문번호DataGridViewTextBoxColumn,
            this.결제방법DataGridViewTextBoxColumn,
            this.메모DataGridViewTextBoxColumn,
            this.거래분류DataGridViewTextBoxColumn,
            this.가입일DataGridViewTextBoxColumn,
            this.만기일DataGridViewTextBoxColumn,
            this.구매상품DataGridViewTextBoxColumn,
            this.수량DataGridViewTextBoxColumn,
            this.등급DataGridViewTextBoxColumn});
            this.grd.DataSource = this.table1BindingSource;
            this.grd.Location = new System.Drawing.Point(12, 355);
            this.grd.Name = "grd";
            this.grd.RowTemplate.Height = 23;
            this.grd.Size = new System.Drawing.Size(1000, 400);
            this.grd.TabIndex = 48;
            // 
            // 번호DataGridViewTextBoxColumn
            // 
            this.번호DataGridViewTextBoxColumn.DataPropertyName = "번호";
            this.번호DataGridViewTextBoxColumn.HeaderText = "번호";
            this.번호DataGridViewTextBoxColumn.Name = "번호DataGridViewTextBoxColumn";
            this.번호DataGridViewTextBoxColumn.Width = 50;
            // 
            // 상호명DataGridViewTextBoxColumn
            // 
            this.상호명DataGridViewTextBoxColumn.DataPropertyName = "상호명";
            this.상호명DataGridViewTextBoxColumn.HeaderText = "상호명";
            this.상호명DataGridViewTextBoxColumn.Name = "상호명DataGridViewTextBoxColumn";
            this.상호명DataGridViewTextBoxColumn.Width = 120;
            // 
            // 미수금DataGridViewTextBoxColumn
            // 
            this.미수금DataGridViewTextBoxColumn.DataPropertyName = "미수금";
            this.미수금DataGridViewTextBoxColumn.HeaderText = "미수금";
            this.미수금DataGridViewTextBoxColumn.Name = "미수금DataGridViewTextBoxColumn";
            // 
            // 전화DataGridViewTextBoxColumn
            // 
            this.전화DataGridViewTextBoxColumn.DataPropertyName = "전화";
            this.전화DataGridViewTextBoxColumn.HeaderText = "전화";
            this.전화DataGridViewTextBoxColumn.Name = "전화DataGridViewTextBoxColumn";
            // 
            // 대표자명DataGridViewTextBoxColumn
            // 
            this.대표자명DataGridViewTextBoxColumn.DataPropertyName = "대표자명";
            this.대표자명DataGridViewTextBoxColumn.HeaderText = "대표자명";
            this.대표자명DataGridViewTextBoxColumn.Name = "대표자명DataGridViewTextBoxColumn";
            // 
            // 휴대폰번호DataGridViewTextBoxColumn
            // 
            this.휴대폰번호DataGridViewTextBoxColumn.DataPropertyName = "휴대폰번호";
            this.휴대폰번호DataGridViewTextBoxColumn.HeaderText = "휴대폰번호";
            this.휴대폰번호DataGridViewTextBoxColumn.Name = "휴대폰번호DataGridViewTextBoxColumn";
            // 
            // 이메일DataGridViewTextBoxColumn
            // 
            this.이메일DataGridViewTextBoxColumn.DataPropertyName = "이메일";
            this.이메일DataGridViewTextBoxColumn.HeaderText = "이메일";
            this.이메일DataGridViewTextBoxColumn.Name = "이메일DataGridViewTextBoxColumn";
            this.이메일DataGridViewTextBoxColumn.Width = 140;
            // 
            // 팩스DataGridViewTextBoxColumn
            // 
            this.팩스DataGridViewTextBoxColumn.DataPropertyName = "팩스";
            this.팩스DataGridViewTextBoxColumn.HeaderText = "팩스";
            this.팩스DataGridViewTextBoxColumn.Name = "팩스DataGridViewTextBoxColumn";
            // 
            // 주소1DataGridViewTextBoxColumn
            // 
            this.주소1DataGridViewTextBoxColumn.DataPropertyName = "주소1";
            this.주소1DataGridViewTextBoxColumn.HeaderText = "주소1";
            this.주소1DataGridViewTextBoxColumn.Name = "주소1DataGridViewTextBoxColumn";
            this.주소1DataGridViewTextBoxColumn.Width = 200;
            // 
            // 주소2DataGridViewTextBoxColumn
            // 
            this.주소2DataGridViewTextBoxColumn.DataPropertyName = "주소2";
            this.주소2DataGridViewTextBoxColumn.HeaderText = "주소2";
            this.주소2DataGridViewTextBoxColumn.Name = "주소2DataGridViewTextBoxColumn";
            this.주소2DataGridViewTextBoxColumn.Width = 150;
            // 
            // 우편번호DataGridViewTextBoxColumn
            // 
            this.우편번호DataGridViewTextBoxColumn.DataPropertyName = "우편번호";
            this.우편번호DataGridViewTextBoxColumn.HeaderText = "우편번호";
            this.우편번호DataGridViewTextBoxColumn.Name = "우편번호DataGridViewTextBoxColumn";
            // 
            // 사업자번호DataGridViewTextBoxColumn
            // 
            this.사업자번호DataGridViewTextBoxColumn.DataPropertyName = "사업자번호";
            this.사업자번호DataGridViewTextBoxColumn.HeaderText = "사업자번호";
            this.사업자번호DataGridViewTextBoxColumn.Name = "사업자번호DataGridViewTextBoxColumn";
            // 
            // 담당자DataGridViewTextBoxColumn
            // 
            this.담당자DataGridViewTextBoxColumn.DataPropertyName = "담당자";
            this.담당자DataGridViewTextBoxColumn.HeaderText = "담당자";
            this.담당자DataGridViewTextBoxColumn.Name = "담당자DataGridViewTextBoxColumn";
            // 
            // 유입경로DataGridViewTextBoxColumn
            // 
            this.유입경로DataGridViewTextBoxColumn.DataPropertyName = "유입경로";
            this.유입경로DataGridViewTextBoxColumn.HeaderText = "유입경로";
            this.유입경로DataGridViewTextBoxColumn.Name = "유입경로DataGridViewTextBoxColumn";
            this.유입경로DataGridViewTextBoxColumn.Width = 100;
            // 
            // 주문번호DataGridViewTextBoxColumn
            // 
            this.주문번호DataGridViewTextBoxColumn.DataPropertyName = "주문번호";
            this.주문번호DataGridViewTextBoxColumn.HeaderText = "주문번호";
            this.주문번호DataGridViewTextBoxColumn.Name = "주문번호DataGridViewTextBoxColumn";
            // 
            // 결제방법DataGridViewTextBoxColumn
            // 
            this.결제방법DataGridViewTextBoxColumn.DataPropertyName = "결제방법";
            this.결제방법DataGridViewTextBoxColumn.HeaderText = "결제방법";
            this.결제방법DataGridViewTextBoxColumn.Name = "결제방법DataGridViewTextBoxColumn";
            // 
            // 메모DataGridViewTextBoxColumn
            // 
            this.메모DataGridViewTextBoxColumn.DataPropertyName = "메모";
            this.메모DataGridViewTextBoxColumn.HeaderText = "메모";
            this.메모DataGridViewTextBoxColumn.Name = "메모DataGridViewTextBoxColumn";
            // 
            // 거래분류DataGridViewTextBoxColumn
            // 
            this.거래분류DataGridViewTextBoxColumn.DataPropertyName = "거래분류";
            this.거래분류DataGridViewTextBoxColumn.HeaderText = "거래분류";
            this.거래분류DataGridViewTextBoxColumn.Name = "거래분류DataGridViewTextBoxColumn";
            // 
            // 가입일DataGridViewTextBoxColumn
            // 
            this.가입일DataGridViewTextBoxColumn.DataPropertyName = "가입일";
            this.가입일DataGridViewTextBoxColumn.HeaderText = "가입일";
            this.가입일DataGridViewTextBoxColumn.Name = "가입일DataGridViewTextBoxColumn";
            // 
            // 만기일DataGridViewTextBoxColumn
            // 
            this.만기일DataGridViewTextBoxColumn.DataPropertyName = "만기일";
            this.만기일DataGridViewTextBoxColumn.HeaderText = "만기일";
            this.만기일DataGridViewTextBoxColumn.Name = "만기일DataGridViewTextBoxColumn";
            // 
            // 구매상품DataGridViewTextBoxColumn
            // 
            this.구매상품DataGridViewTextBoxColumn.DataPropertyName = "구매상품";
            this.구매상품DataGridViewTextBoxColumn.HeaderText = "구매상품";
            this.구매상품DataGridViewTextBoxColumn.Name = "구매상품DataGridViewTextBoxColumn";
            this.구매상품DataGridViewTextBoxColumn.Width = 120;
            // 
            // 수량DataGridViewTextBoxColumn
            // 
            this.수량DataGridViewTextBoxColumn.DataPropertyName = "수량";
            this.수량DataGridViewTextBoxColumn.HeaderText = "수량";
            this.수량DataGridViewTextBoxColumn.Name = "수량DataGridViewTextBoxColumn";
            // 
            // 등급DataGridViewTextBoxColumn
            // 
            this.등급DataGridViewTextBoxColumn.DataPropertyName = "등급";
            this.등급DataGridViewTextBoxColumn.HeaderText = "등급";
            this.등급DataGridViewTextBoxColumn.Name = "등급DataGridViewTextBoxColumn";
            // 
            // button16
            // 
            this.button16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.button16.Location = new System.Drawing.Point(1018, 355);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(24, 24);
            this.button16.TabIndex = 49;
            this.button16.UseVisualStyleBackColor = true;
            // 
            // table1BindingSource
            // 
            this.table1BindingSource.DataSource = this.Table1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1056, 765);
            this.Controls.Add(this.grd);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.SMS_GO_ALL);
            this.Controls.Add(this.SENDING_DAY2);
            this.Controls.Add(this.SENDING_DAY_OUT);
            this.Controls.Add(this.SENDING_DAY);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.e_SMS_To);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.e_SMS_From);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.LV_3);
            this.Controls.Add(this.SMS_GO_1);
            this.Controls.Add(this.ADD_IS);
            this.Controls.Add(this.SMS_T);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.상호명);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.대표자명);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.전화);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.휴대폰번호);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.이메일);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.우편번호);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.주소1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.주소2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.구매상품);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.등급);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("맑은 고딕", 9F);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "RALNORIX 회원관리";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1BindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem SETUP_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MN_BAK_UP_SV;
        private System.Windows.Forms.ToolStripMenuItem Menu_0;
        private System.Windows.Forms.ToolStripMenuItem M_FIND_MAN_GI_NOT;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_3DAY;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_4DAY;
        private System.Windows.Forms.ToolStripMenuItem 통계ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GRAPH;
        private System.Windows.Forms.ToolStripMenuItem 만기일통계ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GRAPH_YEARLY;
        private System.Windows.Forms.ToolStripMenuItem GRAPH_REGION;
        private System.Windows.Forms.ToolStripMenuItem GRAPH_WEBSITE;
        private System.Windows.Forms.ToolStripMenuItem GRAPH_WEBSITE_1Y;
        private System.Windows.Forms.ToolStripMenuItem Menu_SMS_ADD;
        private System.Windows.Forms.ToolStripMenuItem Menu_DM_Label;
        private System.Windows.Forms.ToolStripMenuItem Menu_PRINT_P;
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
        private System.Windows.Forms.TextBox 이메일;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.TextBox SMS_T;
        private System.Windows.Forms.Label ADD_IS;
        private System.Windows.Forms.Button SMS_GO_1;
        private System.Windows.Forms.Label LV_3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox e_SMS_From;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.TextBox e_SMS_To;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox SENDING_DAY;
        private System.Windows.Forms.Label SENDING_DAY_OUT;
        private System.Windows.Forms.DateTimePicker SENDING_DAY2;
        private System.Windows.Forms.Button SMS_GO_ALL;
        private System.Windows.Forms.DataGridView grd;
        private System.Windows.Forms.DataGridViewTextBoxColumn 번호DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 상호명DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 미수금DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 전화DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 대표자명DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 휴대폰번호DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 이메일DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 팩스DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 주소1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 주소2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 우편번호DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 사업자번호DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 담당자DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 유입경로DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 주문번호DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 결제방법DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 메모DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 거래분류DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 가입일DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 만기일DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 구매상품DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 수량DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 등급DataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource table1BindingSource;
    }
}
