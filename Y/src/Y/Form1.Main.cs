/*
 * Holds the member table behind the main window, plus the small helpers the window uses for
 * numbers and text. The constructor loads Table1.xml before the designer's controls are created,
 * or builds the columns of Table1Columns when there is no file. It then sets both counters to the
 * row count and shows them. Saving writes the table back with its schema, so column types survive
 * a reload. A nested menu renderer paints selected items in one colour, and Program starts the
 * window with the command-line arguments.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace Y
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Field order and types follow the Win32 COPYDATASTRUCT layout so it marshals as-is;
        /// cbData is the byte count at lpData.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Total and search counts shown by ShowCounts; they are static, so every Form1 instance
        /// shares them.
        /// </summary>
        private static double ALL_HW = 0.0, FIND_HW = 0.0;

        // 암호화에 사용할 비밀번호
        private static readonly string EncryptionPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Win32 INI reader: copies the value of key in section, or defaultValue, into retVal, up
        /// to size characters.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder retVal, int size, string lpFileName);

        // The grid and the report code read cells by these positions.
        private static readonly string[] Table1Columns = { "번호", "상호명", "미수금", "전화", "대표자명", "휴대폰번호", "이메일", "팩스", "주소1", "주소2", "우편번호", "사업자번호", "담당자", "유입경로", "주문번호", "결제방법", "메모", "거래분류", "가입일", "만기일", "구매상품", "수량", "등급" };

        private string[] m_args;
        private SM sm = new SM();
        private int smsLimit = 90;
        private DataTable Table1;

        public Form1(string[] args)
        {
            m_args = args;

            // 회원 데이터: 프로그램 폴더의 Table1.xml (없으면 빈 표)
            Table1 = new DataTable("Table1");
            if (File.Exists(Table1File()))
            {
                Table1.ReadXml(Table1File());
            }
            else
            {
                // Only 만기일 is an int column, so expiry values compare as yyyyMMdd numbers; a
                // loaded file brings its own column types instead.
                foreach (string c in Table1Columns) Table1.Columns.Add(c, c == "만기일" ? typeof(int) : typeof(string));
            }

            InitializeComponent();

            ALL_HW = FIND_HW = Table1.Rows.Count;
            ShowCounts();
        }

        private string Table1File()
        {
            return sm.PrgStartDIR() + "Table1.xml";
        }

        private void SaveTable1()
        {
            Table1.WriteXml(Table1File(), XmlWriteMode.WriteSchema);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Validate pushes the text of the focused box into its bound row; without it, an edit
            // typed just before the click would not be saved.
            Validate();
            table1BindingSource.EndEdit();
            SaveTable1();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            table1BindingSource.EndEdit();
            SaveTable1();
        }

        private void ShowCounts()
        {
            // Whole-number figures with group separators: for example, 1234 total and 56 found
            // give "전체 회원: 1,234 명    검색: 56 명".
            lblCount.Text = "전체 회원: " + _CM(ALL_HW) + " 명    검색: " + _CM(FIND_HW) + " 명";
        }

        private void MSG(string s)
        {
            // Shows only the text before the first '^', so "저장 완료^2" shows "저장 완료"; with no '^'
            // the whole text shows.
            MessageBox.Show(s.Split('^')[0]);
        }

        private string _SMS_TEL_NUM(string s)
        {
            // Keeps ASCII digits only: "010-1234-5678" becomes "01012345678", and null gives an
            // empty string.
            if (s == null) return "";
            string text = "";
            foreach (char c in s)
            {
                if (c >= '0' && c <= '9') text += c.ToString();
            }
            return text;
        }

        private double _D(string s)
        {
            int num = 0;
            string text = "";
            while (num < s.Length)
            {
                // Keeps digits, minus signs and dots, so "10,000원" becomes "10000" and parses to
                // 10000.
                if (s[num] == '1' || s[num] == '2' || s[num] == '3' || s[num] == '4' || s[num] == '5' || s[num] == '6' || s[num] == '7' || s[num] == '8' || s[num] == '9' || s[num] == '0' || s[num] == '-' || s[num] == '.')
                {
                    text += s[num].ToString();
                }
                num++;
            }
            s = text;
            // An empty result, or one longer than 15 characters, yields 0 without parsing.
            if (s.Length > 15 || s.Length == 0)
            {
                return 0.0;
            }
            return Convert.ToDouble(s);
        }

        private double _i(TextBox t)
        {
            return _D(t.Text);
        }

        private string _CM(double d)
        {
            // Rounds to a whole number with the culture's group separator: 12500.4 gives "12,500"
            // in a culture using commas.
            return d.ToString("#,##0");
        }

        /// <summary>
        /// Menu renderer that fills a selected or pressed item with the given colour and draws its
        /// text in white; other items keep their own colours.
        /// </summary>
        private sealed class MenuSelectionRenderer : ToolStripProfessionalRenderer
        {
            private readonly Color selectedBackColor;

            public MenuSelectionRenderer(Color selectedBackColor)
            {
                this.selectedBackColor = selectedBackColor;
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Item graphics use item-local coordinates, so the fill starts at the origin.
                var rect = new Rectangle(Point.Empty, e.Item.Size);
                var background = e.Item.BackColor;

                using (var brush = new SolidBrush(e.Item.Selected || (e.Item is ToolStripMenuItem menuItem && menuItem.Pressed)
                    ? selectedBackColor
                    : background))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Uses the same test as the background fill so text and background highlight
                // together.
                bool highlighted = e.Item.Selected || (e.Item is ToolStripMenuItem menuItem && menuItem.Pressed);
                e.TextColor = highlighted ? Color.White : e.Item.ForeColor;
                base.OnRenderItemText(e);
            }
        }
    }

    static class Program
    {
        /// <summary>
        /// WinForms controls and the clipboard need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
