/*
 * Edits the program's settings, which live in one INI-style file and are reached through Win32
 * profile calls. The settings cover print offsets and fonts for two paper forms, a password, two
 * on/off options and SMS account values. Load runs DLG_START, which reads every key from section
 * "A" into the controls and uses a default when a key is absent; closing the form runs DLG_EXIT,
 * which writes every control back. The four HW_SMS values pass through Encrypt and Decrypt, which
 * share one AES key derived from a fixed password and salt. Entering a font name box opens a
 * shared FontDialog seeded from that row and copies the choice back.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RALNORIX
{
    public class Form_SETUP : Form
    {
        /// <summary>
        /// The three kernel32 imports read and write keys in the file at fn, and every key this
        /// form uses lives in section "A".
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// GetPrivateProfileInt returns nDefault when the key or the file is missing, so a new
        /// install starts with every checkbox unchecked.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileInt")]
        public static extern uint GetPrivateProfileInt(string lpAppName, string lpKeyName, int nDefault, string lpFileName);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder retVal, int size, string lpFileName);

        /// <summary>
        /// km_x, km_y and km_kk hold position values for the first form (groupBox1), and the sk_*
        /// controls repeat the same layout for the second form. The form's own note gives the unit
        /// as 100 per centimetre and allows negative values.
        /// </summary>
        private TextBox km_x;

        private Label label2;

        private Label label3;

        private Label label4;

        private TextBox km_y;

        private TextBox km_kk;

        /// <summary>
        /// Each form has two font rows. km_font, km_font_s and km_font_b hold the name, size text
        /// and bold flag of the first row, and the *2 controls hold the second row; the font
        /// handlers read and write all three together.
        /// </summary>
        private TextBox km_font;

        private TextBox km_font_s;

        private Label label5;

        private Label label6;

        private Label label7;

        private Label label8;

        private GroupBox groupBox1;

        private Label label1;

        private Label label9;

        private Label label10;

        private Label label11;

        private Label label13;

        private Label label14;

        private TextBox sk_font_s;

        private TextBox sk_kk;

        private TextBox sk_font;

        private TextBox sk_y;

        private TextBox sk_x;

        private GroupBox groupBox2;

        private Button button10;

        /// <summary>
        /// One FontDialog serves all four font rows. Each handler overwrites its Font before
        /// showing it, so no choice carries over from one row to the next.
        /// </summary>
        private FontDialog fontD;

        private TextBox km_font2;

        private TextBox km_font_s2;

        private Label label15;

        private Label label16;

        private Label label17;

        private TextBox sk_font2;

        private TextBox sk_font_s2;

        private Label label19;

        private Label label20;

        private Label label12;

        private Label label18;

        private Label label21;

        private Label label22;

        private CheckBox km_font_b;

        private CheckBox km_font_b2;

        private CheckBox sk_font_b;

        private CheckBox sk_font_b2;

        private Label label23;

        private Label label24;

        private Label label25;

        private GroupBox groupBox3;

        /// <summary>
        /// PASS masks its text with the system password character and is loaded and saved like the
        /// other keys.
        /// </summary>
        private TextBox PASS;

        private CheckBox checkBox1;

        private CheckBox checkBox2;

        private Label label26;

        private Label label27;

        private CheckBox CK_JUN;

        private Label label28;

        private Label label29;

        private CheckBox CK_MEMO;

        private GroupBox groupBox4;

        private Label label30;

        private Label label32;

        private Label label33;

        private Label label31;

        /// <summary>
        /// HW_SMS1 to HW_SMS3 and HW_SMS5 are the only values stored encrypted. HW_SMS2 and HW_SMS3
        /// also mask their text with '*'.
        /// </summary>
        private TextBox HW_SMS3;

        private TextBox HW_SMS2;

        private TextBox HW_SMS1;

        private TextBox HW_SMS5;

        private Label label34;

        private Button button1;

        private Button SMS_ADD;

        /// <summary>
        /// sm must be initialised before fn, which calls it. Static field initialisers run in
        /// textual order, so swapping these two lines would give fn a null sm and throw during type
        /// initialisation.
        /// </summary>
        private static SM sm = new SM();

        /// <summary>
        /// Settings file path: the value of sm.PrgStartPath with "_SETUP.TMD" appended. It is
        /// computed once per process, and every read, write and reset uses it.
        /// </summary>
        private static string fn = sm.PrgStartPath() + "_SETUP.TMD";

        /// <summary>
        /// Input to DeriveKeyFromPassword. Encrypt and Decrypt must see the same value, or stored
        /// HW_SMS entries decrypt to an empty string.
        /// </summary>
        private static readonly string EncryptionPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        private IContainer components = null;

        public Form_SETUP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty handler attached to many labels' Click events, so clicking those labels does
        /// nothing.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes the settings file and then ends the process at once. Environment.Exit skips
        /// FormClosing, so DLG_EXIT never runs and the file is not rewritten from the current
        /// controls; the next start therefore sees only defaults. If the file does not exist,
        /// nothing happens and no message is shown.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            if (File.Exists(fn))
            {
                try
                {
                    File.Delete(fn);
                    MessageBox.Show("설정 초기화 되었습니다.");
                    Environment.Exit(0);
                }
                catch (IOException ex)
                {
                    // An IOException, such as a locked file, leaves both the file and the program
                    // in place and shows the exception text.
                    MessageBox.Show("주위 설정 초기화 되지 안았습니다.   " + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Every way of closing, including the title-bar button, saves the controls through
        /// DLG_EXIT.
        /// </summary>
        private void Form_SETUP_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.DLG_EXIT();
        }

        /// <summary>
        /// One StringBuilder is reused for every read: each GetPrivateProfileString call overwrites
        /// its contents, and ToString copies the value into a control before the next read.
        /// Defaults are "0" for positions, the form's own UI font name for fonts, 9 for small rows,
        /// 13 for large rows, and empty for PASS and the SMS keys.
        /// </summary>
        private void DLG_START(object sender, EventArgs e)
        {
            StringBuilder stringBuilder = new StringBuilder(255);
            Form_SETUP.GetPrivateProfileString("A", "km_x", "0", stringBuilder, 300, Form_SETUP.fn);
            this.km_x.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "km_y", "0", stringBuilder, 300, Form_SETUP.fn);
            this.km_y.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "km_kk", "0", stringBuilder, 300, Form_SETUP.fn);
            this.km_kk.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "km_font", "맑은 고딕", stringBuilder, 300, Form_SETUP.fn);
            this.km_font.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "km_font_s", "9", stringBuilder, 300, Form_SETUP.fn);
            this.km_font_s.Text = stringBuilder.ToString();
            // Flags are read as integers, and only exactly 1 checks a box; 0, a missing key or any
            // other number leaves it unchecked.
            uint privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "km_font_b", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.km_font_b.Checked = true;
            }
            Form_SETUP.GetPrivateProfileString("A", "km_font2", "맑은 고딕", stringBuilder, 300, Form_SETUP.fn);
            this.km_font2.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "km_font_s2", "13", stringBuilder, 300, Form_SETUP.fn);
            this.km_font_s2.Text = stringBuilder.ToString();
            privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "km_font_b2", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.km_font_b2.Checked = true;
            }
            Form_SETUP.GetPrivateProfileString("A", "sk_x", "0", stringBuilder, 300, Form_SETUP.fn);
            this.sk_x.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "sk_y", "0", stringBuilder, 300, Form_SETUP.fn);
            this.sk_y.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "sk_kk", "0", stringBuilder, 300, Form_SETUP.fn);
            this.sk_kk.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "sk_font", "맑은 고딕", stringBuilder, 300, Form_SETUP.fn);
            this.sk_font.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "sk_font_s", "9", stringBuilder, 300, Form_SETUP.fn);
            this.sk_font_s.Text = stringBuilder.ToString();
            privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "sk_font_b", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.sk_font_b.Checked = true;
            }
            Form_SETUP.GetPrivateProfileString("A", "sk_font2", "맑은 고딕", stringBuilder, 300, Form_SETUP.fn);
            this.sk_font2.Text = stringBuilder.ToString();
            Form_SETUP.GetPrivateProfileString("A", "sk_font_s2", "13", stringBuilder, 300, Form_SETUP.fn);
            this.sk_font_s2.Text = stringBuilder.ToString();
            privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "sk_font_b2", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.sk_font_b2.Checked = true;
            }
            Form_SETUP.GetPrivateProfileString("A", "PASS", "", stringBuilder, 300, Form_SETUP.fn);
            this.PASS.Text = stringBuilder.ToString();
            privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "CK_JUN", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.CK_JUN.Checked = true;
            }
            privateProfileInt = Form_SETUP.GetPrivateProfileInt("A", "CK_MEMO", 0, Form_SETUP.fn);
            if (privateProfileInt == 1)
            {
                this.CK_MEMO.Checked = true;
            }
            // A missing SMS key yields "", which Decrypt returns unchanged. A value that fails to
            // decrypt also shows as an empty box, and closing the form then saves it back as
            // empty.
            Form_SETUP.GetPrivateProfileString("A", "HW_SMS1", "", stringBuilder, 300, Form_SETUP.fn);
            HW_SMS1.Text = this.Decrypt(stringBuilder.ToString());
            Form_SETUP.GetPrivateProfileString("A", "HW_SMS2", "", stringBuilder, 300, Form_SETUP.fn);
            HW_SMS2.Text = this.Decrypt(stringBuilder.ToString());
            Form_SETUP.GetPrivateProfileString("A", "HW_SMS3", "", stringBuilder, 300, Form_SETUP.fn);
            HW_SMS3.Text = this.Decrypt(stringBuilder.ToString());
            Form_SETUP.GetPrivateProfileString("A", "HW_SMS5", "", stringBuilder, 300, Form_SETUP.fn);
            HW_SMS5.Text = this.Decrypt(stringBuilder.ToString());
        }

        /// <summary>
        /// Writes every control to the file whether or not it changed. Text boxes are written
        /// exactly as typed, with no numeric check.
        /// </summary>
        private void DLG_EXIT()
        {
            WritePrivateProfileString("A", "km_x", this.km_x.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "km_y", this.km_y.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "km_kk", this.km_kk.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "km_font", this.km_font.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "km_font_s", this.km_font_s.Text, Form_SETUP.fn);
            long num;
            // Checkbox states are stored as "1" or "0", the values DLG_START tells apart. num is
            // reused for each flag.
            if (this.km_font_b.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "km_font_b", num.ToString(), Form_SETUP.fn);
            WritePrivateProfileString("A", "km_font2", this.km_font2.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "km_font_s2", this.km_font_s2.Text, Form_SETUP.fn);
            if (this.km_font_b2.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "km_font_b2", num.ToString(), Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_x", this.sk_x.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_y", this.sk_y.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_kk", this.sk_kk.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_font", this.sk_font.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_font_s", this.sk_font_s.Text, Form_SETUP.fn);
            if (this.sk_font_b.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "sk_font_b", num.ToString(), Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_font2", this.sk_font2.Text, Form_SETUP.fn);
            WritePrivateProfileString("A", "sk_font_s2", this.sk_font_s2.Text, Form_SETUP.fn);
            if (this.sk_font_b2.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "sk_font_b2", num.ToString(), Form_SETUP.fn);
            WritePrivateProfileString("A", "PASS", this.PASS.Text, Form_SETUP.fn);
            if (this.CK_JUN.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "CK_JUN", num.ToString(), Form_SETUP.fn);
            if (this.CK_MEMO.Checked)
            {
                num = 1L;
            }
            else
            {
                num = 0L;
            }
            WritePrivateProfileString("A", "CK_MEMO", num.ToString(), Form_SETUP.fn);
            // Only the SMS values go through Encrypt, and an empty box stays empty instead of
            // becoming ciphertext.
            WritePrivateProfileString("A", "HW_SMS1", this.Encrypt(this.HW_SMS1.Text), Form_SETUP.fn);
            WritePrivateProfileString("A", "HW_SMS2", this.Encrypt(this.HW_SMS2.Text), Form_SETUP.fn);
            WritePrivateProfileString("A", "HW_SMS3", this.Encrypt(this.HW_SMS3.Text), Form_SETUP.fn);
            WritePrivateProfileString("A", "HW_SMS5", this.Encrypt(this.HW_SMS5.Text), Form_SETUP.fn);
        }

        /// <summary>
        /// Uses AES with the CBC mode and PKCS7 padding that Aes.Create defaults to, the derived
        /// 32-byte key and a fixed IV. The result is Base64 so it fits in a text profile value. For
        /// example, 5 ASCII characters become 5 UTF-8 bytes, are padded to one 16-byte block, and
        /// come out as 24 Base64 characters.
        /// </summary>
        private string Encrypt(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) return plainText;

            byte[] buffer;
            using (Aes aes = Aes.Create())
            {
                aes.Key = DeriveKeyFromPassword(EncryptionPassword);
                aes.IV = new byte[16];

                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);

                using (MemoryStream mStream = new MemoryStream())
                {
                    using (CryptoStream cStream = new CryptoStream(mStream, encryptor, CryptoStreamMode.Write))
                    {
                        using (StreamWriter sWriter = new StreamWriter(cStream))
                        {
                            sWriter.Write(plainText);
                        }
                        // The StreamWriter must be disposed before this line. Disposing it closes
                        // the CryptoStream, which writes the final padded block; reading earlier
                        // would lose that block. ToArray still works on the closed MemoryStream.
                        buffer = mStream.ToArray();
                    }
                }
            }
            return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// Reverses Encrypt with the same key and IV. Null or empty input comes back unchanged. Bad
        /// Base64, a different key and damaged padding all throw inside the try, and each yields
        /// "".
        /// </summary>
        private string Decrypt(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText)) return cipherText;

            try
            {
                byte[] buffer = Convert.FromBase64String(cipherText);
                using (Aes aes = Aes.Create())
                {
                    aes.Key = DeriveKeyFromPassword(EncryptionPassword);
                    aes.IV = new byte[16];

                    ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                    using (MemoryStream mStream = new MemoryStream(buffer))
                    {
                        using (CryptoStream cStream = new CryptoStream(mStream, decryptor, CryptoStreamMode.Read))
                        {
                            using (StreamReader sReader = new StreamReader(cStream))
                            {
                                return sReader.ReadToEnd();
                            }
                        }
                    }
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Runs PBKDF2 through Rfc2898DeriveBytes: 10000 iterations of its default HMAC-SHA1 over
        /// the password and a fixed UTF-8 salt. The 32 bytes form an AES-256 key. Because password
        /// and salt are fixed, every call yields the same key, which lets Decrypt read what Encrypt
        /// wrote, and every call repeats all 10000 iterations.
        /// </summary>
        private byte[] DeriveKeyFromPassword(string password)
        {
            using (Rfc2898DeriveBytes pwDeriveBytes = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes("SALT_PLACEHOLDER"), 10000))
            {
                return pwDeriveBytes.GetBytes(32);
            }
        }

        /// <summary>
        /// Keeps only digits, '-' and '.', in their original order. For example, "-1,2 cm" becomes
        /// "-12". A null argument throws.
        /// </summary>
        private string _S(string s)
        {
            int num = 0;
            string text = "";
            while (num < s.Length)
            {
                if (s[num] == '1' || s[num] == '2' || s[num] == '3' || s[num] == '4' || s[num] == '5' || s[num] == '6' || s[num] == '7' || s[num] == '8' || s[num] == '9' || s[num] == '0' || s[num] == '-' || s[num] == '.')
                {
                    text += s[num].ToString();
                }
                num++;
            }
            return text;
        }

        private double _D(string s)
        {
            int num = 0;
            string text = "";
            while (num < s.Length)
            {
                if (s[num] == '1' || s[num] == '2' || s[num] == '3' || s[num] == '4' || s[num] == '5' || s[num] == '6' || s[num] == '7' || s[num] == '8' || s[num] == '9' || s[num] == '0' || s[num] == '-' || s[num] == '.')
                {
                    text += s[num].ToString();
                }
                num++;
            }
            s = text;
            if (s.Length > 15)
            {
                return 0.0;
            }

            if (s.Length == 0)
            {
                return 0.0;
            }

            return Convert.ToDouble(s);
        }

        private string _S(double i)
        {
            return Convert.ToString(i);
        }

        /// <summary>
        /// Narrows _D's result to float for Font sizes, so empty or non-numeric text gives 0.
        /// </summary>
        private float _F(string s)
        {
            return (float)_D(s);
        }

        /// <summary>
        /// Uses the same filter and length rules as _D and parses as double. The value is then
        /// truncated toward zero through a short before widening to int: "12.9" gives 12 and "-3.7"
        /// gives -3.
        /// </summary>
        private int _i(string s)
        {
            int num = 0;
            string text = "";
            while (num < s.Length)
            {
                if (s[num] == '1' || s[num] == '2' || s[num] == '3' || s[num] == '4' || s[num] == '5' || s[num] == '6' || s[num] == '7' || s[num] == '8' || s[num] == '9' || s[num] == '0' || s[num] == '-' || s[num] == '.')
                {
                    text += s[num].ToString();
                }
                num++;
            }
            s = text;
            if (s.Length > 15)
            {
                return 0;
            }

            if (s.Length == 0)
            {
                return 0;
            }

            return (short)Convert.ToDouble(s);
        }

        /// <summary>
        /// Runs when km_font gains focus. The size is clamped to at least 1 because the Font
        /// constructor rejects sizes of zero or less, which _F returns for an empty box.
        /// ShowDialog's result is ignored; on Cancel, fontD.Font still holds the seeded font, so
        /// the three controls are rewritten with the same name, size and bold state.
        /// </summary>
        private void km_font_Enter(object sender, EventArgs e)
        {
            Font font;
            if (this.km_font_b.Checked)
            {
                font = new Font(this.km_font.Text, Math.Max(this._F(this.km_font_s.Text), 1F), FontStyle.Bold);
            }
            else
            {
                font = new Font(this.km_font.Text, Math.Max(this._F(this.km_font_s.Text), 1F));
            }
            this.fontD.Font = font;
            this.fontD.ShowDialog();
            font = this.fontD.Font;
            this.km_font_b.Checked = font.Bold;
            this.km_font.Text = font.Name;
            // The size goes back as text, for example 9.75 becomes "9.75", and _F parses it again
            // on the next entry or wherever the setting is read.
            this.km_font_s.Text = font.Size.ToString();
        }

        /// <summary>
        /// Same steps as km_font_Enter for the first form's large-text row, bound to km_font2's
        /// Enter event.
        /// </summary>
        private void km_font_Enter2(object sender, EventArgs e)
        {
            Font font;
            if (this.km_font_b2.Checked)
            {
                font = new Font(this.km_font2.Text, Math.Max(this._F(this.km_font_s2.Text), 1F), FontStyle.Bold);
            }
            else
            {
                font = new Font(this.km_font2.Text, Math.Max(this._F(this.km_font_s2.Text), 1F));
            }
            this.fontD.Font = font;
            this.fontD.ShowDialog();
            font = this.fontD.Font;
            this.km_font_b2.Checked = font.Bold;
            this.km_font2.Text = font.Name;
            this.km_font_s2.Text = font.Size.ToString();
        }

        /// <summary>
        /// Same steps for the second form's small-text row.
        /// </summary>
        private void sk_font_Enter(object sender, EventArgs e)
        {
            Font font;
            if (this.sk_font_b.Checked)
            {
                font = new Font(this.sk_font.Text, Math.Max(this._F(this.sk_font_s.Text), 1F), FontStyle.Bold);
            }
            else
            {
                font = new Font(this.sk_font.Text, Math.Max(this._F(this.sk_font_s.Text), 1F));
            }
            this.fontD.Font = font;
            this.fontD.ShowDialog();
            font = this.fontD.Font;
            this.sk_font_b.Checked = font.Bold;
            this.sk_font.Text = font.Name;
            this.sk_font_s.Text = font.Size.ToString();
        }

        /// <summary>
        /// Same steps for the second form's large-text row.
        /// </summary>
        private void sk_font_Enter2(object sender, EventArgs e)
        {
            Font font;
            if (this.sk_font_b2.Checked)
            {
                font = new Font(this.sk_font2.Text, Math.Max(this._F(this.sk_font_s2.Text), 1F), FontStyle.Bold);
            }
            else
            {
                font = new Font(this.sk_font2.Text, Math.Max(this._F(this.sk_font_s2.Text), 1F));
            }
            this.fontD.Font = font;
            this.fontD.ShowDialog();
            font = this.fontD.Font;
            this.sk_font_b2.Checked = font.Bold;
            this.sk_font2.Text = font.Name;
            this.sk_font_s2.Text = font.Size.ToString();
        }

        /// <summary>
        /// Save button. Close raises FormClosing, which runs DLG_EXIT again with the same values,
        /// so the file is written twice with identical content.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DLG_EXIT();

            Close();
        }

        /// <summary>
        /// Clears TopMost before handing a fixed address to sm.OpenPage; otherwise the form would
        /// keep staying in front of other windows.
        /// </summary>
        private void SMS_ADD_Click(object sender, EventArgs e)
        {
            TopMost = false;
            sm.OpenPage("https://vendor.example/SMS/SMSCHARGE.html");
        }

        /// <summary>
        /// Disposes the designer container; controls held in Controls are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control and wires the handlers: Load runs DLG_START,
        /// FormClosing runs DLG_EXIT, and each font name box's Enter event runs its font handler.
        /// The four group boxes and the form suspend layout while controls are added and resume it
        /// at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.km_x = new TextBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.km_y = new TextBox();
            this.km_kk = new TextBox();
            this.km_font = new TextBox();
            this.km_font_s = new TextBox();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.groupBox1 = new GroupBox();
            this.km_font_b = new CheckBox();
            this.km_font_b2 = new CheckBox();
            this.label1 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.sk_font_s = new TextBox();
            this.sk_kk = new TextBox();
            this.sk_font = new TextBox();
            this.sk_y = new TextBox();
            this.sk_x = new TextBox();
            this.groupBox2 = new GroupBox();
            this.sk_font_b = new CheckBox();
            this.sk_font_b2 = new CheckBox();
            this.label21 = new Label();
            this.label22 = new Label();
            this.button10 = new Button();
            this.fontD = new FontDialog();
            this.km_font2 = new TextBox();
            this.km_font_s2 = new TextBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.sk_font2 = new TextBox();
            this.sk_font_s2 = new TextBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label12 = new Label();
            this.label18 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.groupBox3 = new GroupBox();
            this.PASS = new TextBox();
            this.label27 = new Label();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.label26 = new Label();
            this.CK_JUN = new CheckBox();
            this.label28 = new Label();
            this.label29 = new Label();
            this.CK_MEMO = new CheckBox();
            this.groupBox4 = new GroupBox();
            this.HW_SMS5 = new TextBox();
            this.HW_SMS3 = new TextBox();
            this.HW_SMS2 = new TextBox();
            this.HW_SMS1 = new TextBox();
            this.label34 = new Label();
            this.label30 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label31 = new Label();
            this.button1 = new Button();
            this.SMS_ADD = new Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            base.SuspendLayout();
            this.km_x.Location = new Point(1137, 50);
            this.km_x.Name = "km_x";
            this.km_x.Size = new Size(57, 23);
            this.km_x.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Tomato;
            this.label2.Location = new Point(1105, 53);
            this.label2.Name = "label2";
            this.label2.Size = new Size(31, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "가로";
            this.label2.Click += new EventHandler(this.label1_Click);
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Tomato;
            this.label3.Location = new Point(1234, 53);
            this.label3.Name = "label3";
            this.label3.Size = new Size(31, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "상단";
            this.label3.Click += new EventHandler(this.label1_Click);
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Tomato;
            this.label4.Location = new Point(1366, 53);
            this.label4.Name = "label4";
            this.label4.Size = new Size(107, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "위아래 두용지간격";
            this.label4.Click += new EventHandler(this.label1_Click);
            this.km_y.Location = new Point(1268, 50);
            this.km_y.Name = "km_y";
            this.km_y.Size = new Size(57, 23);
            this.km_y.TabIndex = 0;
            this.km_kk.Location = new Point(1473, 50);
            this.km_kk.Name = "km_kk";
            this.km_kk.Size = new Size(57, 23);
            this.km_kk.TabIndex = 0;
            this.km_font.Location = new Point(1046, 95);
            this.km_font.Name = "km_font";
            this.km_font.Size = new Size(221, 23);
            this.km_font.TabIndex = 0;
            this.km_font.Enter += new EventHandler(this.km_font_Enter);
            this.km_font_s.Location = new Point(1336, 95);
            this.km_font_s.Name = "km_font_s";
            this.km_font_s.Size = new Size(57, 23);
            this.km_font_s.TabIndex = 0;
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.ForestGreen;
            this.label5.Location = new Point(955, 98);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "작은 글씨 폰트";
            this.label5.Click += new EventHandler(this.label1_Click);
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.ForestGreen;
            this.label6.Location = new Point(1301, 97);
            this.label6.Name = "label6";
            this.label6.Size = new Size(31, 15);
            this.label6.TabIndex = 1;
            this.label6.Text = "크기";
            this.label6.Click += new EventHandler(this.label1_Click);
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.ForestGreen;
            this.label7.Location = new Point(1432, 97);
            this.label7.Name = "label7";
            this.label7.Size = new Size(38, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "BOLD";
            this.label7.Click += new EventHandler(this.label1_Click);
            this.label8.AutoSize = true;
            this.label8.ForeColor = Color.SteelBlue;
            this.label8.Location = new Point(1012, 54);
            this.label8.Name = "label8";
            this.label8.Size = new Size(59, 15);
            this.label8.TabIndex = 1;
            this.label8.Text = "위치 설정";
            this.label8.Click += new EventHandler(this.label1_Click);
            this.groupBox1.Controls.Add(this.km_font_b);
            this.groupBox1.Controls.Add(this.km_font_b2);
            this.groupBox1.ForeColor = Color.DeepSkyBlue;
            this.groupBox1.Location = new Point(799, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(750, 172);
            this.groupBox1.TabIndex = 200;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. 거래명세표 전용용지";
            this.km_font_b.AutoSize = true;
            this.km_font_b.Location = new Point(689, 77);
            this.km_font_b.Name = "km_font_b";
            this.km_font_b.Size = new Size(15, 14);
            this.km_font_b.TabIndex = 216;
            this.km_font_b.UseVisualStyleBackColor = true;
            this.km_font_b2.AutoSize = true;
            this.km_font_b2.Location = new Point(689, 120);
            this.km_font_b2.Name = "km_font_b2";
            this.km_font_b2.Size = new Size(15, 14);
            this.km_font_b2.TabIndex = 216;
            this.km_font_b2.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.ForestGreen;
            this.label1.Location = new Point(1432, 313);
            this.label1.Name = "label1";
            this.label1.Size = new Size(38, 15);
            this.label1.TabIndex = 207;
            this.label1.Text = "BOLD";
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Tomato;
            this.label9.Location = new Point(1367, 267);
            this.label9.Name = "label9";
            this.label9.Size = new Size(107, 15);
            this.label9.TabIndex = 208;
            this.label9.Text = "위아래 두용지간격";
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.ForestGreen;
            this.label10.Location = new Point(1302, 313);
            this.label10.Name = "label10";
            this.label10.Size = new Size(31, 15);
            this.label10.TabIndex = 209;
            this.label10.Text = "크기";
            this.label11.AutoSize = true;
            this.label11.ForeColor = Color.Tomato;
            this.label11.Location = new Point(1237, 267);
            this.label11.Name = "label11";
            this.label11.Size = new Size(31, 15);
            this.label11.TabIndex = 210;
            this.label11.Text = "상단";
            this.label13.AutoSize = true;
            this.label13.ForeColor = Color.Tomato;
            this.label13.Location = new Point(1106, 267);
            this.label13.Name = "label13";
            this.label13.Size = new Size(31, 15);
            this.label13.TabIndex = 212;
            this.label13.Text = "가로";
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.SteelBlue;
            this.label14.Location = new Point(1013, 268);
            this.label14.Name = "label14";
            this.label14.Size = new Size(59, 15);
            this.label14.TabIndex = 213;
            this.label14.Text = "위치 설정";
            this.sk_font_s.Location = new Point(1337, 310);
            this.sk_font_s.Name = "sk_font_s";
            this.sk_font_s.Size = new Size(57, 23);
            this.sk_font_s.TabIndex = 202;
            this.sk_kk.Location = new Point(1474, 264);
            this.sk_kk.Name = "sk_kk";
            this.sk_kk.Size = new Size(57, 23);
            this.sk_kk.TabIndex = 203;
            this.sk_font.Location = new Point(1046, 310);
            this.sk_font.Name = "sk_font";
            this.sk_font.Size = new Size(221, 23);
            this.sk_font.TabIndex = 204;
            this.sk_font.Enter += new EventHandler(this.sk_font_Enter);
            this.sk_y.Location = new Point(1272, 264);
            this.sk_y.Name = "sk_y";
            this.sk_y.Size = new Size(57, 23);
            this.sk_y.TabIndex = 205;
            this.sk_x.Location = new Point(1139, 264);
            this.sk_x.Name = "sk_x";
            this.sk_x.Size = new Size(57, 23);
            this.sk_x.TabIndex = 206;
            this.groupBox2.Controls.Add(this.sk_font_b);
            this.groupBox2.Controls.Add(this.sk_font_b2);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.ForeColor = Color.DeepSkyBlue;
            this.groupBox2.Location = new Point(799, 231);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(750, 171);
            this.groupBox2.TabIndex = 214;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "2. 세금계산서 전용용지";
            this.sk_font_b.AutoSize = true;
            this.sk_font_b.Location = new Point(690, 86);
            this.sk_font_b.Name = "sk_font_b";
            this.sk_font_b.Size = new Size(15, 14);
            this.sk_font_b.TabIndex = 216;
            this.sk_font_b.UseVisualStyleBackColor = true;
            this.sk_font_b2.AutoSize = true;
            this.sk_font_b2.Location = new Point(689, 123);
            this.sk_font_b2.Name = "sk_font_b2";
            this.sk_font_b2.Size = new Size(15, 14);
            this.sk_font_b2.TabIndex = 216;
            this.sk_font_b2.UseVisualStyleBackColor = true;
            this.label21.AutoSize = true;
            this.label21.ForeColor = Color.ForestGreen;
            this.label21.Location = new Point(154, 82);
            this.label21.Name = "label21";
            this.label21.Size = new Size(87, 15);
            this.label21.TabIndex = 1;
            this.label21.Text = "작은 글씨 폰트";
            this.label21.Click += new EventHandler(this.label1_Click);
            this.label22.AutoSize = true;
            this.label22.ForeColor = Color.ForestGreen;
            this.label22.Location = new Point(165, 123);
            this.label22.Name = "label22";
            this.label22.Size = new Size(75, 15);
            this.label22.TabIndex = 1;
            this.label22.Text = "큰 글씨 폰트";
            this.label22.Click += new EventHandler(this.label1_Click);
            this.button10.BackColor = Color.FromArgb(79, 172, 254);
            this.button10.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.button10.FlatStyle = FlatStyle.Flat;
            this.button10.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.button10.ForeColor = Color.White;
            this.button10.Location = new Point(1318, 659);
            this.button10.Name = "button10";
            this.button10.Size = new Size(110, 49);
            this.button10.TabIndex = 215;
            this.button10.Text = "설정 초기화";
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new EventHandler(this.button10_Click);
            this.km_font2.Location = new Point(1046, 137);
            this.km_font2.Name = "km_font2";
            this.km_font2.Size = new Size(221, 23);
            this.km_font2.TabIndex = 0;
            this.km_font2.Enter += new EventHandler(this.km_font_Enter2);
            this.km_font_s2.Location = new Point(1336, 137);
            this.km_font_s2.Name = "km_font_s2";
            this.km_font_s2.Size = new Size(57, 23);
            this.km_font_s2.TabIndex = 0;
            this.label15.AutoSize = true;
            this.label15.ForeColor = Color.ForestGreen;
            this.label15.Location = new Point(966, 139);
            this.label15.Name = "label15";
            this.label15.Size = new Size(75, 15);
            this.label15.TabIndex = 1;
            this.label15.Text = "큰 글씨 폰트";
            this.label15.Click += new EventHandler(this.label1_Click);
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.ForestGreen;
            this.label16.Location = new Point(1301, 139);
            this.label16.Name = "label16";
            this.label16.Size = new Size(31, 15);
            this.label16.TabIndex = 1;
            this.label16.Text = "크기";
            this.label16.Click += new EventHandler(this.label1_Click);
            this.label17.AutoSize = true;
            this.label17.ForeColor = Color.ForestGreen;
            this.label17.Location = new Point(1432, 139);
            this.label17.Name = "label17";
            this.label17.Size = new Size(38, 15);
            this.label17.TabIndex = 1;
            this.label17.Text = "BOLD";
            this.label17.Click += new EventHandler(this.label1_Click);
            this.sk_font2.Location = new Point(1046, 349);
            this.sk_font2.Name = "sk_font2";
            this.sk_font2.Size = new Size(221, 23);
            this.sk_font2.TabIndex = 204;
            this.sk_font2.Enter += new EventHandler(this.sk_font_Enter2);
            this.sk_font_s2.Location = new Point(1337, 349);
            this.sk_font_s2.Name = "sk_font_s2";
            this.sk_font_s2.Size = new Size(57, 23);
            this.sk_font_s2.TabIndex = 202;
            this.label19.AutoSize = true;
            this.label19.ForeColor = Color.ForestGreen;
            this.label19.Location = new Point(1302, 352);
            this.label19.Name = "label19";
            this.label19.Size = new Size(31, 15);
            this.label19.TabIndex = 209;
            this.label19.Text = "크기";
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.ForestGreen;
            this.label20.Location = new Point(1432, 352);
            this.label20.Name = "label20";
            this.label20.Size = new Size(38, 15);
            this.label20.TabIndex = 207;
            this.label20.Text = "BOLD";
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.ForestGreen;
            this.label12.Location = new Point(955, 313);
            this.label12.Name = "label12";
            this.label12.Size = new Size(87, 15);
            this.label12.TabIndex = 1;
            this.label12.Text = "작은 글씨 폰트";
            this.label12.Click += new EventHandler(this.label1_Click);
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.ForestGreen;
            this.label18.Location = new Point(966, 354);
            this.label18.Name = "label18";
            this.label18.Size = new Size(75, 15);
            this.label18.TabIndex = 1;
            this.label18.Text = "큰 글씨 폰트";
            this.label18.Click += new EventHandler(this.label1_Click);
            this.label23.AutoSize = true;
            this.label23.ForeColor = Color.DeepPink;
            this.label23.Location = new Point(810, 415);
            this.label23.Name = "label23";
            this.label23.Size = new Size(324, 15);
            this.label23.TabIndex = 216;
            this.label23.Text = "100 이 1 cm 이고 - 음수도 사용하여 입력할수도 있습니다.";
            this.label24.AutoSize = true;
            this.label24.Font = new Font("맑은 고딕", 8f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.label24.ForeColor = Color.DeepPink;
            this.label24.Location = new Point(810, 453);
            this.label24.Name = "label24";
            this.label24.Size = new Size(253, 13);
            this.label24.TabIndex = 216;
            this.label24.Text = "삼성프린터등의 에코 모드는 축소 복사를 합니다. ";
            this.label25.AutoSize = true;
            this.label25.Font = new Font("맑은 고딕", 8f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.label25.ForeColor = Color.DeepPink;
            this.label25.Location = new Point(810, 478);
            this.label25.Name = "label25";
            this.label25.Size = new Size(331, 13);
            this.label25.TabIndex = 216;
            this.label25.Text = "삼성 에코 모드는 윈도우 제어판에서 끈 후에 인쇄를 권장합니다. ";
            this.groupBox3.Controls.Add(this.PASS);
            this.groupBox3.Controls.Add(this.label27);
            this.groupBox3.Controls.Add(this.checkBox1);
            this.groupBox3.Controls.Add(this.checkBox2);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.ForeColor = Color.DeepSkyBlue;
            this.groupBox3.Location = new Point(434, 481);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(341, 108);
            this.groupBox3.TabIndex = 217;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "5. 패스워드";
            this.PASS.Location = new Point(101, 41);
            this.PASS.Name = "PASS";
            this.PASS.Size = new Size(221, 23);
            this.PASS.TabIndex = 217;
            this.PASS.UseSystemPasswordChar = true;
            this.label27.AutoSize = true;
            this.label27.Font = new Font("맑은 고딕", 8f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.label27.ForeColor = Color.DeepPink;
            this.label27.Location = new Point(18, 78);
            this.label27.Name = "label27";
            this.label27.Size = new Size(304, 13);
            this.label27.TabIndex = 216;
            this.label27.Text = "패스워드를 입력하시면 시작시 패스워드를 입력해야 됩니다.";
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(690, 86);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(15, 14);
            this.checkBox1.TabIndex = 216;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(689, 123);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(15, 14);
            this.checkBox2.TabIndex = 216;
            this.checkBox2.UseVisualStyleBackColor = true;
            this.label26.AutoSize = true;
            this.label26.ForeColor = Color.ForestGreen;
            this.label26.Location = new Point(29, 44);
            this.label26.Name = "label26";
            this.label26.Size = new Size(59, 15);
            this.label26.TabIndex = 1;
            this.label26.Text = "패스 워드";
            this.CK_JUN.AutoSize = true;
            this.CK_JUN.Location = new Point(1534, 415);
            this.CK_JUN.Name = "CK_JUN";
            this.CK_JUN.Size = new Size(15, 14);
            this.CK_JUN.TabIndex = 219;
            this.CK_JUN.UseVisualStyleBackColor = true;
            this.label28.AutoSize = true;
            this.label28.ForeColor = Color.ForestGreen;
            this.label28.Location = new Point(1399, 415);
            this.label28.Name = "label28";
            this.label28.Size = new Size(128, 15);
            this.label28.TabIndex = 218;
            this.label28.Text = "3. 금액 9 원 이하 절삭";
            this.label29.AutoSize = true;
            this.label29.ForeColor = Color.ForestGreen;
            this.label29.Location = new Point(1382, 441);
            this.label29.Name = "label29";
            this.label29.Size = new Size(145, 15);
            this.label29.TabIndex = 218;
            this.label29.Text = "4. 거래처원장에 메모인쇄";
            this.CK_MEMO.AutoSize = true;
            this.CK_MEMO.Location = new Point(1534, 441);
            this.CK_MEMO.Name = "CK_MEMO";
            this.CK_MEMO.Size = new Size(15, 14);
            this.CK_MEMO.TabIndex = 219;
            this.CK_MEMO.UseVisualStyleBackColor = true;
            this.groupBox4.Controls.Add(this.SMS_ADD);
            this.groupBox4.Controls.Add(this.HW_SMS5);
            this.groupBox4.Controls.Add(this.HW_SMS3);
            this.groupBox4.Controls.Add(this.HW_SMS2);
            this.groupBox4.Controls.Add(this.HW_SMS1);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.label30);
            this.groupBox4.Controls.Add(this.label32);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.label31);
            this.groupBox4.ForeColor = Color.DeepSkyBlue;
            this.groupBox4.Location = new Point(25, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(750, 225);
            this.groupBox4.TabIndex = 200;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SMS 문자 발송 설정";
            this.HW_SMS5.Location = new Point(135, 150);
            this.HW_SMS5.Name = "HW_SMS5";
            this.HW_SMS5.Size = new Size(153, 23);
            this.HW_SMS5.TabIndex = 0;
            this.HW_SMS3.Location = new Point(135, 113);
            this.HW_SMS3.Name = "HW_SMS3";
            this.HW_SMS3.PasswordChar = '*';
            this.HW_SMS3.Size = new Size(221, 23);
            this.HW_SMS3.TabIndex = 0;
            this.HW_SMS2.Location = new Point(135, 75);
            this.HW_SMS2.Name = "HW_SMS2";
            this.HW_SMS2.PasswordChar = '*';
            this.HW_SMS2.Size = new Size(221, 23);
            this.HW_SMS2.TabIndex = 0;
            this.HW_SMS1.Location = new Point(135, 35);
            this.HW_SMS1.Name = "HW_SMS1";
            this.HW_SMS1.Size = new Size(221, 23);
            this.HW_SMS1.TabIndex = 0;
            this.label34.AutoSize = true;
            this.label34.ForeColor = Color.ForestGreen;
            this.label34.Location = new Point(29, 154);
            this.label34.Name = "label34";
            this.label34.Size = new Size(95, 15);
            this.label34.TabIndex = 1;
            this.label34.Text = "보내는 전화번호";
            this.label34.Click += new EventHandler(this.label1_Click);
            this.label30.AutoSize = true;
            this.label30.ForeColor = Color.ForestGreen;
            this.label30.Location = new Point(31, 38);
            this.label30.Name = "label30";
            this.label30.Size = new Size(93, 15);
            this.label30.TabIndex = 1;
            this.label30.Text = "아이디 serviceId";
            this.label30.Click += new EventHandler(this.label1_Click);
            this.label32.AutoSize = true;
            this.label32.ForeColor = Color.ForestGreen;
            this.label32.Location = new Point(15, 114);
            this.label32.Name = "label32";
            this.label32.Size = new Size(109, 15);
            this.label32.TabIndex = 1;
            this.label32.Text = "보안패스 secretKey";
            this.label32.Click += new EventHandler(this.label1_Click);
            this.label33.AutoSize = true;
            this.label33.Font = new Font("맑은 고딕", 8f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.label33.ForeColor = Color.DeepPink;
            this.label33.Location = new Point(132, 190);
            this.label33.Name = "label33";
            this.label33.Size = new Size(265, 13);
            this.label33.TabIndex = 216;
            this.label33.Text = "SMS 문자 발송 문의 사항 안내전화    02-000-0000 ";
            this.label31.AutoSize = true;
            this.label31.ForeColor = Color.ForestGreen;
            this.label31.Location = new Point(36, 77);
            this.label31.Name = "label31";
            this.label31.Size = new Size(88, 15);
            this.label31.TabIndex = 1;
            this.label31.Text = "패스 accessKey";
            this.label31.Click += new EventHandler(this.label1_Click);
            this.button1.BackColor = Color.FromArgb(252, 96, 96);
            this.button1.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.button1.ForeColor = Color.White;
            this.button1.Location = new Point(1435, 659);
            this.button1.Name = "button1";
            this.button1.Size = new Size(110, 49);
            this.button1.TabIndex = 215;
            this.button1.Text = "●     저장";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.SMS_ADD.BackColor = Color.FromArgb(79, 172, 254);
            this.SMS_ADD.FlatAppearance.BorderColor = Color.FromArgb(64, 64, 64);
            this.SMS_ADD.FlatStyle = FlatStyle.Flat;
            this.SMS_ADD.Font = new Font("맑은 고딕", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.SMS_ADD.ForeColor = Color.White;
            this.SMS_ADD.Location = new Point(576, 154);
            this.SMS_ADD.Name = "SMS_ADD";
            this.SMS_ADD.Size = new Size(155, 49);
            this.SMS_ADD.TabIndex = 220;
            this.SMS_ADD.Text = "SMS 문자 코인 충전";
            this.SMS_ADD.UseVisualStyleBackColor = false;
            this.SMS_ADD.Click += new EventHandler(this.SMS_ADD_Click);
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(1565, 744);
            base.Controls.Add(this.CK_MEMO);
            base.Controls.Add(this.CK_JUN);
            base.Controls.Add(this.label29);
            base.Controls.Add(this.label28);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.label25);
            base.Controls.Add(this.label24);
            base.Controls.Add(this.label23);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.button10);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.label19);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.sk_font_s2);
            base.Controls.Add(this.label14);
            base.Controls.Add(this.sk_font_s);
            base.Controls.Add(this.sk_font2);
            base.Controls.Add(this.sk_kk);
            base.Controls.Add(this.sk_font);
            base.Controls.Add(this.sk_y);
            base.Controls.Add(this.sk_x);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.label17);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label16);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label18);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.km_font_s2);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.km_font_s);
            base.Controls.Add(this.km_font2);
            base.Controls.Add(this.km_kk);
            base.Controls.Add(this.km_font);
            base.Controls.Add(this.km_y);
            base.Controls.Add(this.km_x);
            base.Controls.Add(this.groupBox4);
            base.Controls.Add(this.groupBox1);
            this.Font = new Font("맑은 고딕", 9f, FontStyle.Regular, GraphicsUnit.Point, 129);
            this.Margin = new Padding(3, 4, 3, 4);
            base.Name = "Form_SETUP";
            this.Text = "프로그램 설정";
            base.FormClosing += new FormClosingEventHandler(this.Form_SETUP_FormClosing);
            base.Load += new EventHandler(this.DLG_START);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
