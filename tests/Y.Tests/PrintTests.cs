/*
 * Prints parcel and DM labels from the running program and checks the PDF files that arrive,
 * reading them back with pdfinfo and pdftotext. Printed lists the PDF folder, runs the print
 * action, and waits for a file that was not there before. Print dialogs are accepted through
 * Dialogs, and message boxes are collected for the cases where nothing may print. The DM label
 * tests open the label window from the main menu and work on it once its count label is filled.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RALNORIX;
using Xunit;

namespace Y.Tests
{
    /// <summary>Labels printed on the CUPS-PDF printer; pages arrive as PDF files in ~/PDF.</summary>
    public class PrintTests
    {
        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        /// <summary>
        /// A missing folder counts as no files, so the first print still has a before-list.
        /// </summary>
        static string[] Pdfs() => Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];

        /// <summary>Runs print and returns the PDF that arrives, or null when none does.</summary>
        static string Printed(Action print)
        {
            string[] before = Pdfs();
            print();
            string pdf = null;
            var clock = Stopwatch.StartNew();
            // Polls every 200 ms for up to 20 s; when no new file appears, the wait runs its full
            // length and null is returned.
            while (pdf == null && clock.ElapsedMilliseconds < 20000)
            {
                System.Threading.Thread.Sleep(200);
                pdf = Pdfs().Except(before).FirstOrDefault();
            }
            // A further half second gives a file that has just appeared time to finish being
            // written before it is read.
            System.Threading.Thread.Sleep(500);
            return pdf;
        }

        /// <summary>
        /// Takes the "Pages:" line of pdfinfo's output and skips its six characters, so "Pages:
        /// 2" gives 2.
        /// </summary>
        static int Pages(string pdf) => int.Parse(Ui.Tool("pdfinfo", "\"" + pdf + "\"").Split('\n').First(l => l.StartsWith("Pages:")).Substring(6).Trim());

        /// <summary>Accepts the print dialog as a user clicks its OK button.</summary>
        static Dialogs AcceptPrint() => new Dialogs().On("DialogForm", f => f.AcceptButton.PerformClick());

        [Fact]
        public void Parcel_label_prints_the_member_on_one_page()
        {
            string pdf = Printed(() => Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(new object[] { "상호명", "김가게", "주소1", "서울시 중구", "주소2", "세종대로 1", "우편번호", "04524", "휴대폰번호", "010-1234-5678" }))
                using (AcceptPrint())
                {
                    Ui.Menu(form, "Menu_PRINT_P");
                    form.Close();
                }
            }));
            Assert.NotNull(pdf);
            Assert.Equal(1, Pages(pdf));
            string text = Ui.Tool("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("김가게", text);
            // 주소1 and 주소2 come out joined by one space.
            Assert.Contains("서울시 중구 세종대로 1", text);
            Assert.Contains("04524", text);
        }

        [Fact]
        public void Parcel_label_without_an_address_prints_nothing()
        {
            Dialogs dialogs = null;
            string pdf = Printed(() => Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(new object[] { "상호명", "김가게" }))
                using (dialogs = AcceptPrint())
                {
                    Ui.Menu(form, "Menu_PRINT_P");
                    // The form stays open until the message has been recorded.
                    Ui.Until(() => dialogs.Messages.Count > 0);
                    form.Close();
                }
            }));
            // No PDF arrived within the wait.
            Assert.Null(pdf);
            Assert.Equal(new[] { "택배 라벨 인쇄용 주소가 없습니다." }, dialogs.Messages);
        }

        /// <summary>Opens the DM label window from the menu, as the program does, once its list is loaded.</summary>
        static void WithDmLabels(object[][] members, Action<Form_DM_Label> act)
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(members))
                using (AcceptPrint().On<Form_DM_Label>(f =>
                {
                    Ui.Until(() => Ui.Get<Label>(f, "lblCount").Text.StartsWith("총"));
                    act(f);
                    f.Close();
                }))
                {
                    Ui.Menu(form, "Menu_DM_Label");
                    form.Close();
                }
            });
        }

        /// <summary>
        /// Reaches the form's GetCheckedLabels through Ui.Call and counts what it returns.
        /// </summary>
        static int Checked(Form_DM_Label f) => ((ICollection)Ui.Call(f, "GetCheckedLabels")).Count;

        [Fact]
        public void Dm_labels_list_the_grid_members_and_select_all_toggles_them()
        {
            string count = null;
            var checkedCounts = new int[3];
            // Only the two members with 주소1 get labels; the phone-only member is left out.
            WithDmLabels(new[] { new object[] { "상호명", "김가게", "주소1", "서울" }, new object[] { "전화", "02-1" }, new object[] { "주소1", "부산" } }, f =>
            {
                count = Ui.Get<Label>(f, "lblCount").Text;
                checkedCounts[0] = Checked(f);
                Ui.Click(f, "btnSelectAll");
                checkedCounts[1] = Checked(f);
                Ui.Click(f, "btnSelectAll");
                checkedCounts[2] = Checked(f);
            });
            Assert.Equal("총 2 건", count);
            // All listed labels start checked; the first click clears them and the second checks
            // them again.
            Assert.Equal(new[] { 2, 0, 2 }, checkedCounts);
        }

        [Fact]
        public void Dm_label_settings_are_saved_read_back_and_reset()
        {
            WithDmLabels(new object[0][], f =>
            {
                Ui.Get<ComboBox>(f, "cboLayout").SelectedIndex = 3;
                Ui.Get<NumericUpDown>(f, "numMarginLeft").Value = 7.5M;
                Ui.Get<NumericUpDown>(f, "numFontSizeName").Value = 4M;
                Ui.Click(f, "btnSaveSetting");
            });
            // A new window reads back what the first one saved.
            WithDmLabels(new object[0][], f =>
            {
                Assert.Equal(3, Ui.Get<ComboBox>(f, "cboLayout").SelectedIndex);
                Assert.Equal(7.5M, Ui.Get<NumericUpDown>(f, "numMarginLeft").Value);
                Assert.Equal(4M, Ui.Get<NumericUpDown>(f, "numFontSizeName").Value);
                Ui.Click(f, "btnResetSetting");
                // Reset returns layout index 2 and a left margin of 5.
                Assert.Equal(2, Ui.Get<ComboBox>(f, "cboLayout").SelectedIndex);
                Assert.Equal(5M, Ui.Get<NumericUpDown>(f, "numMarginLeft").Value);
            });
        }

        [Fact]
        public void Dm_labels_print_17_labels_on_two_2x7_pages()
        {
            object[][] members = Enumerable.Range(1, 17).Select(i => new object[] { "상호명", "회원" + i, "주소1", "서울시 " + i + "번지", "우편번호", "0" + i }).ToArray();
            string pdf = Printed(() => WithDmLabels(members, f =>
            {
                // Layout index 2 is the 2x7 sheet: 14 labels fill page one and the other 3 go on
                // page two.
                Ui.Get<ComboBox>(f, "cboLayout").SelectedIndex = 2;
                Ui.Click(f, "btnPrint");
            }));
            Assert.NotNull(pdf);
            Assert.Equal(2, Pages(pdf));
            string text = Ui.Tool("pdftotext", "\"" + pdf + "\" -");
            Assert.Contains("회원17", text);
        }
    }
}
