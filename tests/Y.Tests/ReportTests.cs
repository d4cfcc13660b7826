using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Y.Tests
{
    /// <summary>The six reports of the 통계 menu, each read back from the page it writes.</summary>
    public class ReportTests
    {
        static readonly string Day = DateTime.Today.ToString("yyyyMMdd");

        /// <summary>
        /// Today moved by the given number of days, in yyyyMMdd form; Date(-5) is five days ago.
        /// </summary>
        static string Date(int days) => DateTime.Today.AddDays(days).ToString("yyyyMMdd");

        /// <summary>
        /// Clicks the menu item on a started window over the rows and returns the page, after
        /// checking that its header and footer give the minute it was made.
        /// </summary>
        static string Report(string item, string folder, string name, params object[][] rows)
        {
            string file = Path.Combine(folder, name + "_" + Day + ".html");
            // File.Delete does nothing when the file is absent; deleting first keeps an older page
            // from passing.
            File.Delete(file);
            string before = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            Ui.Run(() =>
            {
                using (Form1 form = Ui.Start(rows))
                using (var dialogs = new Dialogs())
                {
                    Ui.Menu(form, item);
                    Assert.Empty(dialogs.Messages);
                    form.Close();
                }
            });
            string html = File.ReadAllText(file);
            // Both minutes are accepted because the clock may pass a minute boundary during the
            // run.
            string[] made = { before, DateTime.Now.ToString("yyyy-MM-dd HH:mm") };
            foreach (Match stamp in Regex.Matches(html, @"(?:생성일:|자동 생성) (\d{4}-\d\d-\d\d \d\d:\d\d)"))
                Assert.Contains(stamp.Groups[1].Value, made);
            return html;
        }

        static string Report(string item, string name, params object[][] rows) =>
            Report(item, @"C:\RalnoRix_DAT\GRAPH", name, rows);

        /// <summary>The figure on the summary card with the given label.</summary>
        static string Card(string html, string label) =>
            Regex.Match(html, Regex.Escape(label) + @"</div>\s*<div class='num'[^>]*>([^<]*)<").Groups[1].Value;

        [Fact]
        public void Member_report_counts_grades_expiry_and_the_unpaid_total()
        {
            string html = Report("GRAPH", "RALNORIX_회원통계",
                new object[] { "등급", "A - 골드", "미수금", "10,000", "만기일", int.Parse(Date(5)) },
                new object[] { "등급", "A - 골드", "미수금", "2500", "만기일", int.Parse(Date(-5)) },
                new object[] { "등급", "B - 실버", "거래분류", "도매" });
            // The third member has no 만기일, so it appears in neither the valid nor the expired
            // count.
            Assert.Equal("3", Card(html, "👥 전체 회원"));
            Assert.Equal("1", Card(html, "✅ 만기 유효"));
            Assert.Equal("1", Card(html, "🚨 만기 초과"));
            // "10,000" and "2500" add up to 12500, which is printed with a group separator.
            Assert.Equal("12,500", Card(html, "💰 미수금 합계"));
            Assert.Contains("bar('c1',[\"A - 골드\",\"B - 실버\"],[2,1]);", html);
            // Two members have no 거래분류 and count under 미지정.
            Assert.Contains("bar('c2',[\"미지정\",\"도매\"],[2,1]);", html);
        }

        [Fact]
        public void Expiry_report_counts_valid_expired_and_due_today()
        {
            string html = Report("만기일통계ToolStripMenuItem", "RALNORIX_만기일통계",
                new object[] { "만기일", int.Parse(Date(0)) },
                new object[] { "만기일", int.Parse(Date(10)), "거래분류", "A\"B" },
                new object[] { "만기일", int.Parse(Date(-1)) },
                new object[] { "상호명", "만기 없음" });
            // Today's expiry counts as valid as well as due today; the row without 만기일 counts only
            // as unset.
            Assert.Equal("2", Card(html, "✅ 만기 유효"));
            Assert.Equal("1", Card(html, "🚨 만기 초과"));
            Assert.Equal("1", Card(html, "⚡ 오늘 만기"));
            Assert.Equal("1", Card(html, "❓ 만기 미설정"));
            Assert.Contains("\"A\\u0022B\"", html);
        }

        [Fact]
        public void Yearly_report_counts_sign_ups_per_year()
        {
            // The chart data stay script numbers where the culture writes a decimal comma.
            CultureInfo culture = null;
            // The culture is swapped on the UI thread, where the report runs, and restored there
            // in finally.
            Ui.Run(() => { culture = Thread.CurrentThread.CurrentCulture; Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE"); });
            string html;
            try
            {
                html = Report("GRAPH_YEARLY", "RALNORIX_연도별가입통계",
                    new object[] { "가입일", "20230105", "거래분류", "도매\"소매" },
                    new object[] { "가입일", "20230720" },
                    new object[] { "가입일", "20240301" });
            }
            finally
            {
                Ui.Run(() => Thread.CurrentThread.CurrentCulture = culture);
            }
            Assert.Matches(@"<tr><td><b>2023</b></td><td><b>2</b></td>", html);
            Assert.Matches(@"<tr><td><b>2024</b></td><td><b>1</b></td>", html);
            // Figures in the chart data keep '.' although de-DE writes decimals with ','.
            Assert.Contains("const d=[0.0,-50.0];", html);
            Assert.Contains("{label:\"도매\\u0022소매\",", html);
        }

        [Fact]
        public void Region_report_counts_members_per_province()
        {
            // "서울시" and "서울특별시" both count under 서울; no row is asserted for the member without an
            // address.
            string html = Report("GRAPH_REGION", Path.Combine("C:\\RalnoRix_DAT", "GRAPH"), "RALNORIX_지역별가입통계",
                new object[] { "주소1", "서울시 중구" },
                new object[] { "주소1", "서울특별시 강남구" },
                new object[] { "주소1", "경기도 수원시" },
                new object[] { "상호명", "주소 없음" });
            // The table encodes the names as the runtime's HtmlEncode does.
            Assert.Contains("<b>" + WebUtility.HtmlEncode("서울") + "</b></td><td>2</td>", html);
            Assert.Contains("<b>" + WebUtility.HtmlEncode("경기") + "</b></td><td>1</td>", html);
        }

        [Fact]
        public void Channel_report_counts_members_per_sign_up_channel()
        {
            string html = Report("GRAPH_WEBSITE", "RALNORIX_유입경로별통계",
                new object[] { "유입경로", "[N] 스토어", "가입일", Date(-3), "만기일", int.Parse(Date(5)), "등급", "A\\B" },
                new object[] { "유입경로", "[N]", "가입일", Date(-400), "만기일", int.Parse(Date(-5)) },
                new object[] { "유입경로", "[쿠팡]", "가입일", Date(-3) },
                new object[] { "유입경로", "전화 주문", "가입일", Date(-3) });
            // "[N] 스토어" and "[N]" both count under 네이버, and "전화 주문" falls to 직접가입/기타.
            Assert.Equal("2", Card(html, "🟢 네이버 [N]"));
            Assert.Equal("1", Card(html, "🟤 쿠팡 [쿠팡]"));
            Assert.Equal("1", Card(html, "🔵 직접가입/기타"));
            // The active-rate chart plots the share of members whose term runs, per channel.
            Assert.Contains("{label:'활성률',data:[50.0,0.0,0.0,0.0,0.0],", html);
            Assert.Contains("labels:[\"A\\u005cB\"],", html);
        }

        [Fact]
        public void One_year_channel_report_counts_only_the_last_year()
        {
            string html = Report("GRAPH_WEBSITE_1Y", "RALNORIX_유입경로별통계_최근1년",
                new object[] { "유입경로", "[N] 스토어", "가입일", Date(-3) },
                new object[] { "유입경로", "[N]", "가입일", Date(-400) },
                new object[] { "유입경로", "[쿠팡]", "가입일", Date(-3), "구매상품", "27\" 모니터" },
                new object[] { "유입경로", "전화 주문", "가입일", Date(-3) });
            // The [N] member who joined 400 days ago falls outside the last year, which leaves
            // one.
            Assert.Equal("1", Card(html, "🟢 네이버 [N]"));
            Assert.Equal("1", Card(html, "🔵 직접가입/기타"));
            Assert.Contains("labels:[\"27\\u0022 모니터\"],", html);
        }
    }
}
