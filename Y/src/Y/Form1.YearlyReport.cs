// ==========================================
// FILE 3: 연도별 회원 가입 통계 리포트
// ==========================================
using System;
using System.IO;
using System.Text;
using System.Net.Http;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Y
{
    public partial class Form1 : Form
    {
        // ─── 연도별 회원 통계 HTML 리포트 ───
        private void OpenYearlyStatisticsReport()
        {
            // Any exception raised anywhere below, including cell parsing, string building or file
            // writing, is caught at the end and shown in a message box instead of escaping the
            // caller.
            try
            {
                // A single date value drives the current and previous year on the summary cards
                // and the date in the output file name; the header timestamp is read separately
                // from DateTime.Now.
                DateTime now = DateTime.Today;
                int todayInt = int.Parse(now.ToString("yyyyMMdd"));

                // ── 그리드 데이터 수집 ──
                Dictionary<int, int> yearCount = new Dictionary<int, int>();
                // Keys take the form "yyyy-MM" with a zero-padded month, for example "2023-07",
                // and the heatmap and line-chart loops rebuild exactly this format to look counts
                // up.
                Dictionary<string, int> monthCount = new Dictionary<string, int>();
                // Maps each year to a per-category tally, which later becomes one stacked bar
                // dataset per category.
                Dictionary<int, Dictionary<string, int>> yearByCategory = new Dictionary<int, Dictionary<string, int>>();
                // Counts every non-new row, including rows later skipped for a missing or
                // out-of-range date, so it can exceed the sum of the yearly counts.
                int totalCount = 0;
                int minYear = 9999, maxYear = 0;

                // 분기별
                Dictionary<int, int[]> quarterlyCount = new Dictionary<int, int[]>(); // year → [Q1,Q2,Q3,Q4]

                // Each grid row is read once and feeds the yearly, monthly, quarterly and
                // per-category tallies in the same pass.
                foreach (DataGridViewRow row in grd.Rows)
                {
                    // The placeholder row of an editable grid holds no data, so it is excluded
                    // before any counting.
                    if (row.IsNewRow) continue;
                    totalCount++;

                    // A null cell becomes an empty string, so the length check below rejects it
                    // without throwing.
                    string dateStr = row.Cells[18].Value?.ToString() ?? "";
                    int regDate = 0;
                    // Only the first eight characters are parsed as yyyyMMdd. A string shorter
                    // than eight characters, or one whose prefix is not a number, leaves regDate
                    // at 0, so the row is skipped on the next line.
                    if (dateStr.Length >= 8) int.TryParse(dateStr.Substring(0, 8), out regDate);
                    if (regDate <= 0) continue;

                    // Integer arithmetic splits the number. For 20230715, year is 20230715 / 10000
                    // = 2023, and month is (20230715 % 10000) / 100 = 715 / 100 = 7.
                    int year = regDate / 10000;
                    int month = (regDate % 10000) / 100;
                    // Years outside 1990–2099 are dropped before they can widen minYear and
                    // maxYear.
                    if (year < 1990 || year > 2099) continue;

                    if (year < minYear) minYear = year;
                    if (year > maxYear) maxYear = year;

                    // Each per-year counter is created at zero on first sight and then
                    // incremented.
                    if (!yearCount.ContainsKey(year)) yearCount[year] = 0;
                    yearCount[year]++;

                    string ym = year.ToString() + "-" + month.ToString("D2");
                    if (!monthCount.ContainsKey(ym)) monthCount[ym] = 0;
                    monthCount[ym]++;

                    // 분기
                    if (!quarterlyCount.ContainsKey(year)) quarterlyCount[year] = new int[4];
                    // Maps months 1–12 onto indexes 0–3. For example, month 7 gives (7 - 1) / 3 =
                    // 2, which is Q3, and month 12 gives 11 / 3 = 3, which is Q4.
                    int q = (month - 1) / 3;
                    quarterlyCount[year][q]++;

                    // The category comes from column 17; a null or empty value is counted under
                    // "전체".
                    string cat = row.Cells[17].Value?.ToString() ?? "";
                    if (string.IsNullOrEmpty(cat)) cat = "전체";
                    // Both the year dictionary and the category counter inside it are created
                    // lazily, so only categories that actually occur in a year get an entry.
                    if (!yearByCategory.ContainsKey(year)) yearByCategory[year] = new Dictionary<string, int>();
                    if (!yearByCategory[year].ContainsKey(cat)) yearByCategory[year][cat] = 0;
                    yearByCategory[year][cat]++;
                }

                // When no row produced a valid year, the range collapses to the current year. The
                // report then shows that single year with zero counts instead of an empty range.
                if (minYear > maxYear) { minYear = now.Year; maxYear = now.Year; }
                // Fills every year between the bounds with zero counts, so charts show gap years
                // and the diffs below compare consecutive calendar years. Because both
                // dictionaries get the same keys here, every year in yearLabels also has a
                // quarterly array.
                for (int y = minYear; y <= maxYear; y++)
                {
                    if (!yearCount.ContainsKey(y)) yearCount[y] = 0;
                    if (!quarterlyCount.ContainsKey(y)) quarterlyCount[y] = new int[4];
                }

                // ── 데이터 배열 생성 ──
                List<int> yearLabels = new List<int>(yearCount.Keys);
                // Sorting ascending makes every list built from yearLabels run oldest to newest;
                // the diffs, growth rates and cumulative sums all rely on this order.
                yearLabels.Sort();

                // counts[i] is the count for yearLabels[i]. The parallel lists diffs, growthRates
                // and cumulativeData share the same index.
                List<int> counts = new List<int>();
                foreach (int y in yearLabels) counts.Add(yearCount[y]);

                // The change from the previous year. The first year has no predecessor and gets 0;
                // for counts [40, 50, 35] the result is [0, 10, -15].
                List<int> diffs = new List<int>();
                for (int i = 0; i < counts.Count; i++)
                    diffs.Add(i == 0 ? 0 : counts[i] - counts[i - 1]);

                // Percentages are rounded to one decimal place. For counts 40 then 50, (50 - 40) *
                // 100 / 40 = 25.0. The first year, and any year after a zero-count year, gets 0,
                // which also avoids dividing by zero.
                List<double> growthRates = new List<double>();
                for (int i = 0; i < counts.Count; i++)
                {
                    if (i == 0 || counts[i - 1] == 0)
                        growthRates.Add(0);
                    else
                        growthRates.Add(Math.Round((double)(counts[i] - counts[i - 1]) * 100.0 / counts[i - 1], 1));
                }

                // 누적합계
                List<int> cumulativeData = new List<int>();
                // A running total, so that counts [3, 5, 2] become [3, 8, 10].
                int runSum = 0;
                foreach (int c in counts) { runSum += c; cumulativeData.Add(runSum); }

                // 평균/최대/최소
                double avgCount = counts.Count > 0 ? counts.Average() : 0;
                // The average includes gap-filled zero years; for 2020 with 10, 2021 with 0 and
                // 2022 with 20 it is 10. Because the comparisons are strict and the years are
                // scanned in ascending order, ties keep the earliest year for both the maximum and
                // the minimum.
                int maxYearCount = 0, maxCountVal = 0, minYearCount = 0, minCountVal = int.MaxValue;
                // When every count is zero, maxYearCount keeps its initial 0, while minCountVal
                // becomes 0 at the first year.
                foreach (int y in yearLabels)
                {
                    if (yearCount[y] > maxCountVal) { maxCountVal = yearCount[y]; maxYearCount = y; }
                    if (yearCount[y] < minCountVal) { minCountVal = yearCount[y]; minYearCount = y; }
                }

                // 올해 vs 작년
                int thisYearCnt = yearCount.ContainsKey(now.Year) ? yearCount[now.Year] : 0;
                // Years without any data count as 0. On the card, a zero previous year is shown as
                // "N/A" rather than a percentage.
                int lastYearCnt = yearCount.ContainsKey(now.Year - 1) ? yearCount[now.Year - 1] : 0;

                // 최근 5년 데이터
                List<int> recentYears = new List<int>();
                // Takes up to five years ending at maxYear, clipped at minYear. With 2019–2025
                // this gives 2021–2025, and with 2024–2025 only those two years.
                for (int y = Math.Max(minYear, maxYear - 4); y <= maxYear; y++) recentYears.Add(y);

                // 분기별 데이터 (최근 연도만)
                string[] qColors = { "rgba(59,130,246,.7)", "rgba(168,85,247,.7)", "rgba(236,72,153,.7)", "rgba(52,211,153,.7)" };
                // Builds four comma-separated Chart.js dataset literals, one per quarter. Each
                // holds that quarter's counts across recentYears, so the stacked chart c5 shows
                // one bar per year split into Q1–Q4.
                StringBuilder qDatasets = new StringBuilder();
                for (int q = 0; q < 4; q++)
                {
                    List<int> qData = new List<int>();
                    foreach (int y in recentYears)
                    {
                        qData.Add(quarterlyCount.ContainsKey(y) ? quarterlyCount[y][q] : 0);
                    }
                    qDatasets.Append("{label:'Q" + (q + 1) + "',data:[" + string.Join(",", qData) + "],backgroundColor:'" + qColors[q] + "',borderRadius:4,borderSkipped:false}");
                    // A comma goes after every dataset except the fourth, so the literal has no
                    // trailing comma.
                    if (q < 3) qDatasets.Append(",");
                }

                // 월별 (연도별 12월)
                List<int> mYearRange = new List<int>();
                // Takes up to six years ending at maxYear. Six matches the length of lineColors,
                // so each year's line gets its own colour.
                for (int y = Math.Max(minYear, maxYear - 5); y <= maxYear; y++) mYearRange.Add(y);

                // Builds an array of {x: month index 0–11, y: year index, v: count} points
                // covering every month of every year in mYearRange.
                StringBuilder monthlyHeatmap = new StringBuilder("[");
                for (int yi = 0; yi < mYearRange.Count; yi++)
                {
                    for (int m = 1; m <= 12; m++)
                    {
                        string ym = mYearRange[yi].ToString() + "-" + m.ToString("D2");
                        int cnt = monthCount.ContainsKey(ym) ? monthCount[ym] : 0;
                        monthlyHeatmap.Append("{x:" + (m - 1) + ",y:" + yi + ",v:" + cnt + "}");
                        if (yi < mYearRange.Count - 1 || m < 12) monthlyHeatmap.Append(",");
                    }
                }
                monthlyHeatmap.Append("]");

                // 연도별 월간 추이 (멀티라인)
                StringBuilder monthlyLines = new StringBuilder();
                string[] lineColors = { "#3b82f6", "#ef4444", "#f59e0b", "#10b981", "#8b5cf6", "#ec4899" };
                // Builds one line dataset per year in mYearRange, each holding twelve monthly
                // counts with 0 for months that have no key. The result feeds chart c7.
                for (int yi = 0; yi < mYearRange.Count; yi++)
                {
                    List<int> ml = new List<int>();
                    for (int m = 1; m <= 12; m++)
                    {
                        string ym = mYearRange[yi].ToString() + "-" + m.ToString("D2");
                        ml.Add(monthCount.ContainsKey(ym) ? monthCount[ym] : 0);
                    }
                    // The modulo keeps the index in range if more years than colours are ever
                    // passed through.
                    string lc = lineColors[yi % lineColors.Length];
                    // The "22" appended to the hex colour acts as a low alpha byte for the
                    // background.
                    monthlyLines.Append("{label:'" + mYearRange[yi] + "',data:[" + string.Join(",", ml) + "],borderColor:'" + lc + "',backgroundColor:'" + lc + "22',fill:false,tension:.3,pointRadius:4,borderWidth:2}");
                    if (yi < mYearRange.Count - 1) monthlyLines.Append(",");
                }

                // 거래분류별 연도별
                HashSet<string> allCats = new HashSet<string>();
                // Collects each distinct category found in any year, so every category gets one
                // dataset spanning all years.
                foreach (var kv in yearByCategory)
                    foreach (string c in kv.Value.Keys) allCats.Add(c);
                List<string> catList = new List<string>(allCats);
                string[] catColors = { "#3b82f6", "#8b5cf6", "#ec4899", "#f59e0b", "#10b981", "#6366f1", "#ef4444", "#06b6d4" };

                StringBuilder catDatasets = new StringBuilder();
                // For every category, one value is produced per entry in yearLabels, with 0 where
                // that year lacks the category. This keeps each dataset aligned with the shared
                // x-axis labels of chart c6.
                for (int ci = 0; ci < catList.Count; ci++)
                {
                    List<int> cData = new List<int>();
                    foreach (int y in yearLabels)
                    {
                        int val = 0;
                        if (yearByCategory.ContainsKey(y) && yearByCategory[y].ContainsKey(catList[ci]))
                            val = yearByCategory[y][catList[ci]];
                        cData.Add(val);
                    }
                    // Colours cycle modulo 8, so a ninth category reuses the first colour.
                    string cc = catColors[ci % catColors.Length];
                    // The category text goes through _JsStr, as it comes from grid data.
                    // "aa" is appended as the alpha byte of the hex colour.
                    catDatasets.Append("{label:" + _JsStr(catList[ci]) + ",data:[" + string.Join(",", cData) + "],backgroundColor:'" + cc + "aa',borderRadius:4,borderSkipped:false}");
                    // The comma goes between datasets only, never after the last one.
                    if (ci < catList.Count - 1) catDatasets.Append(",");
                }

                // JS 배열 문자열
                string yrLabels = "[" + string.Join(",", yearLabels.ConvertAll(y => "\"" + y + "\"")) + "]";
                // These bracketed strings are spliced verbatim into the script as JavaScript array
                // literals, so every array must hold plain numbers.
                string cntData = "[" + string.Join(",", counts) + "]";
                string diffData = "[" + string.Join(",", diffs) + "]";
                // The result is written into a comma-joined JavaScript array, so "F1" uses the
                // invariant culture and its dot as the decimal separator.
                string growthData = "[" + string.Join(",", growthRates.ConvertAll(r => r.ToString("F1", System.Globalization.CultureInfo.InvariantCulture))) + "]";
                // The cumulative array feeds the filled line chart c4.
                string cumData = "[" + string.Join(",", cumulativeData) + "]";
                // Each year is wrapped in double quotes, so the labels become JavaScript strings;
                // the category labels of c5 must line up with the qDatasets arrays.
                string recentLabels = "[" + string.Join(",", recentYears.ConvertAll(y => "\"" + y + "\"")) + "]";

                // The page is one verbatim string. Inside it, HTML and JavaScript use single
                // quotes, since a double quote would have to be doubled in this literal. Computed
                // values are concatenated in: the header and cards first, then the table rows on
                // the following lines, and then the chart script.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>📅 연도별 회원 가입 통계 리포트</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
@import url('https://fonts.googleapis.com/css2?family=Pretendard:wght@300;400;600;700;800&display=swap');
*{margin:0;padding:0;box-sizing:border-box}
body{
  font-family:'Pretendard','Segoe UI',sans-serif;
  background:linear-gradient(135deg,#0a0e27,#1a1a4e,#0d1b2a);
  min-height:100vh;padding:30px 20px;color:#e0e0ff;
}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;
  background:linear-gradient(90deg,#06b6d4,#3b82f6,#8b5cf6);
  -webkit-background-clip:text;-webkit-text-fill-color:transparent;margin-bottom:8px}
.header p{color:#8888bb;font-size:.95em}

.card-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(190px,1fr));gap:18px;max-width:1400px;margin:0 auto 35px}
.stat-card{
  background:rgba(255,255,255,.06);
  backdrop-filter:blur(20px);-webkit-backdrop-filter:blur(20px);
  border:1px solid rgba(255,255,255,.1);
  border-radius:20px;padding:26px 22px;text-align:center;
  transition:transform .25s,box-shadow .25s;position:relative;overflow:hidden;
}
.stat-card:hover{transform:translateY(-5px);box-shadow:0 12px 40px rgba(59,130,246,.25)}
.stat-card .num{font-size:2.4em;font-weight:800;margin:6px 0 4px}
.stat-card .label{font-size:.82em;color:#9999cc;font-weight:400}
.stat-card .sub{font-size:.72em;color:#6666aa;margin-top:4px}
.cyan .num{background:linear-gradient(135deg,#06b6d4,#3b82f6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.blue .num{background:linear-gradient(135deg,#3b82f6,#8b5cf6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.purple .num{background:linear-gradient(135deg,#8b5cf6,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.green .num{background:linear-gradient(135deg,#10b981,#06b6d4);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.yellow .num{background:linear-gradient(135deg,#f59e0b,#ef4444);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.red .num{background:linear-gradient(135deg,#ef4444,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}

.year-table-wrap{max-width:1400px;margin:0 auto 35px}
.year-table{width:100%;border-collapse:separate;border-spacing:0;
  background:rgba(255,255,255,.04);border-radius:16px;overflow:hidden;
  border:1px solid rgba(255,255,255,.08)}
.year-table th{padding:14px 16px;font-size:.85em;font-weight:600;color:#aaaadd;
  background:rgba(59,130,246,.12);text-align:center;border-bottom:1px solid rgba(255,255,255,.08)}
.year-table td{padding:12px 16px;font-size:.9em;text-align:center;
  border-bottom:1px solid rgba(255,255,255,.04);color:#c8c8ff}
.year-table tr:hover td{background:rgba(59,130,246,.08)}
.year-table .up{color:#34d399}
.year-table .down{color:#f87171}

.chart-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(560px,1fr));gap:22px;max-width:1400px;margin:0 auto 30px}
.glass{
  background:rgba(255,255,255,.05);
  backdrop-filter:blur(18px);-webkit-backdrop-filter:blur(18px);
  border:1px solid rgba(255,255,255,.08);
  border-radius:22px;padding:26px;
}
.glass h3{font-size:1.05em;font-weight:600;margin-bottom:16px;color:#c8c8ff}
.glass.full{grid-column:1/-1}
canvas{max-height:340px}
.footer{text-align:center;margin-top:40px;color:#555580;font-size:.8em}
@media(max-width:640px){.chart-grid{grid-template-columns:1fr}.card-grid{grid-template-columns:repeat(2,1fr)}}
</style>
</head>
<body>
<div class='header'>
  <h1>📅 연도별 회원 가입 통계 리포트</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + @" | 전체 회원: " + _CM(totalCount) + @"명 | 데이터 기간: " + minYear + @" ~ " + maxYear + @"년 (" + yearLabels.Count + @"년간)</p>
</div>

<!-- ─── 상단 요약 카드 ─── -->
<div class='card-grid'>
  <div class='stat-card cyan'>
    <div class='label'>📊 전체 회원수</div>
    <div class='num'>" + _CM(totalCount) + @"</div>
    <div class='sub'>" + minYear + @"~" + maxYear + @"년</div>
  </div>
  <div class='stat-card blue'>
    <div class='label'>📅 올해 가입</div>
    <div class='num'>" + _CM(thisYearCnt) + @"</div>
    <div class='sub'>" + now.Year + @"년</div>
  </div>
  <div class='stat-card purple'>
    <div class='label'>📆 작년 가입</div>
    <div class='num'>" + _CM(lastYearCnt) + @"</div>
    <div class='sub'>" + (now.Year - 1) + @"년</div>
  </div>
  <div class='stat-card green'>
    <div class='label'>📈 전년 대비</div>
    <div class='num' style='font-size:1.6em'>" + (lastYearCnt > 0 ? Math.Round((thisYearCnt - lastYearCnt) * 100.0 / lastYearCnt, 1).ToString("+0.0;-0.0;0.0") : "N/A") + @"%</div>
    <div class='sub'>올해 vs 작년</div>
  </div>
  <div class='stat-card yellow'>
    <div class='label'>🏆 최다 가입 연도</div>
    <div class='num' style='font-size:1.6em'>" + maxYearCount + @"</div>
    <div class='sub'>" + _CM(maxCountVal) + @"명</div>
  </div>
  <div class='stat-card red'>
    <div class='label'>📉 최소 가입 연도</div>
    <div class='num' style='font-size:1.6em'>" + minYearCount + @"</div>
    <div class='sub'>" + _CM(minCountVal) + @"명</div>
  </div>
  <div class='stat-card cyan'>
    <div class='label'>📊 연평균 가입</div>
    <div class='num'>" + Math.Round(avgCount, 1) + @"</div>
    <div class='sub'>명/년</div>
  </div>
  <div class='stat-card blue'>
    <div class='label'>📐 데이터 기간</div>
    <div class='num' style='font-size:1.8em'>" + yearLabels.Count + @"</div>
    <div class='sub'>년간</div>
  </div>
</div>

<!-- ─── 연도별 상세 테이블 ─── -->
<div class='year-table-wrap'>
<table class='year-table'>
<tr><th>연도</th><th>가입자수</th><th>증감</th><th>증감률</th><th>누적합계</th><th>Q1(1~3월)</th><th>Q2(4~6월)</th><th>Q3(7~9월)</th><th>Q4(10~12월)</th></tr>";
                // 행 추가
                for (int i = yearLabels.Count - 1; i >= 0; i--)
                {
                    // Rows are written newest year first, because the loop index counts down. The
                    // oldest year shows "-" in both change columns because it has no predecessor.
                    int y = yearLabels[i];
                    // A zero change is styled "up" but shows no arrow; only a positive change gets
                    // the "▲ +" prefix. A negative value already carries its own minus sign after
                    // "▼".
                    string diffCls = diffs[i] >= 0 ? "up" : "down";
                    string diffIcon = diffs[i] > 0 ? "▲ +" : (diffs[i] < 0 ? "▼ " : "");
                    string rateIcon = growthRates[i] > 0 ? "+" : "";
                    int[] q = quarterlyCount.ContainsKey(y) ? quarterlyCount[y] : new int[4];
                    html += "<tr><td><b>" + y + "</b></td>" +
                            "<td><b>" + _CM(counts[i]) + "</b></td>" +
                            "<td class='" + diffCls + "'>" + (i == 0 ? "-" : diffIcon + _CM(diffs[i])) + "</td>" +
                            "<td class='" + diffCls + "'>" + (i == 0 ? "-" : rateIcon + growthRates[i].ToString("F1") + "%") + "</td>" +
                            "<td>" + _CM(cumulativeData[i]) + "</td>" +
                            "<td>" + _CM(q[0]) + "</td><td>" + _CM(q[1]) + "</td><td>" + _CM(q[2]) + "</td><td>" + _CM(q[3]) + "</td></tr>";
                }
                // Closes the table and adds canvases c1–c7, each drawn by the matching script
                // block below. Chart c2 colours each bar by the sign of its value in JavaScript,
                // and c3 colours each point the same way.
                html += @"</table>
</div>

<!-- ─── 차트 영역 ─── -->
<div class='chart-grid'>
  <div class='glass'><h3>📈 연도별 가입자수 추이</h3><canvas id='c1'></canvas></div>
  <div class='glass'><h3>📊 연도별 증감폭</h3><canvas id='c2'></canvas></div>
  <div class='glass'><h3>📉 연도별 증감률 (%)</h3><canvas id='c3'></canvas></div>
  <div class='glass'><h3>📐 누적 회원수 추이</h3><canvas id='c4'></canvas></div>
  <div class='glass'><h3>🗓 분기별 가입 비교 (최근 " + recentYears.Count + @"년)</h3><canvas id='c5'></canvas></div>
  <div class='glass'><h3>🏷 거래분류별 연도별 가입</h3><canvas id='c6'></canvas></div>
  <div class='glass full'><h3>📅 연도별 월간 가입 추이 비교 (최근 " + mYearRange.Count + @"년)</h3><canvas id='c7'></canvas></div>
</div>

<div class='footer'>RALNORIX 회원관리 시스템 · 연도별 회원 가입 전문 통계 · www.RALNORIX.example</div>

<script>
const GRID={color:'rgba(255,255,255,.07)'};
Chart.defaults.color='#aaaadd';
Chart.defaults.font.family='Pretendard';
function grad(ctx,c1,c2){let g=ctx.createLinearGradient(0,0,0,340);g.addColorStop(0,c1);g.addColorStop(1,c2);return g;}

// 1) 연도별 가입자수 (막대+선 복합)
(()=>{
  const ctx=document.getElementById('c1').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + yrLabels + @",
    datasets:[
      {type:'bar',label:'가입자수',data:" + cntData + @",
        backgroundColor:grad(ctx,'rgba(59,130,246,.7)','rgba(139,92,246,.3)'),
        borderRadius:10,borderSkipped:false,order:2},
      {type:'line',label:'추이선',data:" + cntData + @",
        borderColor:'#06b6d4',backgroundColor:'transparent',
        tension:.4,pointRadius:5,pointBackgroundColor:'#06b6d4',borderWidth:2.5,order:1}
    ]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 2) 연도별 증감
(()=>{
  const ctx=document.getElementById('c2').getContext('2d');
  const d=" + diffData + @";
  new Chart(ctx,{type:'bar',data:{
    labels:" + yrLabels + @",
    datasets:[{label:'증감',data:d,
      backgroundColor:d.map(v=>v>=0?'rgba(52,211,153,.7)':'rgba(248,113,113,.7)'),
      borderRadius:8,borderSkipped:false}]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID}}}});
})();

// 3) 연도별 증감률
(()=>{
  const ctx=document.getElementById('c3').getContext('2d');
  const d=" + growthData + @";
  new Chart(ctx,{type:'line',data:{
    labels:" + yrLabels + @",
    datasets:[{label:'증감률(%)',data:d,
      borderColor:'#f59e0b',backgroundColor:grad(ctx,'rgba(245,158,11,.25)','rgba(245,158,11,.02)'),
      fill:true,tension:.3,pointRadius:5,pointBackgroundColor:d.map(v=>v>=0?'#34d399':'#f87171'),
      borderWidth:2.5}]
  },options:{responsive:true,plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.y+'%'}}}},
    scales:{x:{grid:GRID},y:{grid:GRID,ticks:{callback:function(v){return v+'%'}}}}}});
})();

// 4) 누적 회원수
(()=>{
  const ctx=document.getElementById('c4').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + yrLabels + @",
    datasets:[{label:'누적',data:" + cumData + @",
      borderColor:'#8b5cf6',backgroundColor:grad(ctx,'rgba(139,92,246,.3)','rgba(139,92,246,.02)'),
      fill:true,tension:.4,pointRadius:5,pointBackgroundColor:'#8b5cf6',borderWidth:2.5}]
  },options:{responsive:true,plugins:{legend:{display:false}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 5) 분기별 비교 (스택바)
(()=>{
  const ctx=document.getElementById('c5').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + recentLabels + @",
    datasets:[" + qDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID,stacked:true},y:{grid:GRID,stacked:true,beginAtZero:true}}}});
})();

// 6) 거래분류별 연도별
(()=>{
  const ctx=document.getElementById('c6').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + yrLabels + @",
    datasets:[" + catDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID,stacked:true},y:{grid:GRID,stacked:true,beginAtZero:true}}}});
})();

// 7) 연도별 월간 추이 (멀티라인)
(()=>{
  const ctx=document.getElementById('c7').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:['1월','2월','3월','4월','5월','6월','7월','8월','9월','10월','11월','12월'],
    datasets:[" + monthlyLines.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();
</script>
</body>
</html>";

                // The directory is created when it is missing. CreateDirectory also creates any
                // missing parent directories.
                string dir = @"C:\RalnoRix_DAT\GRAPH";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // The file name holds only the date, so a second run on the same day overwrites
                // that day's report.
                string filePath = Path.Combine(dir, "RALNORIX_연도별가입통계_" + now.ToString("yyyyMMdd") + ".html");
                // The page is written as UTF-8 to match its meta charset and keep the Korean text
                // readable.
                File.WriteAllText(filePath, html, System.Text.Encoding.UTF8);
                // The file is fully written before its path is passed on, so the page already
                // exists when it is opened.
                sm.OpenPage(filePath);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the report is neither retried nor written
                // again.
                MessageBox.Show("연도별 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }
    }
}
