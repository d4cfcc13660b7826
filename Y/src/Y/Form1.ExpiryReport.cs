/*
 * Builds a browser-based expiry-date statistics dashboard from the rows of the grid grd and hands
 * the resulting file to sm.OpenPage, alongside click handlers that forward to the various report
 * builders. One pass over the grid sorts each row by the date in column 19 into no-date,
 * still-valid or past-due, and fills counters, amount totals, monthly, weekly, gap and category
 * tallies. Those tallies are turned into JSON-like array literals and spliced into one HTML string
 * whose Chart.js scripts draw six charts. The page is saved as a dated UTF-8 file before it is
 * opened, and any exception is reported in a message box.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.SqlClient; 
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Text;
using System.Linq;

namespace Y
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        // =====================================================
        //  RALNORIX 만기일(MANGI) 전문 통계 리포트
        // =====================================================
        private void OpenMangiStatisticsReport()
        {
            // Everything sits inside one try, so a failure anywhere (reading cells, building the
            // string, creating the folder, writing the file) shows a message box and no page is
            // opened.
            try
            {
                DateTime today = DateTime.Today;
                // Dates are compared as yyyyMMdd integers, which sort in the same order as the
                // dates themselves, e.g. 20240315 < 20240401.
                int todayInt = int.Parse(today.ToString("yyyyMMdd"));
                int totalCount = 0, noMangiCount = 0;
                int validCount = 0, expiredCount = 0;
                int todayDueCount = 0;
                int d3Count = 0, d7Count = 0, d14Count = 0;
                int d30Count = 0;

                // These cut-offs are inclusive upper bounds checked with <=, so with today
                // 20240315 a row due 20240318 counts toward D-3, D-7, D-14 and D-30.
                int day3 = int.Parse(today.AddDays(3).ToString("yyyyMMdd"));
                int day7 = int.Parse(today.AddDays(7).ToString("yyyyMMdd"));
                int day14 = int.Parse(today.AddDays(14).ToString("yyyyMMdd"));
                int day30 = int.Parse(today.AddDays(30).ToString("yyyyMMdd"));

                double totalValidAmount = 0, totalExpiredAmount = 0;

                // 월별 만기 도래
                Dictionary<string, int> monthlyMangi = new Dictionary<string, int>();
                // Seeds twelve month keys from the current month through eleven months ahead, all
                // at zero, so months with no due dates still appear as bars and later dates fall
                // outside the window.
                for (int m = 0; m < 12; m++)
                {
                    string ym = today.AddMonths(m).ToString("yyyy-MM");
                    monthlyMangi[ym] = 0;
                }

                // 경과일 분포
                int pGap1 = 0, pGap2 = 0, pGap3 = 0, pGap4 = 0, pGap5 = 0, pGapOver = 0;
                // 주별 만기
                int[] weekDays = new int[4]; // 이번주, 다음주, +2주, +3주
                // 만기 월별 분포
                int[] mangiMonthDist = new int[12];

                // Category name to row count, kept separately for valid and past-due rows and
                // merged into one label list for the stacked chart.
                Dictionary<string, int> dueCategoryValid = new Dictionary<string, int>();
                Dictionary<string, int> dueCategoryExpired = new Dictionary<string, int>();

                foreach (DataGridViewRow r in grd.Rows)
                {
                    // The grid's placeholder new row is skipped; every other row, with or without
                    // a date, adds to totalCount.
                    if (r.IsNewRow) continue;
                    totalCount++;

                    string mangiStr = r.Cells[19].Value?.ToString() ?? "";
                    int mangiInt = 0;
                    // Only the first eight characters are parsed, so "20240315 ..." yields
                    // 20240315, while "2024-03-15" fails to parse and leaves mangiInt at 0, as
                    // does any text shorter than eight characters.
                    if (mangiStr.Length >= 8) int.TryParse(mangiStr.Substring(0, 8), out mangiInt);

                    double amount = _D(r.Cells[2].Value?.ToString() ?? "0");
                    string category = r.Cells[17].Value?.ToString() ?? "";
                    // Rows with no category are grouped under the fallback label instead of an
                    // empty key.
                    if (string.IsNullOrEmpty(category)) category = "전체";

                    // Zero or negative values count as having no date; the continue comes after
                    // the amount is read but before it is added to either total, so these rows
                    // contribute to no amount.
                    if (mangiInt <= 0) { noMangiCount++; continue; }

                    // 월별 분포
                    int mangiMonth = (mangiInt % 10000) / 100;
                    // For 20240315, (20240315 % 10000) / 100 = 315 / 100 = 3 (March); a value such
                    // as 20241399 gives 13 and is left out of the month histogram, which counts
                    // valid and past-due rows alike.
                    if (mangiMonth >= 1 && mangiMonth <= 12)
                        mangiMonthDist[mangiMonth - 1]++;

                    // A row due today is counted as valid, not past due.
                    if (mangiInt >= todayInt)
                    {
                        // 유효 (만기 도래 전 = 정상)
                        validCount++;
                        totalValidAmount += amount;

                        if (mangiInt == todayInt) todayDueCount++;
                        // The D-counts are cumulative, not exclusive bands: a row due today
                        // increments todayDueCount and all four D-counters, so d3Count <= d7Count
                        // <= d14Count <= d30Count.
                        if (mangiInt <= day3) d3Count++;
                        if (mangiInt <= day7) d7Count++;
                        if (mangiInt <= day14) d14Count++;
                        if (mangiInt <= day30) d30Count++;

                        try
                        {
                            // An impossible date such as 20240231 throws here and the empty catch
                            // swallows it, so that row is missing from the monthly and weekly
                            // charts but stays in validCount, the amount total, the D-counts and
                            // the category tally.
                            DateTime md = new DateTime(mangiInt / 10000, (mangiInt % 10000) / 100, mangiInt % 100);
                            string ml = md.ToString("yyyy-MM");
                            // Due months past the twelve seeded keys have no entry and are not
                            // counted.
                            if (monthlyMangi.ContainsKey(ml)) monthlyMangi[ml]++;

                            // Weeks are rolling seven-day blocks from today rather than calendar
                            // weeks: 0 to 6 days ahead is index 0, 10 days ahead is index 1, and
                            // 28 days or more is not counted.
                            int diff = (md - today).Days;
                            if (diff < 7) weekDays[0]++;
                            else if (diff < 14) weekDays[1]++;
                            else if (diff < 21) weekDays[2]++;
                            else if (diff < 28) weekDays[3]++;
                        }
                        catch { }

                        // This tally sits outside the try, so rows with unparseable dates are
                        // still counted per category.
                        if (!dueCategoryValid.ContainsKey(category)) dueCategoryValid[category] = 0;
                        dueCategoryValid[category]++;
                    }
                    else
                    {
                        // 만기 초과 (MANGI MISSED)
                        expiredCount++;
                        totalExpiredAmount += amount;

                        // For a past-due row the gap is at least one day; an impossible date lands
                        // in the over-a-year bucket through the catch rather than being dropped.
                        try
                        {
                            DateTime md = new DateTime(mangiInt / 10000, (mangiInt % 10000) / 100, mangiInt % 100);
                            // With today 2024-03-15 and a due date of 2024-01-30, the gap is 45
                            // days, which fails <= 7 and <= 30 and falls into pGap3 (31 to 90
                            // days).
                            int gap = (today - md).Days;
                            if (gap <= 7) pGap1++;
                            else if (gap <= 30) pGap2++;
                            else if (gap <= 90) pGap3++;
                            else if (gap <= 180) pGap4++;
                            else if (gap <= 365) pGap5++;
                            else pGapOver++;
                        }
                        catch { pGapOver++; }

                        if (!dueCategoryExpired.ContainsKey(category)) dueCategoryExpired[category] = 0;
                        dueCategoryExpired[category]++;
                    }
                }

                int totalMangiSet = validCount + expiredCount;
                // Rows without a date are excluded from the ratio; 30 valid and 10 past due give
                // 30 * 100.0 / 40 = 75.0, and with no dated rows the rate is 0 instead of dividing
                // by zero.
                double renewalRate = totalMangiSet > 0 ? (validCount * 100.0 / totalMangiSet) : 0;

                // 월별 JSON
                var monthlyKeys = new List<string>(monthlyMangi.Keys);
                // A dictionary's Keys and Values enumerate in matching order, so each month label
                // lines up with its count.
                var monthlyVals = new List<int>(monthlyMangi.Values);
                // Month keys come from date formatting as yyyy-MM, so they are wrapped in plain
                // quotes without further escaping.
                var mLabels = "[" + string.Join(",", monthlyKeys.ConvertAll(l => "\"" + l + "\"")) + "]";
                var mVals = "[" + string.Join(",", monthlyVals) + "]";

                // 경과일 분포 JSON
                var gapDist = "[" + string.Join(",", new int[] { pGap1, pGap2, pGap3, pGap4, pGap5, pGapOver }) + "]";

                // 주별 만기 JSON
                var weekStr = "[" + string.Join(",", weekDays) + "]";

                // 만기 월 분포 JSON
                var mmDist = "[" + string.Join(",", mangiMonthDist) + "]";

                // 거래분류 JSON
                var catSet = new HashSet<string>();
                foreach (var c in dueCategoryValid.Keys) catSet.Add(c);
                foreach (var c in dueCategoryExpired.Keys) catSet.Add(c);
                // The union's order is arbitrary, but both count lists are built by walking this
                // same list, so label i, catValid[i] and catExp[i] always refer to the same
                // category, with 0 where a category occurs only on one side.
                var catLabels = new List<string>(catSet);
                var catValid = new List<int>(); var catExp = new List<int>();
                foreach (var c in catLabels)
                {
                    catValid.Add(dueCategoryValid.ContainsKey(c) ? dueCategoryValid[c] : 0);
                    catExp.Add(dueCategoryExpired.ContainsKey(c) ? dueCategoryExpired[c] : 0);
                }
                // Labels come from grid data, so each goes through _JsStr.
                var catLabelsJson = "[" + string.Join(",", catLabels.ConvertAll(l => _JsStr(l))) + "]";
                var catValidJson = "[" + string.Join(",", catValid) + "]";
                var catExpJson = "[" + string.Join(",", catExp) + "]";

                // A verbatim string holds the page, so HTML and script use single quotes, because
                // a bare double quote would end the C# literal; each array spliced in must keep
                // the length its chart's fixed labels expect: six gap buckets, four weeks, twelve
                // months and three doughnut slices.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>⏰ 만기일 통계 리포트</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
@import url('https://fonts.googleapis.com/css2?family=Pretendard:wght@300;400;600;700;800&display=swap');
*{margin:0;padding:0;box-sizing:border-box}
body{
  font-family:'Pretendard','Segoe UI',sans-serif;
  background:linear-gradient(135deg,#1a0a2e,#16213e,#0f3460);
  min-height:100vh;padding:30px 20px;color:#e0e0ff;
}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;
  background:linear-gradient(90deg,#f59e0b,#ef4444,#ec4899);
  -webkit-background-clip:text;-webkit-text-fill-color:transparent;margin-bottom:8px}
.header p{color:#8888bb;font-size:.95em}

.card-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(180px,1fr));gap:18px;max-width:1400px;margin:0 auto 30px}
.stat-card{
  background:rgba(255,255,255,.06);
  backdrop-filter:blur(20px);-webkit-backdrop-filter:blur(20px);
  border:1px solid rgba(255,255,255,.1);
  border-radius:20px;padding:24px 20px;text-align:center;
  transition:transform .25s,box-shadow .25s;position:relative;overflow:hidden;
}
.stat-card:hover{transform:translateY(-5px);box-shadow:0 12px 40px rgba(239,68,68,.2)}
.stat-card .num{font-size:2.4em;font-weight:800;margin:6px 0 4px}
.stat-card .label{font-size:.82em;color:#9999cc;font-weight:400}
.stat-card .sub{font-size:.72em;color:#6666aa;margin-top:4px}
.green .num{background:linear-gradient(135deg,#34d399,#06b6d4);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.red .num{background:linear-gradient(135deg,#f87171,#fb923c);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.yellow .num{background:linear-gradient(135deg,#fbbf24,#f59e0b);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.blue .num{background:linear-gradient(135deg,#60a5fa,#818cf8);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.purple .num{background:linear-gradient(135deg,#a855f7,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}

.alert-bar{max-width:1400px;margin:0 auto 30px;display:grid;grid-template-columns:repeat(auto-fit,minmax(140px,1fr));gap:12px}
.alert-item{
  background:rgba(239,68,68,.08);border:1px solid rgba(239,68,68,.2);
  border-radius:14px;padding:16px;text-align:center;
}
.alert-item.warn{background:rgba(251,191,36,.08);border-color:rgba(251,191,36,.2)}
.alert-item .av{font-size:1.8em;font-weight:700;color:#fbbf24}
.alert-item.danger .av{color:#f87171}
.alert-item .at{font-size:.78em;color:#aaa;margin-top:4px}

.chart-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(560px,1fr));gap:22px;max-width:1400px;margin:0 auto 30px}
.glass{
  background:rgba(255,255,255,.05);
  backdrop-filter:blur(18px);-webkit-backdrop-filter:blur(18px);
  border:1px solid rgba(255,255,255,.08);
  border-radius:22px;padding:26px;
}
.glass h3{font-size:1.05em;font-weight:600;margin-bottom:16px;color:#c8c8ff}
canvas{max-height:320px}
.footer{text-align:center;margin-top:40px;color:#555580;font-size:.8em}
@media(max-width:640px){.chart-grid{grid-template-columns:1fr}.card-grid{grid-template-columns:repeat(2,1fr)}}
</style>
</head>
<body>
<div class='header'>
  <h1>⏰ 만기일 전문 통계 리포트</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " | 전체 회원: " + _CM(totalCount) + "명 | 만기 설정: " + _CM(totalMangiSet) + @"명</p>
</div>

<!-- ─── 상단 요약 카드 ─── -->
<div class='card-grid'>
  <div class='stat-card green'>
    <div class='label'>✅ 만기 유효</div>
    <div class='num'>" + _CM(validCount) + @"</div>
    <div class='sub'>현재 활성 고객</div>
  </div>
  <div class='stat-card red'>
    <div class='label'>🚨 만기 초과</div>
    <div class='num'>" + _CM(expiredCount) + @"</div>
    <div class='sub'>갱신 필요 고객</div>
  </div>
  <div class='stat-card yellow'>
    <div class='label'>⚡ 오늘 만기</div>
    <div class='num'>" + todayDueCount + @"</div>
    <div class='sub'>" + today.ToString("yyyy-MM-dd") + @"</div>
  </div>
  <div class='stat-card blue'>
    <div class='label'>📊 갱신율</div>
    <div class='num' style='font-size:1.8em'>" + Math.Round(renewalRate, 1) + @"%</div>
    <div class='sub'>유효 / (유효+초과)</div>
  </div>
  <div class='stat-card purple'>
    <div class='label'>❓ 만기 미설정</div>
    <div class='num'>" + _CM(noMangiCount) + @"</div>
    <div class='sub'>만기일 없음</div>
  </div>
  <div class='stat-card green'>
    <div class='label'>💰 유효고객 미수금</div>
    <div class='num' style='font-size:1.4em'>" + _CM(totalValidAmount) + @"</div>
    <div class='sub'>원</div>
  </div>
  <div class='stat-card red'>
    <div class='label'>💸 초과고객 미수금</div>
    <div class='num' style='font-size:1.4em'>" + _CM(totalExpiredAmount) + @"</div>
    <div class='sub'>원</div>
  </div>
  <div class='stat-card yellow'>
    <div class='label'>📅 30일내 만기</div>
    <div class='num'>" + d30Count + @"</div>
    <div class='sub'>긴급 관리 대상</div>
  </div>
</div>

<!-- ─── D-Day 긴급 알림 ─── -->
<div class='alert-bar'>
  <div class='alert-item danger'><div class='av'>" + d3Count + @"</div><div class='at'>D-3 (3일 이내)</div></div>
  <div class='alert-item danger'><div class='av'>" + d7Count + @"</div><div class='at'>D-7 (7일 이내)</div></div>
  <div class='alert-item warn'><div class='av'>" + d14Count + @"</div><div class='at'>D-14 (14일 이내)</div></div>
  <div class='alert-item warn'><div class='av'>" + d30Count + @"</div><div class='at'>D-30 (30일 이내)</div></div>
</div>

<!-- ─── 차트 ─── -->
<div class='chart-grid'>
  <div class='glass'><h3>📅 향후 12개월 만기 도래 예정</h3><canvas id='c1'></canvas></div>
  <div class='glass'><h3>🔴 만기 초과 경과일 분포</h3><canvas id='c2'></canvas></div>
  <div class='glass'><h3>📆 향후 4주간 주별 만기 도래</h3><canvas id='c3'></canvas></div>
  <div class='glass'><h3>🗓 만기 월(月) 집중도</h3><canvas id='c4'></canvas></div>
  <div class='glass'><h3>🏷 거래분류별 만기 현황</h3><canvas id='c5'></canvas></div>
  <div class='glass'><h3>🍩 유효 vs 초과 vs 미설정</h3><canvas id='c6'></canvas></div>
</div>

<div class='footer'>RALNORIX 회원관리 시스템 · 만기일 전문 통계 · www.member-report.example</div>

<script>
const GRID={color:'rgba(255,255,255,.07)'};
Chart.defaults.color='#aaaadd';
Chart.defaults.font.family='Pretendard';
function grad(ctx,c1,c2){let g=ctx.createLinearGradient(0,0,0,320);g.addColorStop(0,c1);g.addColorStop(1,c2);return g;}

// 1) 향후 12개월 만기 도래
(()=>{
  const ctx=document.getElementById('c1').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + mLabels + @",
    datasets:[{label:'만기도래',data:" + mVals + @",
      backgroundColor:grad(ctx,'rgba(251,191,36,.7)','rgba(249,115,22,.3)'),
      borderRadius:8,borderSkipped:false}]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 2) 만기 초과 경과일 분포
(()=>{
  const ctx=document.getElementById('c2').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:['1~7일','8~30일','31~90일','91~180일','181~365일','1년 초과'],
    datasets:[{label:'고객수',data:" + gapDist + @",
      backgroundColor:['#fbbf24','#fb923c','#f87171','#ef4444','#dc2626','#991b1b'],
      borderRadius:8,borderSkipped:false}]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 3) 향후 4주간 주별
(()=>{
  const ctx=document.getElementById('c3').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:['이번 주','다음 주','+2주','+3주'],
    datasets:[{label:'만기도래',data:" + weekStr + @",
      backgroundColor:['#f87171','#fb923c','#fbbf24','#34d399'],
      borderRadius:12,borderSkipped:false,barPercentage:.6}]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 4) 만기 월 집중도 (레이더)
(()=>{
  const ctx=document.getElementById('c4').getContext('2d');
  new Chart(ctx,{type:'radar',data:{
    labels:['1월','2월','3월','4월','5월','6월','7월','8월','9월','10월','11월','12월'],
    datasets:[{label:'만기 건수',data:" + mmDist + @",
      backgroundColor:'rgba(168,85,247,.2)',borderColor:'#a855f7',borderWidth:2,
      pointBackgroundColor:'#a855f7',pointRadius:4}]
  },options:{responsive:true,scales:{r:{grid:{color:'rgba(255,255,255,.08)'},
    angleLines:{color:'rgba(255,255,255,.08)'},pointLabels:{color:'#aaaadd'}}},
    plugins:{legend:{display:false}}}});
})();

// 5) 거래분류별 스택바
(()=>{
  const ctx=document.getElementById('c5').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + catLabelsJson + @",
    datasets:[
      {label:'유효',data:" + catValidJson + @",backgroundColor:'rgba(52,211,153,.7)',borderRadius:6,borderSkipped:false},
      {label:'초과',data:" + catExpJson + @",backgroundColor:'rgba(248,113,113,.7)',borderRadius:6,borderSkipped:false}
    ]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID,stacked:true},y:{grid:GRID,stacked:true,beginAtZero:true}}}});
})();

// 6) 유효 vs 초과 vs 미설정 도넛
(()=>{
  const ctx=document.getElementById('c6').getContext('2d');
  new Chart(ctx,{type:'doughnut',data:{
    labels:['만기 유효','만기 초과','만기 미설정'],
    datasets:[{data:[" + validCount + "," + expiredCount + "," + noMangiCount + @"],
      backgroundColor:['#34d399','#f87171','#6366f1'],borderWidth:0,hoverOffset:14}]
  },options:{responsive:true,cutout:'58%',plugins:{legend:{position:'right'}}}});
})();
</script>
</body>
</html>";

                // The output folder is created on first use.
                string folder = @"C:\RalnoRix_DAT\GRAPH";
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // The file name carries only today's date, so running the report twice on one day
                // overwrites the earlier file.
                string file = Path.Combine(folder, "RALNORIX_만기일통계_" + today.ToString("yyyyMMdd") + ".html");
                // The file is written as UTF-8 to match the page's charset declaration, which
                // keeps the Korean labels readable in the browser.
                File.WriteAllText(file, html, Encoding.UTF8);
                // The page is opened only after the write succeeds; an exception before this line
                // skips it.
                sm.OpenPage(file);
            }
            catch (Exception ex)
            {
                // Only the exception's message is shown, and the method returns without
                // rethrowing.
                MessageBox.Show("만기일 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }

        /// <summary>
        /// This button opens the member statistics report, not the expiry report above.
        /// </summary>
        private void GRAPH_Click(object sender, EventArgs e)
        {
            OpenMemberStatisticsReport();
        }

        private void 통계ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        // 만기일 통계그래프 클릭
        private void GRAPH_MANGI(object sender, System.EventArgs e)
        {
            // Entry point for the expiry-date dashboard; the sender and event arguments are not
            // used.
            OpenMangiStatisticsReport();
        }

        /// <summary>
        /// Like the handlers after it, this one only forwards to a report builder and ignores its
        /// arguments.
        /// </summary>
        private void GRAPH_YEARLY_Click(object sender, EventArgs e)
        {
            OpenYearlyStatisticsReport();
        }

        private void GRAPH_REGION_Click(object sender, EventArgs e)
        {
            OpenRegionStatisticsReport();
        }

        private void GRAPH_WEBSITE_Click(object sender, EventArgs e)
        {
            OpenWebsiteStatisticsReport();
        }

        private void GRAPH_WEBSITE_1Y_Click(object sender, EventArgs e)
        {
            OpenWebsiteStatistics1YReport();
        }
    }
}
