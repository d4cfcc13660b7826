/*
 * Builds an HTML statistics page from the rows of the grid grd, writes it to a dated file and
 * passes the path to sm.OpenPage. One method runs the steps in order. A single pass over the rows
 * fills the per-channel counters. Totals and percentages are then derived from those counters. The
 * counters are rendered as JavaScript array literals, Chart.js dataset objects and HTML table
 * rows, and everything is concatenated into one page. All counters share the channel index 0 to 4,
 * so the tag, label and color arrays and every per-channel array must keep the same order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Y
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads cells 2, 13, 17, 18, 19 and 22 of each row. Cell 13 picks the channel, cells 18
        /// and 19 are read as yyyyMMdd prefixes, cell 2 as a number with commas removed, and cells
        /// 17 and 22 as category keys. Any exception, including one while writing the output, lands
        /// in the catch at the end, and OpenPage is then not reached.
        /// </summary>
        private void OpenWebsiteStatisticsReport()
        {
            try
            {
                DateTime today = DateTime.Today;
                // Packs today as a yyyyMMdd integer so end dates in the same form can be compared
                // with a plain integer comparison, where larger means later.
                int todayInt = int.Parse(today.ToString("yyyyMMdd"));

                // Tags are tried in this order with StartsWith and the first match wins. A source
                // that matches none, or is empty or null, falls to index 4, which is why srcTags
                // has four entries while the other arrays have five.
                string[] srcTags = { "[N]", "[11]", "[쿠팡]", "[AS]" };
                string[] srcLabels = { "네이버", "11번가", "쿠팡", "옥션/G마켓", "직접가입/기타" };
                // Per-channel line or bar colors, with the lighter fill colors below; both are
                // inserted verbatim into the page as CSS and Chart.js color strings.
                string[] srcColors = { "rgba(0,199,60,.75)", "rgba(255,0,80,.75)", "rgba(164,99,42,.75)", "rgba(46,139,87,.7)", "rgba(100,149,237,.7)" };
                string[] srcLight = { "rgba(0,199,60,.18)", "rgba(255,0,80,.18)", "rgba(164,99,42,.18)", "rgba(46,139,87,.18)", "rgba(100,149,237,.18)" };

                int chTotal = 0;
                int[] chCount = new int[5];           // 0=N,1=11번가,2=쿠팡,3=옥션/G,4=직접/기타
                long[] chPrice = new long[5];          // 미수금 합 (채널별)
                // Maps a registration year to five per-channel counts. A year gets an entry only
                // when some row has a valid date in it, so gaps are filled with zeros later.
                Dictionary<int, int[]> chYearMap = new Dictionary<int, int[]>();

                // Twelve monthly slots per channel, counting only the current calendar year;
                // monthAll lets the loop reach them as monthAll[ci][month - 1].
                int[] mRegN = new int[12], mReg11 = new int[12], mRegCP = new int[12], mRegAS = new int[12], mRegDF = new int[12];
                int[][] monthAll = { mRegN, mReg11, mRegCP, mRegAS, mRegDF };

                // Keyed by the raw cell text, so values that differ only in surrounding spaces or
                // letter case become separate categories; each value is a five-slot per-channel
                // count array.
                Dictionary<string, int[]> contractMap = new Dictionary<string, int[]>();
                Dictionary<string, int[]> gradeMap = new Dictionary<string, int[]>();

                // Sentinels chosen so the first valid year replaces both; if no row has a valid
                // registration date they stay crossed and are reset after the loop.
                int minYear = 9999, maxYear = 0;
                // cntA counts rows whose end date is today or later, cntM rows whose end date has
                // passed; rows with no parsable end date are in neither.
                int[] cntA = new int[5];
                int[] cntM = new int[5];

                foreach (DataGridViewRow row in grd.Rows)
                {
                    // The placeholder new row of an editable grid holds no data and is skipped, so
                    // it does not inflate chTotal.
                    if (row.IsNewRow) continue;
                    // Counts every data row, including rows with no parsable dates, so chTotal can
                    // exceed the sum of the yearly counts.
                    chTotal++;
                    string src = row.Cells[13].Value?.ToString() ?? "";
                    int ci = 4;
                    for (int s = 0; s < srcTags.Length; s++) { if (src.StartsWith(srcTags[s])) { ci = s; break; } }
                    chCount[ci]++;
                    string priceStr = row.Cells[2].Value?.ToString() ?? "0";
                    // Thousands separators are stripped before parsing. A value that still does
                    // not parse, such as one with a decimal point or a currency sign, adds 0.
                    long price = 0; long.TryParse(priceStr.Replace(",", ""), out price);
                    chPrice[ci] += price;
                    string regStr = row.Cells[18].Value?.ToString() ?? "";
                    int regInt = 0;
                    // Only the first eight characters are parsed, so yyyyMMdd followed by a time
                    // part is accepted. Shorter text, or a date written with dashes, leaves regInt
                    // at 0 and the row gets no year data.
                    if (regStr.Length >= 8) int.TryParse(regStr.Substring(0, 8), out regInt);
                    if (regInt > 0)
                    {
                        // Integer arithmetic splits yyyyMMdd: dividing by 10000 drops MMdd to
                        // leave the year, and the remainder MMdd divided by 100 leaves the month,
                        // e.g. a remainder of 1231 gives month 12.
                        int regY = regInt / 10000; int regMo = (regInt % 10000) / 100;
                        if (regY < minYear) minYear = regY;
                        if (regY > maxYear) maxYear = regY;
                        if (!chYearMap.ContainsKey(regY)) chYearMap[regY] = new int[5];
                        chYearMap[regY][ci]++;
                        // Month slots are filled only for the current year, and the 1 to 12 check
                        // keeps a malformed month from indexing outside the array.
                        if (regY == today.Year && regMo >= 1 && regMo <= 12) monthAll[ci][regMo - 1]++;
                    }
                    // The end date is parsed the same way as the registration date; a value that
                    // is too short or not numeric leaves endInt at 0.
                    string endStr = row.Cells[19].Value?.ToString() ?? "";
                    int endInt = 0;
                    if (endStr.Length >= 8) int.TryParse(endStr.Substring(0, 8), out endInt);
                    // An end date equal to today still counts as active because the comparison is
                    // inclusive.
                    if (endInt > 0) { if (endInt >= todayInt) cntA[ci]++; else cntM[ci]++; }
                    string contractType = row.Cells[17].Value?.ToString() ?? "";
                    // Blank or whitespace-only contract types are not counted, but non-blank ones
                    // are stored untrimmed.
                    if (contractType.Trim().Length > 0) { if (!contractMap.ContainsKey(contractType)) contractMap[contractType] = new int[5]; contractMap[contractType][ci]++; }
                    string grade = row.Cells[22].Value?.ToString() ?? "";
                    // Grades follow the same rule as contract types: blank is skipped, anything
                    // else is a key as written.
                    if (grade.Trim().Length > 0) { if (!gradeMap.ContainsKey(grade)) gradeMap[grade] = new int[5]; gradeMap[grade][ci]++; }
                }
                // With no valid registration dates the range collapses to the current year, so the
                // year list, charts and table show one year of zeros rather than an empty or
                // reversed range.
                if (minYear > maxYear) { minYear = today.Year; maxYear = today.Year; }
                int topIdx = 0;
                // Strict > keeps the lowest index on ties. With no rows every count is 0, so index
                // 0 is reported with 0 percent.
                for (int s = 1; s < 5; s++) { if (chCount[s] > chCount[topIdx]) topIdx = s; }
                string topLabel = srcLabels[topIdx]; int topCnt = chCount[topIdx];
                // Rounded to one decimal, e.g. 3 of 7 rows gives 42.857… and shows as 42.9. The
                // chTotal guard avoids dividing by zero on an empty grid.
                double topPct = chTotal > 0 ? Math.Round(topCnt * 100.0 / chTotal, 1) : 0;
                // Channels 0 to 3 are the tagged sources and count as online; only index 4 is
                // direct or other.
                int onlineTotal = chCount[0] + chCount[1] + chCount[2] + chCount[3];
                int directTotal = chCount[4];
                double onlinePct = chTotal > 0 ? Math.Round(onlineTotal * 100.0 / chTotal, 1) : 0;
                int yearOnline = 0, yearDirect = 0;
                // Current-year totals use the same online/direct split and stay 0 when no row
                // registered this year.
                if (chYearMap.ContainsKey(today.Year)) { for (int s = 0; s < 4; s++) yearOnline += chYearMap[today.Year][s]; yearDirect = chYearMap[today.Year][4]; }
                int yearTotal = yearOnline + yearDirect;
                double[] actRate = new double[5];
                // Active rate is active rows over rows that have an end date, per channel; e.g. 3
                // active and 1 expired gives 75.0, and a channel with no end dates gets 0.
                for (int s = 0; s < 5; s++) { int t = cntA[s] + cntM[s]; actRate[s] = t > 0 ? Math.Round(cntA[s] * 100.0 / t, 1) : 0; }

                // Builds JavaScript array literals by hand. Labels and colors are wrapped in plain
                // double quotes, while the category keys further down go through _JsStr.
                string labelsJson = "[" + string.Join(",", Array.ConvertAll(srcLabels, n => "\"" + n + "\"")) + "]";
                string countJson = "[" + string.Join(",", chCount) + "]";
                string colorsJson = "[" + string.Join(",", Array.ConvertAll(srcColors, c => "\"" + c + "\"")) + "]";
                string bgJson = "[" + string.Join(",", Array.ConvertAll(srcLight, c => "\"" + c + "\"")) + "]";
                // Sums are longs joined as plain integers, so the decimal separator does not come
                // into play here.
                string priceJson = "[" + string.Join(",", chPrice) + "]";
                // F1 is formatted with the invariant culture, so the decimal separator is the dot
                // that JavaScript expects. The other numbers in the page use ToString() on
                // integers or on rounded doubles.
                string arJson = "[" + string.Join(",", Array.ConvertAll(actRate, v => v.ToString("F1", System.Globalization.CultureInfo.InvariantCulture))) + "]";

                List<int> allYears = new List<int>();
                // Every year between the first and last is listed, even years with no
                // registrations, so the trend chart gets an evenly spaced x axis.
                for (int y = minYear; y <= maxYear; y++) allYears.Add(y);
                string yearLbl = "[" + string.Join(",", allYears.ConvertAll(y => "\"" + y.ToString() + "\"")) + "]";
                StringBuilder yearD = new StringBuilder();
                // Produces one line dataset per channel in channel order, each with one point per
                // year in allYears. A year with no entry gets 0. Commas go between the objects but
                // not after the fifth one.
                for (int s = 0; s < 5; s++) { List<int> d = new List<int>(); foreach (int y in allYears) d.Add(chYearMap.ContainsKey(y) ? chYearMap[y][s] : 0); yearD.Append("{label:'" + srcLabels[s] + "',data:[" + string.Join(",", d) + "],borderColor:'" + srcColors[s] + "',backgroundColor:'" + srcLight[s] + "',tension:.35,fill:false,pointRadius:3,borderWidth:2}"); if (s < 4) yearD.Append(","); }

                // Fixed twelve month labels that match the twelve slots of each monthAll array.
                string monthLbl = "[\"1월\",\"2월\",\"3월\",\"4월\",\"5월\",\"6월\",\"7월\",\"8월\",\"9월\",\"10월\",\"11월\",\"12월\"]";
                StringBuilder monthD = new StringBuilder();
                // Same dataset shape as the yearly one, but over the twelve current-year slots.
                for (int s = 0; s < 5; s++) { monthD.Append("{label:'" + srcLabels[s] + "',data:[" + string.Join(",", monthAll[s]) + "],borderColor:'" + srcColors[s] + "',backgroundColor:'" + srcLight[s] + "',tension:.35,fill:false,pointRadius:3,borderWidth:2}"); if (s < 4) monthD.Append(","); }

                // Keys are sorted so the category order on the x axis is the same between runs;
                // List.Sort on strings uses the current culture's comparison.
                List<string> ctKeys = new List<string>(contractMap.Keys); ctKeys.Sort();
                string ctLbl = "[" + string.Join(",", ctKeys.ConvertAll(l => _JsStr(l))) + "]";
                StringBuilder ctD = new StringBuilder();
                // One bar dataset per channel, with a count for each sorted category. The chart
                // script stacks both axes, so the five datasets form one bar per category. Every
                // key in ctKeys came from contractMap, so the lookup cannot miss.
                for (int s = 0; s < 5; s++) { List<int> d = new List<int>(); foreach (string k in ctKeys) d.Add(contractMap[k][s]); ctD.Append("{label:'" + srcLabels[s] + "',data:[" + string.Join(",", d) + "],backgroundColor:'" + srcColors[s] + "',borderRadius:4,borderSkipped:false}"); if (s < 4) ctD.Append(","); }
                // Grade categories from cell 22 go through the same sort, label and dataset steps
                // as contract types.
                List<string> gdKeys = new List<string>(gradeMap.Keys); gdKeys.Sort();
                string gdLbl = "[" + string.Join(",", gdKeys.ConvertAll(l => _JsStr(l))) + "]";
                StringBuilder gdD = new StringBuilder();
                for (int s = 0; s < 5; s++) { List<int> d = new List<int>(); foreach (string k in gdKeys) d.Add(gradeMap[k][s]); gdD.Append("{label:'" + srcLabels[s] + "',data:[" + string.Join(",", d) + "],backgroundColor:'" + srcColors[s] + "',borderRadius:4,borderSkipped:false}"); if (s < 4) gdD.Append(","); }

                StringBuilder yearDetail = new StringBuilder();
                // One table row per year in the range; a year without entries uses a fresh zero
                // array.
                foreach (int y in allYears)
                {
                    int[] row2 = chYearMap.ContainsKey(y) ? chYearMap[y] : new int[5];
                    // rt is the row total across channels and the denominator for each cell's
                    // share of that year.
                    int rt = 0; for (int s = 0; s < 5; s++) rt += row2[s];
                    yearDetail.Append("<tr><td style='font-weight:600;color:#a5b4fc'>" + y.ToString() + "</td>");
                    // Share within the year, e.g. 2 of 8 registrations gives 25. When rt is 0
                    // every share is 0.
                    for (int s = 0; s < 5; s++) { double pc = rt > 0 ? Math.Round(row2[s] * 100.0 / rt, 1) : 0; yearDetail.Append("<td>" + _CM(row2[s]) + " <span style='color:#6666aa;font-size:.78em'>(" + pc.ToString() + "%)</span></td>"); }
                    yearDetail.Append("<td style='font-weight:600'>" + _CM(rt) + "</td></tr>");
                }

                // The page is assembled by plain concatenation: C# values are spliced between
                // verbatim string pieces, and the literals built above go straight into the
                // script. Chart.js and the web font are loaded from CDNs when the page is viewed,
                // so the charts need network access at that moment. The canvas ids c1 to c8 in the
                // markup must match the getElementById calls in the script.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>🌐 유입 웹사이트별 가입자수 통계 리포트</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
@import url('https://fonts.googleapis.com/css2?family=Pretendard:wght@300;400;600;700;800&display=swap');
*{margin:0;padding:0;box-sizing:border-box}
body{
  font-family:'Pretendard','Segoe UI',sans-serif;
  background:linear-gradient(135deg,#0a0f1e,#141b33,#0d1a2e);
  min-height:100vh;padding:30px 20px;color:#e0e0ff;
}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;
  background:linear-gradient(90deg,#00c73c,#f43f5e,#8b5cf6,#3b82f6);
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
.stat-card:hover{transform:translateY(-5px);box-shadow:0 12px 40px rgba(0,199,60,.2)}
.stat-card .num{font-size:2.4em;font-weight:800;margin:6px 0 4px}
.stat-card .label{font-size:.82em;color:#9999cc;font-weight:400}
.stat-card .sub{font-size:.72em;color:#6666aa;margin-top:4px}
.naver .num{background:linear-gradient(135deg,#00c73c,#06b6d4);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.st11 .num{background:linear-gradient(135deg,#f43f5e,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.coupang .num{background:linear-gradient(135deg,#a4632a,#f59e0b);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.auction .num{background:linear-gradient(135deg,#2e8b57,#10b981);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.direct .num{background:linear-gradient(135deg,#6495ed,#8b5cf6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.purple .num{background:linear-gradient(135deg,#8b5cf6,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.cyan .num{background:linear-gradient(135deg,#06b6d4,#3b82f6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.yellow .num{background:linear-gradient(135deg,#f59e0b,#ef4444);-webkit-background-clip:text;-webkit-text-fill-color:transparent}

.detail-table-wrap{max-width:1400px;margin:0 auto 35px}
.detail-table{width:100%;border-collapse:separate;border-spacing:0;
  background:rgba(255,255,255,.04);border-radius:16px;overflow:hidden;
  border:1px solid rgba(255,255,255,.08)}
.detail-table th{padding:14px 16px;font-size:.85em;font-weight:600;color:#aaaadd;
  background:rgba(0,199,60,.12);text-align:center;border-bottom:1px solid rgba(255,255,255,.08)}
.detail-table td{padding:12px 16px;font-size:.9em;text-align:center;
  border-bottom:1px solid rgba(255,255,255,.04);color:#c8c8ff}
.detail-table tr:hover td{background:rgba(0,199,60,.08)}

.channel-bar-wrap{max-width:1400px;margin:0 auto 35px}
.ch-bar-row{display:flex;align-items:center;margin-bottom:10px}
.ch-bar-label{width:110px;font-size:.9em;font-weight:600;color:#c8c8ff;text-align:right;padding-right:14px}
.ch-bar-track{flex:1;height:28px;background:rgba(255,255,255,.06);border-radius:14px;overflow:hidden;position:relative}
.ch-bar-fill{height:100%;border-radius:14px;display:flex;align-items:center;padding-left:12px;
  font-size:.78em;font-weight:700;color:#fff;transition:width .6s ease}
.ch-bar-val{margin-left:10px;font-size:.85em;color:#9999cc;min-width:80px}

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
  <h1>🌐 유입 웹사이트별 가입자수 전문 통계 리포트</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + @" | 전체 회원: " + _CM(chTotal) + @"명 | 온라인 유입: " + _CM(onlineTotal) + @"명 (" + onlinePct.ToString() + @"%) | 직접가입: " + _CM(directTotal) + @"명</p>
</div>

<!-- ─── 상단 요약 카드 ─── -->
<div class='card-grid'>
  <div class='stat-card naver'>
    <div class='label'>🟢 네이버 [N]</div>
    <div class='num'>" + _CM(chCount[0]) + @"</div>
    <div class='sub'>" + (chTotal > 0 ? Math.Round(chCount[0] * 100.0 / chTotal, 1) : 0).ToString() + @"% · 미수금 " + _CM(chPrice[0]) + @"원</div>
  </div>
  <div class='stat-card st11'>
    <div class='label'>🔴 11번가 [11]</div>
    <div class='num'>" + _CM(chCount[1]) + @"</div>
    <div class='sub'>" + (chTotal > 0 ? Math.Round(chCount[1] * 100.0 / chTotal, 1) : 0).ToString() + @"% · 미수금 " + _CM(chPrice[1]) + @"원</div>
  </div>
  <div class='stat-card coupang'>
    <div class='label'>🟤 쿠팡 [쿠팡]</div>
    <div class='num'>" + _CM(chCount[2]) + @"</div>
    <div class='sub'>" + (chTotal > 0 ? Math.Round(chCount[2] * 100.0 / chTotal, 1) : 0).ToString() + @"% · 미수금 " + _CM(chPrice[2]) + @"원</div>
  </div>
  <div class='stat-card auction'>
    <div class='label'>🟢 옥션/G마켓 [AS]</div>
    <div class='num'>" + _CM(chCount[3]) + @"</div>
    <div class='sub'>" + (chTotal > 0 ? Math.Round(chCount[3] * 100.0 / chTotal, 1) : 0).ToString() + @"% · 미수금 " + _CM(chPrice[3]) + @"원</div>
  </div>
  <div class='stat-card direct'>
    <div class='label'>🔵 직접가입/기타</div>
    <div class='num'>" + _CM(chCount[4]) + @"</div>
    <div class='sub'>" + (chTotal > 0 ? Math.Round(chCount[4] * 100.0 / chTotal, 1) : 0).ToString() + @"% · 미수금 " + _CM(chPrice[4]) + @"원</div>
  </div>
  <div class='stat-card purple'>
    <div class='label'>🏆 최다 유입경로</div>
    <div class='num' style='font-size:1.6em'>" + topLabel + @"</div>
    <div class='sub'>" + _CM(topCnt) + @"명 (" + topPct.ToString() + @"%)</div>
  </div>
  <div class='stat-card cyan'>
    <div class='label'>📅 올해 유입</div>
    <div class='num'>" + _CM(yearTotal) + @"</div>
    <div class='sub'>온라인 " + _CM(yearOnline) + @" · 직접 " + _CM(yearDirect) + @"</div>
  </div>
  <div class='stat-card yellow'>
    <div class='label'>📊 분석 기간</div>
    <div class='num' style='font-size:1.6em'>" + minYear.ToString() + @"~" + maxYear.ToString() + @"</div>
    <div class='sub'>" + allYears.Count.ToString() + @"년간 데이터</div>
  </div>
</div>

<!-- ─── 채널별 점유율 바 ─── -->
<div class='channel-bar-wrap'>
  <h3 style='color:#c8c8ff;margin-bottom:16px;font-size:1.05em;font-weight:600'>📊 유입경로별 점유율</h3>";
                // One share bar per channel, appended after the summary cards and before the
                // yearly table.
                for (int s = 0; s < 5; s++)
                {
                    // Same rounded share of chTotal as the summary cards, recomputed per channel
                    // for the bar label and width.
                    double pc2 = chTotal > 0 ? Math.Round(chCount[s] * 100.0 / chTotal, 1) : 0;
                    // The width is at least 0.5 percent, so a channel with no rows still shows a
                    // visible sliver, while the label text shows the true rounded share.
                    html += @"
  <div class='ch-bar-row'>
    <div class='ch-bar-label'>" + srcLabels[s] + @"</div>
    <div class='ch-bar-track'><div class='ch-bar-fill' style='width:" + Math.Max(pc2, 0.5).ToString() + @"%;background:" + srcColors[s] + @"'>" + pc2.ToString() + @"%</div></div>
    <div class='ch-bar-val'>" + _CM(chCount[s]) + @"명</div>
  </div>";
                }
                // Closes the bar section, inserts the yearly rows built earlier and opens the
                // all-years total row.
                html += @"
</div>

<!-- ─── 연도별 상세 테이블 ─── -->
<div class='detail-table-wrap'>
  <h3 style='color:#c8c8ff;margin-bottom:16px;font-size:1.05em;font-weight:600'>📋 연도별 유입경로 상세</h3>
  <table class='detail-table'>
    <tr><th>연도</th><th>🟢 네이버</th><th>🔴 11번가</th><th>🟤 쿠팡</th><th>🟢 옥션/G마켓</th><th>🔵 직접/기타</th><th>합계</th></tr>
    " + yearDetail.ToString() + @"
    <tr style='background:rgba(0,199,60,.1);font-weight:700'>
      <td>전체</td>";
                // The total row uses the overall counts and their shares of chTotal. chTotal
                // includes rows without a registration year, so this row can be larger than the
                // sum of the year rows above it.
                for (int s = 0; s < 5; s++) { double pc2 = chTotal > 0 ? Math.Round(chCount[s] * 100.0 / chTotal, 1) : 0; html += @"<td>" + _CM(chCount[s]) + @" <span style='color:#6666aa;font-size:.78em'>(" + pc2.ToString() + @"%)</span></td>"; }
                // The rest of the page holds the chart containers and the script that builds each
                // chart from the literals computed above.
                html += @"<td>" + _CM(chTotal) + @"</td>
    </tr>
  </table>
</div>

<!-- ─── 차트 ─── -->
<div class='chart-grid'>
  <div class='glass'>
    <h3>📊 유입경로별 가입자수 (도넛)</h3>
    <canvas id='c1'></canvas>
  </div>
  <div class='glass'>
    <h3>📊 유입경로별 가입자수 (막대)</h3>
    <canvas id='c2'></canvas>
  </div>
  <div class='glass full'>
    <h3>📈 연도별 유입경로 트렌드</h3>
    <canvas id='c3'></canvas>
  </div>
  <div class='glass full'>
    <h3>📈 " + today.Year.ToString() + @"년 월별 유입경로 트렌드</h3>
    <canvas id='c4'></canvas>
  </div>
  <div class='glass'>
    <h3>💰 유입경로별 미수금 비교</h3>
    <canvas id='c5'></canvas>
  </div>
  <div class='glass'>
    <h3>✅ 유입경로별 활성률 (%)</h3>
    <canvas id='c6'></canvas>
  </div>
  <div class='glass'>
    <h3>📦 거래분류별 유입경로 구성</h3>
    <canvas id='c7'></canvas>
  </div>
  <div class='glass'>
    <h3>⭐ 등급별 유입경로 구성</h3>
    <canvas id='c8'></canvas>
  </div>
</div>

<div class='footer'>
  <p>🌐 RALNORIX 유입경로별 통계 리포트 — 자동 생성 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"</p>
  <p style='margin-top:4px'>태그 규칙: [N]=네이버 · [11]=11번가 · [쿠팡]=쿠팡 · [AS]=옥션/G마켓 · 없음=직접가입/기타</p>
</div>

<script>
const GRID={color:'rgba(255,255,255,.06)'};
const CH_LABELS=" + labelsJson + @";
const CH_COLORS=" + colorsJson + @";
const CH_BG=" + bgJson + @";

// 1) 도넛
(()=>{
  const ctx=document.getElementById('c1').getContext('2d');
  new Chart(ctx,{type:'doughnut',data:{
    labels:CH_LABELS,
    datasets:[{data:" + countJson + @",backgroundColor:CH_COLORS,borderWidth:0,hoverOffset:12}]
  },options:{responsive:true,cutout:'55%',plugins:{
    legend:{position:'right',labels:{color:'#c8c8ff',padding:14,font:{size:12}}},
    tooltip:{callbacks:{label:function(c){const t=c.dataset.data.reduce((a,b)=>a+b,0);
      return c.label+': '+c.parsed.toLocaleString()+'명 ('+(c.parsed/t*100).toFixed(1)+'%)';}}}
  }}});
})();

// 2) 막대
(()=>{
  const ctx=document.getElementById('c2').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:CH_LABELS,
    datasets:[{data:" + countJson + @",backgroundColor:CH_COLORS,borderRadius:10,borderSkipped:false,barPercentage:.65}]
  },options:{responsive:true,plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:{display:false},ticks:{color:'#9999cc'}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 3) 연도별 트렌드 (멀티라인)
(()=>{
  const ctx=document.getElementById('c3').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + yearLbl + @",
    datasets:[" + yearD.ToString() + @"]
  },options:{responsive:true,interaction:{mode:'index',intersect:false},
    plugins:{legend:{position:'top',labels:{color:'#c8c8ff',padding:12}},
      tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc'}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 4) 올해 월별 트렌드
(()=>{
  const ctx=document.getElementById('c4').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + monthLbl + @",
    datasets:[" + monthD.ToString() + @"]
  },options:{responsive:true,interaction:{mode:'index',intersect:false},
    plugins:{legend:{position:'top',labels:{color:'#c8c8ff',padding:12}},
      tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc'}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 5) 미수금 비교
(()=>{
  const ctx=document.getElementById('c5').getContext('2d');
  const d=" + priceJson + @";
  new Chart(ctx,{type:'bar',data:{
    labels:CH_LABELS,
    datasets:[{label:'미수금(원)',data:d,
      backgroundColor:d.map((v,i)=>CH_COLORS[i]),borderRadius:10,borderSkipped:false,barPercentage:.6}]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.x.toLocaleString()+'원'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc',callback:function(v){return (v/10000).toLocaleString()+'만'}}},
      y:{grid:{display:false},ticks:{color:'#c8c8ff'}}}}});
})();

// 6) 활성률
(()=>{
  const ctx=document.getElementById('c6').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:CH_LABELS,
    datasets:[
      {label:'활성률',data:" + arJson + @",backgroundColor:'rgba(52,211,153,.7)',borderRadius:6,borderSkipped:false}
    ]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}},
    tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y+'%'}}}},
    scales:{x:{grid:{display:false},stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 7) 거래분류별 스택바
(()=>{
  const ctx=document.getElementById('c7').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + ctLbl + @",
    datasets:[" + ctD.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}}},
    scales:{x:{grid:GRID,stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 8) 등급별 스택바
(()=>{
  const ctx=document.getElementById('c8').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + gdLbl + @",
    datasets:[" + gdD.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}}},
    scales:{x:{grid:GRID,stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();
</script>
</body>
</html>";

                // Fixed output folder; CreateDirectory also creates any missing parent folders.
                string outDir = @"C:\RalnoRix_DAT\GRAPH";
                if (!Directory.Exists(outDir)) Directory.CreateDirectory(outDir);
                // The name carries today's date, so a second run on the same day overwrites the
                // earlier report, since WriteAllText replaces existing content.
                string filePath = Path.Combine(outDir, "RALNORIX_유입경로별통계_" + today.ToString("yyyyMMdd") + ".html");
                // Written as UTF-8 to match the page's meta charset and keep the Korean text and
                // emoji intact.
                File.WriteAllText(filePath, html, Encoding.UTF8);

                // Reached only after the file has been written successfully.
                sm.OpenPage(filePath);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and no report is opened.
                System.Windows.Forms.MessageBox.Show("유입경로별 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }
    }
}
