/*
 * Drives the main window through Ui and Dialogs on the UI thread and checks what a user sees. The
 * checks cover members loaded into the grid, an edit saved to Table1.xml, the expiry filters, the
 * F1 copy, window fitting and grade picking. Each test starts a form over member rows given as
 * column-name and value pairs, acts through controls found by name, and closes the form itself
 * inside the using block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Y.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Column names and values alternate; 만기일 is given as a yyyyMMdd int, matching Table1's int
        /// column.
        /// </summary>
        static readonly object[] Kim = { "번호", "1", "상호명", "김가게", "휴대폰번호", "010-1234-5678", "주소1", "서울시 중구", "구매상품", "사과상자[특]", "만기일", 20991231 };
        static readonly object[] Lee = { "번호", "2", "상호명", "이상회", "주소1", "경기도 수원시", "만기일", 20200101 };

        [Fact]
        public void Start_loads_members_into_the_grid_and_shows_the_counts()
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim, Lee))
                {
                    DataGridView grd = Ui.Get<DataGridView>(form, "grd");
                    // Column 1 is 상호명, and the new-row placeholder is left out.
                    Assert.Equal(new[] { "김가게", "이상회" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value).ToArray());
                    // The bound boxes show the first row, Kim's.
                    Assert.Equal("010-1234-5678", Ui.Get<TextBox>(form, "휴대폰번호").Text);
                    Assert.Contains("전체 회원: 2 명", Ui.Get<Label>(form, "lblCount").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void An_edit_is_saved_by_button6()
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim, Lee))
                {
                    TextBox name = Ui.Get<TextBox>(form, "상호명");
                    // Focus must be on the box so that button6's Validate pushes the typed text
                    // into the row.
                    form.ActiveControl = name;
                    name.Text = "김가게 본점";
                    Ui.Click(form, "button6");

                    var saved = new DataTable();
                    // Table1.xml is read from Ui.Dir, where the form saves it.
                    saved.ReadXml(Path.Combine(Ui.Dir, "Table1.xml"));
                    Assert.Equal("김가게 본점", saved.Rows[0]["상호명"]);
                    Assert.Equal("이상회", saved.Rows[1]["상호명"]);
                    form.Close();
                }
            });
        }

        [Fact]
        public void Expiry_filters_count_valid_members_and_those_due_within_days()
        {
            DateTime today = DateTime.Today;
            // Each member expires the given number of days from today and is named D plus that
            // number, so Due(-1) is "D-1".
            object[] Due(int days) => new object[] { "상호명", "D" + days, "만기일", int.Parse(today.AddDays(days).ToString("yyyyMMdd")) };
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Due(0), Due(-1), Due(3), Due(5)))
                {
                    Label count = Ui.Get<Label>(form, "lblCount");
                    DataGridView grd = Ui.Get<DataGridView>(form, "grd");

                    Ui.Menu(form, "M_FIND_MAN_GI_NOT");
                    // Of D0, D-1, D3 and D5 only D-1 is past, so three remain; an expiry of today
                    // is not yet expired.
                    Assert.EndsWith("검색: 3 명", count.Text);
                    Assert.Equal(3, grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                    Ui.Menu(form, "ToolStripMenuItem_3DAY");
                    // The three-day filter keeps D0 and D3, because D5 is too far ahead and D-1 is
                    // already past.
                    Assert.EndsWith("검색: 2 명", count.Text);
                    Assert.Equal(new[] { "D0", "D3" }, grd.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[1].Value).ToArray());

                    Ui.Menu(form, "ToolStripMenuItem_4DAY");
                    // Four days still leaves D5 out, so the count stays at 2.
                    Assert.EndsWith("검색: 2 명", count.Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void F1_on_the_item_box_copies_the_name_before_the_bracket()
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim))
                {
                    TextBox item = Ui.Get<TextBox>(form, "구매상품");
                    Ui.Call(item, "OnKeyDown", new KeyEventArgs(Keys.F1));
                    // "사과상자[특]" is cut at the '['.
                    Assert.Equal("사과상자", Clipboard.GetText());
                    // An empty box has nothing to copy and leaves the clipboard as it is.
                    Ui.Call(Ui.Get<TextBox>(form, "주소2"), "OnKeyDown", new KeyEventArgs(Keys.F1));
                    Assert.Equal("사과상자", Clipboard.GetText());
                    form.Close();
                }
            });
        }

        [Fact]
        public void Button18_fits_the_window_to_the_grid()
        {
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim))
                {
                    form.WindowState = FormWindowState.Maximized;
                    Ui.Click(form, "button18");
                    Button right = Ui.Get<Button>(form, "button16");
                    // A maximized window is restored before it is sized.
                    Assert.Equal(FormWindowState.Normal, form.WindowState);
                    Assert.Equal(right.Right + 30, form.Width);
                    Assert.Equal(Ui.Get<DataGridView>(form, "grd").Top + 490, form.Height);
                    form.Close();
                }
            });
        }

        [Fact]
        public void Button12_puts_the_picked_grade_into_the_grade_box_and_button6_saves_it()
        {
            var list = new DataTable("LIST");
            list.Columns.Add("코드");
            list.Columns.Add("등급명");
            list.Rows.Add("A", "골드");
            list.Rows.Add("B", "실버");
            // Written before Start, so Form_LIST finds two grades when it loads.
            list.WriteXml(Path.Combine(Ui.Dir, "LIST.xml"), XmlWriteMode.WriteSchema);
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(Kim))
                using (new Dialogs().On<RALNORIX.Form_LIST>(f =>
                    Ui.Call(Ui.Get<DataGridView>(f, "grdList"), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1))))
                {
                    Ui.Click(form, "button12");
                    // The pick reaches the box as code and name joined by " - ".
                    Assert.Equal("B - 실버", Ui.Get<TextBox>(form, "등급").Text);
                    Ui.Click(form, "button6");

                    var saved = new DataTable();
                    saved.ReadXml(Path.Combine(Ui.Dir, "Table1.xml"));
                    Assert.Equal("B - 실버", saved.Rows[0]["등급"]);
                    form.Close();
                }
            });
        }
    }
}
