/*
 * Turns the rows of the grid grd into a one-year sign-up report split by inflow channel, and saves
 * it as a standalone HTML page drawn with Chart.js. A single pass over the rows counts every row
 * but keeps only those whose date column falls in the last year. Each kept row goes into one of
 * five channels, chosen by a tag prefix in the site column. It is then added to per-channel
 * totals, monthly and weekly buckets, date-based active/expired counts and per-value tallies for
 * three text columns. Those totals become summary figures, JavaScript array literals and HTML
 * table rows, all spliced into one page string. The page is written to a dated file and its path
 * is passed to sm.OpenPage; any exception on the way ends in a message box instead.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Y
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Reads only the grid and today's date and returns nothing; its output is the file it
        /// writes. Every count is rebuilt from zero on each call, so running it again after the
        /// grid changes gives a fresh report.
        /// </summary>
        private void OpenWebsiteStatistics1YReport()
        {
            // One try covers both the counting and the file write, so a failure anywhere means no
            // page is opened and only the message in the catch is shown.
            try
            {
                // 기준일 설정
                var today = DateTime.Today;
                // Dates are compared as yyyyMMdd integers, which sort in calendar order because
                // the year digits outweigh the month digits, which outweigh the day digits.
                int endDate = int.Parse(today.ToString("yyyyMMdd"));
                // The window includes both ends: a row dated exactly one year ago or exactly today
                // passes the range test further down.
                var startDay = today.AddYears(-1);
                int startDate = int.Parse(startDay.ToString("yyyyMMdd"));

                // Tags match the first four channel names and colors by index. A site with none of
                // these prefixes falls to index 4, the last name, which has no tag of its own.
                string[] chTags = { "[N]", "[11]", "[쿠팡]", "[AS]" };
                string[] chNames = { "네이버", "11번가", "쿠팡", "옥션/G마켓", "직접가입/기타" };
                // Colors are picked by channel index: this array for lines, bars and the donut,
                // the next one as a light fill for the line charts.
                string[] chColors = { "rgba(0,199,60,.75)", "rgba(255,0,80,.75)", "rgba(164,99,42,.75)", "rgba(46,139,87,.7)", "rgba(100,149,237,.7)" };
                string[] chBgColors = { "rgba(0,199,60,.18)", "rgba(255,0,80,.18)", "rgba(164,99,42,.18)", "rgba(46,139,87,.18)", "rgba(100,149,237,.18)" };

                int totalCount = 0;
                int inPeriodCount = 0;
                // Both arrays are indexed by channel 0 to 4. The money column is summed into long
                // values, so totals over many rows are not limited to the int range.
                int[] channelCount = new int[5];
                long[] channelMoney = new long[5];

                // monthLabels (yyyy-MM) is the key each row is matched against, while monthLabels2
                // (yy/MM) is what the charts and table display; both lists share the same index.
                var monthLabels = new System.Collections.Generic.List<string>();
                var monthLabels2 = new System.Collections.Generic.List<string>();

                // 월 범위 동적 계산
                DateTime startMonth = new DateTime(startDay.Year, startDay.Month, 1);
                DateTime endMonth = new DateTime(today.Year, today.Month, 1);
                // Both the start month and the current month are included, so this always yields
                // 13 labels, and the current month is usually only partly over.
                for (DateTime m = startMonth; m <= endMonth; m = m.AddMonths(1))
                {
                    monthLabels.Add(m.ToString("yyyy-MM"));
                    monthLabels2.Add(m.ToString("yy/MM"));
                }
                int monthCnt = monthLabels.Count;
                // Laid out as monthChannel[channel][month], so each inner array becomes one chart
                // dataset without reshaping.
                int[][] monthChannel = new int[5][];
                for (int c = 0; c < 5; c++) monthChannel[c] = new int[monthCnt];

                int[][] weekChannel = new int[5][];
                // 53 weekly buckets of seven days cover up to 371 days, enough for the 365 or 366
                // days of the window.
                for (int c = 0; c < 5; c++) weekChannel[c] = new int[53];
                var weekLabels = new System.Collections.Generic.List<string>();
                // Label i is today minus (52 - i) weeks, the newest day of the seven-day bucket it
                // names; label 52 is today itself.
                for (int w = 52; w >= 0; w--)
                {
                    DateTime wd = today.AddDays(-w * 7);
                    weekLabels.Add(wd.ToString("MM/dd"));
                }

                // Keyed by the raw cell text, so values that differ only in surrounding spaces are
                // counted under separate keys. Each value is an array of five per-channel counts,
                // created the first time its key is seen.
                var gradeChannels = new System.Collections.Generic.Dictionary<string, int[]>();
                var trCodeChannels = new System.Collections.Generic.Dictionary<string, int[]>();
                // A row lands in at most one of these two arrays, decided by the second date
                // column further down.
                int[] outstandingByChannel = new int[5];
                int[] activeByChannel = new int[5];
                var productChannels = new System.Collections.Generic.Dictionary<string, int[]>();

                foreach (DataGridViewRow row in grd.Rows)
                {
                    // Skips the grid's blank new-row placeholder, so it is neither counted in the
                    // total nor parsed.
                    if (row.IsNewRow) continue;
                    // totalCount is taken before the date filter, so it counts every row and is
                    // shown only as the overall member figure in the header.
                    totalCount++;

                    // Only the first eight characters of column 18 are read, so a value with a
                    // time after the date still parses. A shorter or non-numeric value leaves
                    // acTime at 0.
                    string acTimeStr = row.Cells[18].Value?.ToString() ?? "";
                    int acTime = 0;
                    if (acTimeStr.Length >= 8) int.TryParse(acTimeStr.Substring(0, 8), out acTime);

                    // A zero acTime is below any startDate, so rows without a readable date drop
                    // out here after being counted in totalCount.
                    if (acTime < startDate || acTime > endDate) continue;
                    inPeriodCount++;

                    // The first matching tag wins and the test is a plain prefix match, so a site
                    // must begin with the bracketed tag. A blank site stays in the fallback
                    // channel 4.
                    string site = row.Cells[13].Value?.ToString() ?? "";
                    int chIdx = 4;
                    for (int i = 0; i < chTags.Length; i++)
                    {
                        if (site.StartsWith(chTags[i])) { chIdx = i; break; }
                    }
                    channelCount[chIdx]++;

                    string moneyStr = row.Cells[2].Value?.ToString() ?? "0";
                    long money = 0;
                    // Commas are stripped so a formatted value such as 1,250,000 parses as
                    // 1250000; anything else that fails to parse adds 0.
                    long.TryParse(moneyStr.Replace(",", ""), out money);
                    channelMoney[chIdx] += money;

                    // Splits the yyyyMMdd integer back into parts: dividing by 10000 keeps the
                    // year, and the remainder divided by 100 keeps the month. An invalid month
                    // such as 00 or 13 finds no label, so mIdx is -1 and the row is left out of
                    // the monthly series but still counted elsewhere.
                    int acYear = acTime / 10000;
                    int acMon = (acTime % 10000) / 100;
                    string ym = acYear.ToString("D4") + "-" + acMon.ToString("D2");
                    int mIdx = monthLabels.IndexOf(ym);
                    if (mIdx >= 0) monthChannel[chIdx][mIdx]++;

                    try
                    {
                        // Building the DateTime throws on a month or day that does not exist, and
                        // the empty catch then skips only the weekly count for that row. The
                        // bucket is 52 minus whole weeks ago: 0 to 6 days ago gives 52, 7 to 13
                        // gives 51, and 364 to 370 gives 0.
                        DateTime acDate = new DateTime(acYear, acMon, acTime % 100);
                        int diffDays = (today - acDate).Days;
                        int wIdx = 52 - (diffDays / 7);
                        if (wIdx >= 0 && wIdx < 53) weekChannel[chIdx][wIdx]++;
                    }
                    catch { }

                    // Read like the first date column, as the first eight characters in yyyyMMdd
                    // form. A missing or unreadable value gives 0, and the row is then counted in
                    // neither array.
                    string outstandingStr = row.Cells[19].Value?.ToString() ?? "";
                    int outDate = 0;
                    if (outstandingStr.Length >= 8) int.TryParse(outstandingStr.Substring(0, 8), out outDate);
                    if (outDate > 0)
                    {
                        // A date strictly before today goes to outstandingByChannel, which the
                        // page charts as the second bar; today or later counts as active.
                        if (outDate < endDate) outstandingByChannel[chIdx]++;
                        else activeByChannel[chIdx]++;
                    }

                    // Trim only tests for blankness; the stored key keeps the original text.
                    string grade = row.Cells[22].Value?.ToString() ?? "";
                    if (grade.Trim().Length > 0)
                    {
                        if (!gradeChannels.ContainsKey(grade)) gradeChannels[grade] = new int[5];
                        gradeChannels[grade][chIdx]++;
                    }

                    string trCode = row.Cells[17].Value?.ToString() ?? "";
                    if (trCode.Trim().Length > 0)
                    {
                        if (!trCodeChannels.ContainsKey(trCode)) trCodeChannels[trCode] = new int[5];
                        trCodeChannels[trCode][chIdx]++;
                    }

                    // Same tally as for the other two text columns; these per-product totals are
                    // sorted later to pick the ten largest.
                    string product = row.Cells[20].Value?.ToString() ?? "";
                    if (product.Trim().Length > 0)
                    {
                        if (!productChannels.ContainsKey(product)) productChannels[product] = new int[5];
                        productChannels[product][chIdx]++;
                    }
                }

                // 4채널 합계
                int maxChIdx = 0;
                // Strict greater-than means a tie keeps the lower index, so channel 0 is reported
                // when all counts are equal, including when no row is in the period.
                for (int i = 1; i < 5; i++)
                    if (channelCount[i] > channelCount[maxChIdx]) maxChIdx = i;
                string maxChName = chNames[maxChIdx];
                int maxChCount = channelCount[maxChIdx];
                // The share is rounded to one decimal, e.g. 412 of 1030 rows gives 40.0. With no
                // in-period rows every share falls back to 0 instead of dividing by zero.
                double maxChPct = inPeriodCount > 0 ? Math.Round((double)maxChCount * 100 / inPeriodCount, 1) : 0;

                // Only channels 0 to 3, the tagged ones, count as online inflow; channel 4 is kept
                // apart.
                int fourChTotal = channelCount[0] + channelCount[1] + channelCount[2] + channelCount[3];
                int directTotal = channelCount[4];
                double fourChPct = inPeriodCount > 0 ? Math.Round((double)fourChTotal * 100 / inPeriodCount, 1) : 0;

                // 최근 3개월 vs 이전 3개월 증감
                int recentTotal = 0, prevTotal = 0;
                // With 13 months, the recent block is indices 10 to 12, which includes the
                // current, partial month, and the previous block is indices 7 to 9. The Math.Max
                // guards keep both bounds non-negative for a shorter list.
                for (int i = Math.Max(0, monthCnt - 3); i < monthCnt; i++)
                    for (int c = 0; c < 5; c++) recentTotal += monthChannel[c][i];
                for (int i = Math.Max(0, monthCnt - 6); i < Math.Max(0, monthCnt - 3); i++)
                    for (int c = 0; c < 5; c++) prevTotal += monthChannel[c][i];
                // Change relative to the previous block, e.g. 120 recent against 100 previous
                // gives 20.0; with nothing in the previous block it is shown as 0.
                double trendPct = prevTotal > 0 ? Math.Round((double)(recentTotal - prevTotal) * 100 / prevTotal, 1) : 0;
                // Only a plus is added, because a negative double already prints its own minus
                // sign.
                string trendSign = trendPct >= 0 ? "+" : "";

                double[] avgMonthly = new double[5];
                // Divides by the number of month labels (13), not 12, e.g. 260 sign-ups in a
                // channel gives 20.0 per month.
                for (int c = 0; c < 5; c++)
                    avgMonthly[c] = monthCnt > 0 ? Math.Round((double)channelCount[c] / monthCnt, 1) : 0;

                // The fixed names and values are wrapped in quotes without escaping. The label
                // lists built from grid values below go through _JsStr.
                string chLabelsJson = "[" + string.Join(",", Array.ConvertAll(chNames, n => "\"" + n + "\"")) + "]";
                // string.Join over int and long arrays yields bare comma-separated numbers, so
                // these are valid JavaScript array literals as they stand.
                string chDataJson = "[" + string.Join(",", channelCount) + "]";
                string chColJson = "[" + string.Join(",", Array.ConvertAll(chColors, c => "\"" + c + "\"")) + "]";
                string chBgJson = "[" + string.Join(",", Array.ConvertAll(chBgColors, c => "\"" + c + "\"")) + "]";
                string money4Json = "[" + string.Join(",", channelMoney) + "]";
                string out4Json = "[" + string.Join(",", outstandingByChannel) + "]";
                string act4Json = "[" + string.Join(",", activeByChannel) + "]";
                string monthLabelsJson = "[" + string.Join(",", monthLabels2.ConvertAll(l => "\"" + l + "\"")) + "]";

                StringBuilder monthDatasets = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    // One line-chart dataset per channel, with the channel name placed inside
                    // single quotes. A comma follows every entry but the fifth, so the array
                    // literal has no trailing comma.
                    monthDatasets.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", monthChannel[c]) + "],borderColor:'" + chColors[c] + "',backgroundColor:'" + chBgColors[c] + "',tension:.35,fill:false,pointRadius:3,borderWidth:2}");
                    if (c < 4) monthDatasets.Append(",");
                }

                StringBuilder monthStackDs = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    // Same data as the trend lines but filled with the solid channel color; the
                    // stacking itself comes from stacked:true on the y axis in the fourth chart's
                    // options.
                    monthStackDs.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", monthChannel[c]) + "],backgroundColor:'" + chColors[c] + "',borderColor:'" + chColors[c] + "',fill:true,tension:.3,pointRadius:0,borderWidth:1}");
                    if (c < 4) monthStackDs.Append(",");
                }

                string weekLabelsJson = "[" + string.Join(",", weekLabels.ConvertAll(l => "\"" + l + "\"")) + "]";
                StringBuilder weekDatasets = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    weekDatasets.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", weekChannel[c]) + "],borderColor:'" + chColors[c] + "',backgroundColor:'" + chBgColors[c] + "',tension:.35,fill:false,pointRadius:2,borderWidth:1.5}");
                    if (c < 4) weekDatasets.Append(",");
                }

                var sortedGradeKeys = new System.Collections.Generic.List<string>(gradeChannels.Keys);
                // Keys are sorted with the default string comparer, so the x-axis order follows
                // that comparer, not the counts.
                sortedGradeKeys.Sort();
                string gradeLabelsJson = "[" + string.Join(",", sortedGradeKeys.ConvertAll(l => _JsStr(l))) + "]";
                StringBuilder gradeDatasets = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    var data = new System.Collections.Generic.List<int>();
                    // Data is read in the same sorted key order as the labels, so each bar stays
                    // aligned with its label. Every key has all five slots because its array is
                    // created with five zeros.
                    foreach (var k in sortedGradeKeys) data.Add(gradeChannels[k][c]);
                    gradeDatasets.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", data) + "],backgroundColor:'" + chColors[c] + "',borderRadius:4,borderSkipped:false}");
                    if (c < 4) gradeDatasets.Append(",");
                }

                var sortedTrCodeKeys = new System.Collections.Generic.List<string>(trCodeChannels.Keys);
                sortedTrCodeKeys.Sort();
                string codeLabelsJson = "[" + string.Join(",", sortedTrCodeKeys.ConvertAll(l => _JsStr(l))) + "]";
                StringBuilder codeDatasets = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    var data = new System.Collections.Generic.List<int>();
                    foreach (var k in sortedTrCodeKeys) data.Add(trCodeChannels[k][c]);
                    codeDatasets.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", data) + "],backgroundColor:'" + chColors[c] + "',borderRadius:4,borderSkipped:false}");
                    if (c < 4) codeDatasets.Append(",");
                }

                // Copies the pairs so they can be sorted by the sum of their five channel counts,
                // largest first, since b is compared to a. List.Sort is not stable, so the order
                // among equal totals is not fixed.
                var prodList = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int[]>>(productChannels);
                prodList.Sort(delegate (System.Collections.Generic.KeyValuePair<string, int[]> a, System.Collections.Generic.KeyValuePair<string, int[]> b)
                {
                    int sa2 = 0, sb2 = 0;
                    for (int i = 0; i < 5; i++) { sa2 += a.Value[i]; sb2 += b.Value[i]; }
                    return sb2.CompareTo(sa2);
                });
                // At most ten products are charted. Fewer products give shorter label and data
                // arrays, and none gives empty arrays.
                int prodShow = Math.Min(10, prodList.Count);
                var prodLabels = new System.Collections.Generic.List<string>();
                for (int i = 0; i < prodShow; i++) prodLabels.Add(prodList[i].Key);
                string prodLabelsJson = "[" + string.Join(",", prodLabels.ConvertAll(l => _JsStr(l))) + "]";
                StringBuilder prodDatasets = new StringBuilder();
                for (int c = 0; c < 5; c++)
                {
                    var data = new System.Collections.Generic.List<int>();
                    for (int i = 0; i < prodShow; i++) data.Add(prodList[i].Value[c]);
                    prodDatasets.Append("{label:'" + chNames[c] + "',data:[" + string.Join(",", data) + "],backgroundColor:'" + chColors[c] + "',borderRadius:4,borderSkipped:false}");
                    if (c < 4) prodDatasets.Append(",");
                }

                // 월별 테이블
                StringBuilder monthTableRows = new StringBuilder();
                // One table row per month label. Each channel cell shows its count and its share
                // of that month, e.g. 30 of 120 gives 25; a month with no sign-ups shows 0 for
                // every share.
                for (int m = 0; m < monthCnt; m++)
                {
                    int mTotal = 0;
                    for (int c = 0; c < 5; c++) mTotal += monthChannel[c][m];
                    monthTableRows.Append("<tr><td style='font-weight:600;color:#a5b4fc'>" + monthLabels2[m] + "</td>");
                    for (int c = 0; c < 5; c++)
                    {
                        double pct = mTotal > 0 ? Math.Round((double)monthChannel[c][m] * 100 / mTotal, 1) : 0;
                        monthTableRows.Append("<td>" + _CM(monthChannel[c][m]) + " <span style='color:#6666aa;font-size:.78em'>(" + pct + "%)</span></td>");
                    }
                    monthTableRows.Append("<td style='font-weight:600'>" + _CM(mTotal) + "</td></tr>");
                }

                // The page is one verbatim string with values spliced in by concatenation. The
                // canvas ids c1 to c10 declared further on must match the getElementById calls in
                // the script, and the JSON and dataset strings built above must already be
                // complete here.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>🔍 유입경로별 가입자수 통계 (최근 1년)</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
@import url('https://fonts.googleapis.com/css2?family=Pretendard:wght@300;400;600;700;800&display=swap');
*{margin:0;padding:0;box-sizing:border-box}
body{
  font-family:'Pretendard','Segoe UI',sans-serif;
  background:linear-gradient(135deg,#0c0c1d,#1a1035,#0d1a2e);
  min-height:100vh;padding:30px 20px;color:#e0e0ff;
}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;
  background:linear-gradient(90deg,#f43f5e,#f59e0b,#00c73c,#3b82f6);
  -webkit-background-clip:text;-webkit-text-fill-color:transparent;margin-bottom:8px}
.header p{color:#8888bb;font-size:.95em}
.period-badge{display:inline-block;background:rgba(244,63,94,.15);color:#f43f5e;
  padding:6px 18px;border-radius:20px;font-size:.88em;font-weight:600;margin-top:10px;
  border:1px solid rgba(244,63,94,.3)}

.card-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(190px,1fr));gap:18px;max-width:1400px;margin:0 auto 35px}
.stat-card{
  background:rgba(255,255,255,.06);
  backdrop-filter:blur(20px);-webkit-backdrop-filter:blur(20px);
  border:1px solid rgba(255,255,255,.1);
  border-radius:20px;padding:26px 22px;text-align:center;
  transition:transform .25s,box-shadow .25s;position:relative;overflow:hidden;
}
.stat-card:hover{transform:translateY(-5px);box-shadow:0 12px 40px rgba(244,63,94,.2)}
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
.red .num{background:linear-gradient(135deg,#ef4444,#f43f5e);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.green .num{background:linear-gradient(135deg,#10b981,#06b6d4);-webkit-background-clip:text;-webkit-text-fill-color:transparent}

.detail-table-wrap{max-width:1400px;margin:0 auto 35px}
.detail-table{width:100%;border-collapse:separate;border-spacing:0;
  background:rgba(255,255,255,.04);border-radius:16px;overflow:hidden;
  border:1px solid rgba(255,255,255,.08)}
.detail-table th{padding:14px 16px;font-size:.85em;font-weight:600;color:#aaaadd;
  background:rgba(244,63,94,.12);text-align:center;border-bottom:1px solid rgba(255,255,255,.08)}
.detail-table td{padding:12px 16px;font-size:.9em;text-align:center;
  border-bottom:1px solid rgba(255,255,255,.04);color:#c8c8ff}
.detail-table tr:hover td{background:rgba(244,63,94,.08)}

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
  <h1>🔍 유입경로별 가입자수 전문 통계 (최근 1년)</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " | 전체 회원: " + _CM(totalCount) + @"명 | 최근 1년 가입: " + _CM(inPeriodCount) + @"명 | 온라인 유입: " + _CM(fourChTotal) + @"명 (" + fourChPct + @"%)</p>
  <div class='period-badge'>📅 분석 기간: " + startDay.ToString("yyyy-MM-dd") + " ~ " + today.ToString("yyyy-MM-dd") + @" (최근 365일)</div>
</div>

<!-- ─── 상단 요약 카드 ─── -->
<div class='card-grid'>
  <div class='stat-card naver'>
    <div class='label'>🟢 네이버 [N]</div>
    <div class='num'>" + _CM(channelCount[0]) + @"</div>
    <div class='sub'>" + (inPeriodCount > 0 ? Math.Round((double)channelCount[0] * 100 / inPeriodCount, 1) : 0).ToString() + @"% · 월평균 " + avgMonthly[0] + @"명</div>
  </div>
  <div class='stat-card st11'>
    <div class='label'>🔴 11번가 [11]</div>
    <div class='num'>" + _CM(channelCount[1]) + @"</div>
    <div class='sub'>" + (inPeriodCount > 0 ? Math.Round((double)channelCount[1] * 100 / inPeriodCount, 1) : 0).ToString() + @"% · 월평균 " + avgMonthly[1] + @"명</div>
  </div>
  <div class='stat-card coupang'>
    <div class='label'>🟤 쿠팡 [쿠팡]</div>
    <div class='num'>" + _CM(channelCount[2]) + @"</div>
    <div class='sub'>" + (inPeriodCount > 0 ? Math.Round((double)channelCount[2] * 100 / inPeriodCount, 1) : 0).ToString() + @"% · 월평균 " + avgMonthly[2] + @"명</div>
  </div>
  <div class='stat-card auction'>
    <div class='label'>🟢 옥션/G마켓 [AS]</div>
    <div class='num'>" + _CM(channelCount[3]) + @"</div>
    <div class='sub'>" + (inPeriodCount > 0 ? Math.Round((double)channelCount[3] * 100 / inPeriodCount, 1) : 0).ToString() + @"% · 월평균 " + avgMonthly[3] + @"명</div>
  </div>
  <div class='stat-card direct'>
    <div class='label'>🔵 직접가입/기타</div>
    <div class='num'>" + _CM(channelCount[4]) + @"</div>
    <div class='sub'>" + (inPeriodCount > 0 ? Math.Round((double)channelCount[4] * 100 / inPeriodCount, 1) : 0).ToString() + @"% · 월평균 " + avgMonthly[4] + @"명</div>
  </div>
  <div class='stat-card purple'>
    <div class='label'>🏆 최다 유입경로</div>
    <div class='num' style='font-size:1.6em'>" + maxChName + @"</div>
    <div class='sub'>" + _CM(maxChCount) + @"명 (" + maxChPct + @"%)</div>
  </div>
  <div class='stat-card " + (trendPct >= 0 ? "green" : "red") + @"'>
    <div class='label'>📈 최근3개월 증감률</div>
    <div class='num' style='font-size:1.8em'>" + trendSign + trendPct + @"%</div>
    <div class='sub'>최근3개월 " + _CM(recentTotal) + " vs 이전3개월 " + _CM(prevTotal) + @"</div>
  </div>
  <div class='stat-card cyan'>
    <div class='label'>📊 월평균 가입</div>
    <div class='num'>" + (monthCnt > 0 ? Math.Round((double)inPeriodCount / monthCnt, 1) : 0).ToString() + @"</div>
    <div class='sub'>" + monthCnt + @"개월 기준</div>
  </div>
</div>

<!-- ─── 채널별 점유율 바 ─── -->
<div class='channel-bar-wrap'>
  <h3 style='color:#c8c8ff;margin-bottom:16px;font-size:1.05em;font-weight:600'>📊 최근 1년 유입경로별 점유율</h3>";

                // ⑪ 채널 비율 바는 별도로 문자열 붙임
                for (int c = 0; c < 5; c++)
                {
                    // The bar width has a floor of 0.5 percent so an empty channel still shows a
                    // sliver, while the text inside shows the real rounded share.
                    double pct = inPeriodCount > 0 ? Math.Round((double)channelCount[c] * 100 / inPeriodCount, 1) : 0;
                    html += @"
  <div class='ch-bar-row'>
    <div class='ch-bar-label'>" + chNames[c] + @"</div>
    <div class='ch-bar-track'><div class='ch-bar-fill' style='width:" + Math.Max(pct, 0.5) + "%;background:" + chColors[c] + "'>" + pct + @"%</div></div>
    <div class='ch-bar-val'>" + _CM(channelCount[c]) + @"명</div>
  </div>";
                }

                // Closes the bar section and opens the monthly table with the rows built earlier;
                // the header cells follow the same channel order 0 to 4 as the data.
                html += @"
</div>

<!-- ─── 월별 상세 테이블 ─── -->
<div class='detail-table-wrap'>
  <h3 style='color:#c8c8ff;margin-bottom:16px;font-size:1.05em;font-weight:600'>📋 월별 유입경로 상세 (최근 1년)</h3>
  <table class='detail-table'>
    <tr><th>월</th><th>🟢 네이버</th><th>🔴 11번가</th><th>🟤 쿠팡</th><th>🟢 옥션/G마켓</th><th>🔵 직접/기타</th><th>합계</th></tr>
    " + monthTableRows.ToString() + @"
    <tr style='background:rgba(244,63,94,.1);font-weight:700'>
      <td>합계</td>";

                // In the totals row each cell shows a channel's count and its share of the whole
                // period. The final cell is inPeriodCount, which equals the sum of the five
                // channel counts because every in-period row is put in exactly one channel.
                for (int c = 0; c < 5; c++)
                {
                    double pct = inPeriodCount > 0 ? Math.Round((double)channelCount[c] * 100 / inPeriodCount, 1) : 0;
                    html += "<td>" + _CM(channelCount[c]) + " <span style='color:#6666aa;font-size:.78em'>(" + pct + "%)</span></td>";
                }
                // The rest of the page holds the chart containers, the footer and the script. The
                // script reads the arrays built above, and the sixth chart divides the money
                // totals by 10000 for its tick labels.
                html += @"<td>" + _CM(inPeriodCount) + @"</td>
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
    <h3>📈 월별 유입경로 트렌드 (최근 1년)</h3>
    <canvas id='c3'></canvas>
  </div>
  <div class='glass full'>
    <h3>📈 월별 유입경로 누적 에어리어 (최근 1년)</h3>
    <canvas id='c4'></canvas>
  </div>
  <div class='glass full'>
    <h3>📈 주별 유입경로 트렌드 (최근 52주)</h3>
    <canvas id='c5'></canvas>
  </div>
  <div class='glass'>
    <h3>💰 유입경로별 미수금 비교</h3>
    <canvas id='c6'></canvas>
  </div>
  <div class='glass'>
    <h3>✅ 유입경로별 활성/만기 비교</h3>
    <canvas id='c7'></canvas>
  </div>
  <div class='glass'>
    <h3>📦 거래분류별 유입경로 구성</h3>
    <canvas id='c8'></canvas>
  </div>
  <div class='glass'>
    <h3>⭐ 등급별 유입경로 구성</h3>
    <canvas id='c9'></canvas>
  </div>
  <div class='glass full'>
    <h3>🛒 구매상품 TOP10 유입경로 구성</h3>
    <canvas id='c10'></canvas>
  </div>
</div>

<div class='footer'>
  <p>🔍 RALNORIX 유입경로별 통계 리포트 (최근 1년) — 자동 생성 " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + @"</p>
  <p style='margin-top:4px'>분석 기간: " + startDay.ToString("yyyy-MM-dd") + " ~ " + today.ToString("yyyy-MM-dd") + @" | 태그: [N]=네이버 · [11]=11번가 · [쿠팡]=쿠팡 · [AS]=옥션/G마켓</p>
</div>

<script>
const GRID={color:'rgba(255,255,255,.06)'};
const CH_LABELS=" + chLabelsJson + @";
const CH_COLORS=" + chColJson + @";
const CH_BG=" + chBgJson + @";

// 1) 도넛
(()=>{
  const ctx=document.getElementById('c1').getContext('2d');
  new Chart(ctx,{type:'doughnut',data:{
    labels:CH_LABELS,
    datasets:[{data:" + chDataJson + @",backgroundColor:CH_COLORS,borderWidth:0,hoverOffset:12}]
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
    datasets:[{data:" + chDataJson + @",backgroundColor:CH_COLORS,borderRadius:10,borderSkipped:false,barPercentage:.65}]
  },options:{responsive:true,plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:{display:false},ticks:{color:'#9999cc'}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 3) 월별 트렌드 (멀티라인)
(()=>{
  const ctx=document.getElementById('c3').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + monthLabelsJson + @",
    datasets:[" + monthDatasets.ToString() + @"]
  },options:{responsive:true,interaction:{mode:'index',intersect:false},
    plugins:{legend:{position:'top',labels:{color:'#c8c8ff',padding:12}},
      tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc'}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 4) 월별 누적 에어리어
(()=>{
  const ctx=document.getElementById('c4').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + monthLabelsJson + @",
    datasets:[" + monthStackDs.ToString() + @"]
  },options:{responsive:true,interaction:{mode:'index',intersect:false},
    plugins:{legend:{position:'top',labels:{color:'#c8c8ff',padding:12}},
      tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc'}},y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 5) 주별 트렌드
(()=>{
  const ctx=document.getElementById('c5').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + weekLabelsJson + @",
    datasets:[" + weekDatasets.ToString() + @"]
  },options:{responsive:true,interaction:{mode:'index',intersect:false},
    plugins:{legend:{position:'top',labels:{color:'#c8c8ff',padding:12}},
      tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc',maxTicksLimit:20}},y:{grid:GRID,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 6) 미수금 비교
(()=>{
  const ctx=document.getElementById('c6').getContext('2d');
  const d=" + money4Json + @";
  new Chart(ctx,{type:'bar',data:{
    labels:CH_LABELS,
    datasets:[{label:'미수금(원)',data:d,
      backgroundColor:d.map((v,i)=>CH_COLORS[i]),borderRadius:10,borderSkipped:false,barPercentage:.6}]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.x.toLocaleString()+'원'}}}},
    scales:{x:{grid:GRID,ticks:{color:'#9999cc',callback:function(v){return (v/10000).toLocaleString()+'만'}}},
      y:{grid:{display:false},ticks:{color:'#c8c8ff'}}}}});
})();

// 7) 활성/만기
(()=>{
  const ctx=document.getElementById('c7').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:CH_LABELS,
    datasets:[
      {label:'활성',data:" + act4Json + @",backgroundColor:'rgba(52,211,153,.7)',borderRadius:6,borderSkipped:false},
      {label:'만기',data:" + out4Json + @",backgroundColor:'rgba(248,113,113,.7)',borderRadius:6,borderSkipped:false}
    ]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}},
    tooltip:{callbacks:{label:function(c){return c.dataset.label+': '+c.parsed.y.toLocaleString()+'명'}}}},
    scales:{x:{grid:{display:false},stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 8) 거래분류별 스택바
(()=>{
  const ctx=document.getElementById('c8').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + codeLabelsJson + @",
    datasets:[" + codeDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}}},
    scales:{x:{grid:GRID,stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 9) 등급별 스택바
(()=>{
  const ctx=document.getElementById('c9').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + gradeLabelsJson + @",
    datasets:[" + gradeDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}}},
    scales:{x:{grid:GRID,stacked:true,ticks:{color:'#9999cc'}},
      y:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}}}}});
})();

// 10) 구매상품 TOP10
(()=>{
  const ctx=document.getElementById('c10').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + prodLabelsJson + @",
    datasets:[" + prodDatasets.ToString() + @"]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{position:'top',labels:{color:'#c8c8ff'}}},
    scales:{x:{grid:GRID,stacked:true,beginAtZero:true,ticks:{color:'#9999cc'}},
      y:{grid:{display:false},stacked:true,ticks:{color:'#c8c8ff'}}}}});
})();
</script>
</body>
</html>";

                // The folder is created if missing. The file name carries today's yyyyMMdd, so a
                // second run on the same day overwrites the earlier file.
                string dir = @"C:\RalnoRix_DAT\GRAPH";
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                string path = Path.Combine(dir, "RALNORIX_유입경로별통계_최근1년_" + today.ToString("yyyyMMdd") + ".html");
                // The file is written in full before sm.OpenPage is called with its path.
                File.WriteAllText(path, html, Encoding.UTF8);
                sm.OpenPage(path);
            }
            catch (Exception ex)
            {
                // Any exception from counting, building or writing is reported only by its
                // message; nothing is rethrown and no page is opened.
                MessageBox.Show("유입경로별(최근1년) 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }
    }
}
