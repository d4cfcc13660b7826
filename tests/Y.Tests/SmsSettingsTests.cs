/*
 * Drives the settings dialog and the main window through the Ui and Dialogs helpers. SaveSettings
 * writes the SMS keys to Ui.SettingsFile. Send then starts a window with member rows, enters the
 * compose box, types, clicks a send button and collects every message shown until a known one
 * appears. Most tests delete the settings file first so that they begin with no saved keys.
 * SaveSettings must run inside Ui.Run before a send that is meant to get past the settings check.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RALNORIX;
using Xunit;

namespace Y.Tests
{
    /// <summary>The settings dialog and the SMS checks that read its file.</summary>
    public class SmsSettingsTests
    {
        /// <summary>
        /// Default member row, used when Send is given no rows. Other tests pass rows of the same
        /// shape that change only the phone entry.
        /// </summary>
        static readonly object[] Kim = { "상호명", "김가게", "휴대폰번호", "010-1234-5678" };

        /// <summary>Fills the SMS keys in the settings dialog and saves them with its 저장 button.</summary>
        static void SaveSettings()
        {
            using (var setup = new Form_SETUP())
            {
                setup.Show();
                Ui.Get<TextBox>(setup, "HW_SMS1").Text = "svc-12345";
                Ui.Get<TextBox>(setup, "HW_SMS2").Text = "access-key";
                Ui.Get<TextBox>(setup, "HW_SMS3").Text = "secret-key";
                Ui.Get<TextBox>(setup, "HW_SMS5").Text = "0212345678";
                Ui.Get<TextBox>(setup, "km_x").Text = "120";
                Ui.Get<CheckBox>(setup, "CK_JUN").Checked = true;
                // button1 saves the fields. A later Form_SETUP and the send path both read the
                // saved values back from the file.
                Ui.Click(setup, "button1");
            }
        }

        /// <summary>Sends from a started window with the given text and returns the messages shown.</summary>
        static string[] Send(string button, string text, Action<Form1> prepare = null, params object[][] members)
        {
            // The messages are captured inside Ui.Run and returned once it has finished.
            string[] shown = null;
            Ui.Run(() =>
            {
                // Because members is a params array, a call without rows gets an empty array,
                // which falls back to Kim.
                using (Form1 form = Ui.Start(members.Length > 0 ? members : new[] { Kim }))
                using (var dialogs = new Dialogs().On<Form_SETUP>(f => f.Close()))
                {
                    TextBox compose = Ui.Get<TextBox>(form, "SMS_T");
                    // Entering the compose box reveals the bulk controls, as the composing test
                    // shows. This has to happen before the text and the range boxes are used.
                    Ui.Call(compose, "OnEnter", EventArgs.Empty);
                    compose.Text = text;
                    prepare?.Invoke(form);
                    Ui.Click(form, button);
                    // Every message a test expects contains one of these substrings, so the wait
                    // ends at the first message that matters, including the settings prompt. The
                    // Form_SETUP that prompt may open is closed by the handler above.
                    Ui.Until(() => dialogs.Messages.Any(m => m.Contains("충전") || m.Contains("설정") || m.Contains("입력") || m.Contains("비정상") || m.Contains("번호")));
                    shown = dialogs.Messages.ToArray();
                    form.Close();
                }
            });
            return shown;
        }

        [Fact]
        public void Settings_saved_by_the_dialog_come_back_and_the_SMS_path_reads_the_keys()
        {
            // With no settings file, the first message names the missing SMS send ID.
            File.Delete(Ui.SettingsFile);
            Assert.Contains("SMS 문자발송 ID", Send("SMS_GO_1", "안녕하세요")[0]);

            File.Delete(Ui.SettingsFile);
            Ui.Run(() =>
            {
                SaveSettings();
                // A new dialog loads from the file, so matching values prove the round trip.
                using (var setup = new Form_SETUP())
                {
                    setup.Show();
                    Assert.Equal("svc-12345", Ui.Get<TextBox>(setup, "HW_SMS1").Text);
                    Assert.Equal("secret-key", Ui.Get<TextBox>(setup, "HW_SMS3").Text);
                    Assert.Equal("120", Ui.Get<TextBox>(setup, "km_x").Text);
                    Assert.True(Ui.Get<CheckBox>(setup, "CK_JUN").Checked);
                    // CK_MEMO is never set by SaveSettings, so it stays unchecked.
                    Assert.False(Ui.Get<CheckBox>(setup, "CK_MEMO").Checked);
                }
            });
            string file = File.ReadAllText(Ui.SettingsFile);
            Assert.Contains("km_x=120", file);
            // The file holds km_x in plain form but not the service ID.
            Assert.DoesNotContain("svc-12345", file);

            // The keys pass the settings check; the send then stops at the SMS billing check.
            string[] shown = Send("SMS_GO_1", "안녕하세요");
            // Billing is reached only after the settings check passes.
            Assert.DoesNotContain(shown, m => m.Contains("SMS 문자발송 ID"));
            Assert.Contains(shown, m => m.StartsWith("SMS 요금을 충전하신 후에"));
        }

        [Fact]
        public void Font_boxes_open_the_font_dialog_and_take_its_font()
        {
            Ui.Run(() =>
            {
                using (var setup = new Form_SETUP())
                using (var dialogs = new Dialogs().On("DialogForm", f => f.AcceptButton.PerformClick()))
                {
                    setup.Show();
                    FontDialog fonts = Ui.Get<FontDialog>(setup, "fontD");
                    // The font is set before OnEnter. The Dialogs handler clicks the dialog's
                    // accept button, so this is the font the boxes receive.
                    fonts.Font = new System.Drawing.Font("NanumGothic", 14F, System.Drawing.FontStyle.Bold);
                    Ui.Call(Ui.Get<TextBox>(setup, "sk_font2"), "OnEnter", EventArgs.Empty);
                    Assert.Equal(fonts.Font.Name, Ui.Get<TextBox>(setup, "sk_font2").Text);
                    // For a size of 14F, ToString gives "14".
                    Assert.Equal(fonts.Font.Size.ToString(), Ui.Get<TextBox>(setup, "sk_font_s2").Text);
                    Assert.Equal(fonts.Font.Bold, Ui.Get<CheckBox>(setup, "sk_font_b2").Checked);

                    // An empty size box opens the dialog too.
                    Ui.Get<TextBox>(setup, "km_font_s2").Text = "";
                    Ui.Call(Ui.Get<TextBox>(setup, "km_font2"), "OnEnter", EventArgs.Empty);
                    Assert.Equal(fonts.Font.Name, Ui.Get<TextBox>(setup, "km_font2").Text);
                }
            });
        }

        [Fact]
        public void One_SMS_checks_the_phone_number_and_the_text()
        {
            File.Delete(Ui.SettingsFile);
            Ui.Run(SaveSettings);
            // "010-12" is too short, so the send stops with exactly one message and never reaches
            // billing.
            Assert.Equal(new[] { "010-12 핸드폰 번호가 비정상입니다.\n\nSMS 핸드폰 문자발송 전송 실패" },
                Send("SMS_GO_1", "안녕하세요", null, new object[] { "휴대폰번호", "010-12" }));
            // Text of only a space counts as empty.
            Assert.Equal(new[] { "문자를 보낼 내용을 입력해 주세요\n\nSMS 핸드폰 문자발송 입력칸으로 커서를 이동합니다" },
                Send("SMS_GO_1", " "));
            // A ten-digit number passes, as in the bulk send, and reaches the billing check.
            Assert.Contains(Send("SMS_GO_1", "안녕하세요", null, new object[] { "휴대폰번호", "011-123-4567" }),
                m => m.StartsWith("SMS 요금을 충전하신 후에"));
            // Over 90 bytes goes as LMS, on the window's thread.
            Assert.Contains(Send("SMS_GO_1", new string('가', 40)), m => m.StartsWith("LMS 요금을 충전하신 후"));
        }

        [Fact]
        public void Bulk_SMS_checks_the_range_and_reaches_billing_now_or_at_a_date()
        {
            File.Delete(Ui.SettingsFile);
            Ui.Run(SaveSettings);
            void Range(Form1 f, string from, string to)
            {
                Ui.Get<TextBox>(f, "e_SMS_From").Text = from;
                Ui.Get<TextBox>(f, "e_SMS_To").Text = to;
            }
            // A start of 3 and an end of 1 are rejected before the text is checked.
            Assert.Equal(new[] { "시작 번호가 종료 번호보다 큽니다." }, Send("SMS_GO_ALL", "안내", f => Range(f, "3", "1")));
            // Empty text is reported once the range is valid.
            Assert.Equal(new[] { "문자 내용을 먼저 입력해주세요." }, Send("SMS_GO_ALL", "", f => Range(f, "1", "2")));

            // Two members, so the range 1 to 2 covers both of them.
            object[][] two = { Kim, new object[] { "휴대폰번호", "01098765432" } };
            string[] now = Send("SMS_GO_ALL", "안내", f => Range(f, "1", "2"), two);
            // The immediate send quotes "15 원", while the scheduled send below quotes "12원".
            // Setting SENDING_DAY is the only difference between the two calls.
            Assert.Contains(now, m => m.StartsWith("SMS 요금을 충전하신 후에") && m.Contains("15 원"));
            string[] later = Send("SMS_GO_ALL", "안내", f =>
            {
                Range(f, "1", "2");
                // A time one day ahead, in the same format the date picker writes.
                Ui.Get<TextBox>(f, "SENDING_DAY").Text = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss");
            }, two);
            Assert.Contains(later, m => m.StartsWith("SMS 요금을 충전하신 후에") && m.Contains("12원"));
        }

        [Fact]
        public void Composing_shows_the_bulk_controls_the_length_warning_and_the_send_date()
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim))
                {
                    TextBox text = Ui.Get<TextBox>(form, "SMS_T");
                    Assert.False(Ui.Get<Button>(form, "SMS_GO_ALL").Visible);
                    Ui.Call(text, "OnEnter", EventArgs.Empty);
                    Assert.True(Ui.Get<Button>(form, "SMS_GO_ALL").Visible);
                    Assert.True(Ui.Get<TextBox>(form, "e_SMS_From").Visible);

                    // At 90 characters the warning label is empty. At 95 it reports an excess of
                    // 5, that is, 95 minus 90.
                    text.Text = new string('가', 90);
                    Assert.Equal("", Ui.Get<Label>(form, "ADD_IS").Text);
                    text.Text = new string('가', 95);
                    Assert.Equal("SMS 글자 수 초과: 5자", Ui.Get<Label>(form, "ADD_IS").Text);

                    TextBox day = Ui.Get<TextBox>(form, "SENDING_DAY");
                    Ui.Call(day, "OnEnter", EventArgs.Empty);
                    DateTimePicker picker = Ui.Get<DateTimePicker>(form, "SENDING_DAY2");
                    Assert.True(picker.Visible);
                    // The picker's value is copied into SENDING_DAY as yyyy-MM-dd HH:mm:ss.
                    picker.Value = new DateTime(2027, 1, 2, 9, 30, 0);
                    Assert.Equal("2027-01-02 09:30:00", day.Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void Charge_page_opens_in_the_browser_from_the_menu_and_the_settings_dialog()
        {
            string log = Path.Combine(Path.GetTempPath(), "y-browser.log");
            string browser = Path.Combine(Path.GetTempPath(), "y-browser.sh");
            // A shell script that appends its first argument to the log. With BROWSER pointed at
            // it, each opened charge page leaves one line.
            File.WriteAllText(browser, "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            // The script must be executable to be launched.
            Ui.Tool("chmod", "+x " + browser);
            // Removing any old log makes the count of two reflect only this run.
            File.Delete(log);
            string before = Environment.GetEnvironmentVariable("BROWSER");
            Environment.SetEnvironmentVariable("BROWSER", browser);
            try
            {
                Ui.Run(() =>
                {
                    using (Form1 form = Ui.Start(Kim))
                    {
                        Ui.Menu(form, "Menu_SMS_ADD");
                        form.Close();
                    }
                    using (var setup = new Form_SETUP())
                    {
                        setup.Show();
                        Ui.Click(setup, "SMS_ADD");
                    }
                });
                // The opens can finish after Ui.Run returns, so the test waits for both lines.
                Ui.Until(() => File.Exists(log) && File.ReadAllLines(log).Length == 2);
                // The lines are sorted ordinally because the two opens can land in either order.
                Assert.Equal(new[] { "https://sms-service.example/SMS/SMSCHARGE.html", "https://vendor.example/SMS/SMSCHARGE.html" },
                    File.ReadAllLines(log).OrderBy(l => l, StringComparer.Ordinal).ToArray());
            }
            finally
            {
                // The previous BROWSER value is restored even when an assertion fails.
                Environment.SetEnvironmentVariable("BROWSER", before);
            }
        }
    }
}
