/*
 * Builds a regional member statistics report from the rows of the grid grd, writes it as a
 * standalone HTML page with Chart.js charts, and opens it. OpenRegionStatisticsReport makes one
 * pass over the rows. It buckets each row by the province prefix of its address and fills several
 * dictionaries: counts, summed amounts, per-year and last-12-month registrations, district counts
 * and category counts. It then sorts and trims these into lists, turns them into JavaScript array
 * literals and Chart.js dataset objects, and splices them into one HTML string. Free-text labels
 * placed inside the script block go through _JsStr, while text placed in HTML markup goes through
 * WebUtility.HtmlEncode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Windows.Forms;

namespace Y
{
    public partial class Form1 : Form
    {
        // N. 지역별 통계 리포트 (HTML Chart.js)
        private void OpenRegionStatisticsReport()
        {
            // Everything, including the file write, sits in one try, so a failure anywhere shows a
            // message box instead of throwing out of the form.
            try
            {
                // Read once so that the month bucketing, the 12 month labels and the file name all
                // use the same day.
                DateTime today = DateTime.Today;
                int todayInt = int.Parse(today.ToString("yyyyMMdd"));

                // 전체 행 순회하며 주소에서 시/도 추출
                string[] sidos = { "서울", "부산", "대구", "인천", "광주", "대전", "울산", "세종", "경기", "강원", "충북", "충남", "전북", "전남", "경북", "경남", "제주" };

                // total counts every row except the placeholder row. noAddr counts rows whose
                // address is too short to use, and those rows add to nothing else.
                int total = 0;
                int noAddr = 0;

                // 지역별 카운트
                var regionCount = new Dictionary<string, int>();
                // Keyed by province with the same keys as regionCount, and holds the sum of column
                // 2 for each province.
                var regionMisuPop = new Dictionary<string, double>();
                // 연도별 지역 가입 (시/도 + 연도)
                var yearRegion = new Dictionary<string, Dictionary<int, int>>();
                // 시/군/구별 카운트
                var gunguCount = new Dictionary<string, int>();
                // 거래분류별 지역 분포
                var catRegion = new Dictionary<string, Dictionary<string, int>>();
                // 월별 지역 추이
                var monthRegion = new Dictionary<string, int[]>();

                // Sentinels that stay crossed (min 9999 above max 0) until a valid year is seen,
                // which is checked after the loop.
                int yearMin = 9999, yearMax = 0;

                foreach (DataGridViewRow row in grd.Rows)
                {
                    // The grid's editing placeholder row holds no data and is not counted.
                    if (row.IsNewRow) continue;
                    total++;

                    // Column 8 holds the address, and a null cell becomes an empty string.
                    string addr = row.Cells[8].Value?.ToString() ?? "";
                    addr = addr.Trim();

                    if (string.IsNullOrEmpty(addr) || addr.Length < 2)
                    {
                        noAddr++;
                        continue;
                    }

                    // 시/도 추출
                    string sido = "기타";
                    // Matches prefixes in array order, so an address starting with 경기 maps to 경기.
                    // Anything unmatched stays 기타, so at most 18 distinct keys (17 names plus 기타)
                    // can ever appear.
                    for (int s = 0; s < sidos.Length; s++)
                    {
                        if (addr.StartsWith(sidos[s])) { sido = sidos[s]; break; }
                    }
                    // 전체 이름으로 시도한 경우 약식도 시도
                    if (sido == "기타")
                    {
                        // A second chance for long-form names that begin with none of the short
                        // forms, e.g. 충청북도 maps to 충북. Every value set here is also a member of
                        // sidos.
                        if (addr.StartsWith("충청북")) sido = "충북";
                        else if (addr.StartsWith("충청남")) sido = "충남";
                        else if (addr.StartsWith("전라북") || addr.StartsWith("전북특별")) sido = "전북";
                        else if (addr.StartsWith("전라남")) sido = "전남";
                        else if (addr.StartsWith("경상북")) sido = "경북";
                        else if (addr.StartsWith("경상남")) sido = "경남";
                        else if (addr.StartsWith("강원특별")) sido = "강원";
                        else if (addr.StartsWith("제주특별")) sido = "제주";
                    }

                    // 지역별 카운트
                    if (!regionCount.ContainsKey(sido)) regionCount[sido] = 0;
                    // Rows with an unrecognized province are still counted under 기타, and they show
                    // up as their own row in the table and charts.
                    regionCount[sido]++;

                    // 미수금
                    double mp = _D(row.Cells[2].Value?.ToString() ?? "0");
                    // Seeded to 0 so that += works on the first row of each province.
                    if (!regionMisuPop.ContainsKey(sido)) regionMisuPop[sido] = 0;
                    regionMisuPop[sido] += mp;

                    // 시/군/구 추출
                    string[] parts = addr.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    // The district key is the province plus the second space-separated token, so
                    // "서울특별시 강남구 ..." becomes "서울 강남구". An address with a single token falls back
                    // to the bare province.
                    string gungu = sido;
                    if (parts.Length >= 2)
                    {
                        gungu = sido + " " + parts[1];
                    }
                    if (!gunguCount.ContainsKey(gungu)) gunguCount[gungu] = 0;
                    gunguCount[gungu]++;

                    // 등록일자 (index 18)
                    string regStr = row.Cells[18].Value?.ToString() ?? "";
                    int regInt = 0;
                    // Column 18 is read as yyyyMMdd from its first eight characters. Shorter or
                    // non-numeric values leave regInt at 0, and the row then adds to neither time
                    // chart.
                    if (regStr.Length >= 8) int.TryParse(regStr.Substring(0, 8), out regInt);

                    if (regInt > 0)
                    {
                        // Integer division by 10000 strips the MMdd part and leaves the year.
                        int y = regInt / 10000;
                        // Years outside 1990..2099 are ignored and don't stretch yearMin or
                        // yearMax.
                        if (y >= 1990 && y <= 2099)
                        {
                            if (y < yearMin) yearMin = y;
                            if (y > yearMax) yearMax = y;

                            if (!yearRegion.ContainsKey(sido)) yearRegion[sido] = new Dictionary<int, int>();
                            if (!yearRegion[sido].ContainsKey(y)) yearRegion[sido][y] = 0;
                            yearRegion[sido][y]++;

                            // 최근 12개월
                            try
                            {
                                // This throws for an impossible month or day. The empty catch then
                                // drops only the monthly bucket, because the yearly count has
                                // already been recorded.
                                DateTime d = new DateTime(regInt / 10000, (regInt % 10000) / 100, regInt % 100);
                                // Counts whole months and ignores days. A date in the current
                                // month gives 0, and one in the same month a year earlier gives 12
                                // and is excluded. Future dates give negative values and are
                                // excluded.
                                int monthDiff = (today.Year - d.Year) * 12 + (today.Month - d.Month);
                                if (monthDiff >= 0 && monthDiff < 12)
                                {
                                    if (!monthRegion.ContainsKey(sido)) monthRegion[sido] = new int[12];
                                    // Slots run from oldest to newest: monthDiff 0 goes to slot 11
                                    // and monthDiff 11 goes to slot 0, matching the order of
                                    // last12Labels.
                                    monthRegion[sido][11 - monthDiff]++;
                                }
                            }
                            catch { }
                        }
                    }

                    // 거래분류별 지역
                    string cat = row.Cells[17].Value?.ToString() ?? "";
                    // A blank column 17 is bucketed under 전체.
                    if (string.IsNullOrEmpty(cat)) cat = "전체";
                    if (!catRegion.ContainsKey(sido)) catRegion[sido] = new Dictionary<string, int>();
                    if (!catRegion[sido].ContainsKey(cat)) catRegion[sido][cat] = 0;
                    catRegion[sido][cat]++;
                }

                // If the sentinels are still crossed, no row had a valid year. The range then
                // collapses to the current year alone, giving one x-axis label with zeros.
                if (yearMin > yearMax) { yearMin = today.Year; yearMax = today.Year; }

                // 정렬 (가입자 수 많은 순)
                var regionSorted = new List<KeyValuePair<string, int>>(regionCount);
                // Sorts by count, largest first. List.Sort isn't stable, so provinces with equal
                // counts may appear in any order. Index 0 of regionLabels is the top region, and
                // every later top-N pick relies on this order.
                regionSorted.Sort((a, b) => b.Value.CompareTo(a.Value));

                var regionLabels = new List<string>();
                var regionValues = new List<int>();
                foreach (var kv in regionSorted) { regionLabels.Add(kv.Key); regionValues.Add(kv.Value); }

                var regionMisuValues = new List<double>();
                // Kept aligned index by index with regionLabels, so the amount bars line up with
                // the count labels.
                foreach (var k in regionLabels) regionMisuValues.Add(regionMisuPop.ContainsKey(k) ? regionMisuPop[k] : 0);

                var gunguSorted = new List<KeyValuePair<string, int>>(gunguCount);
                gunguSorted.Sort((a, b) => b.Value.CompareTo(a.Value));
                // Only the 20 largest districts are charted, while gunguCount.Count still reports
                // all of them.
                int gunguShow = Math.Min(20, gunguSorted.Count);
                var gunguLabels = new List<string>();
                var gunguValues = new List<int>();
                for (int i = 0; i < gunguShow; i++)
                {
                    gunguLabels.Add(gunguSorted[i].Key);
                    gunguValues.Add(gunguSorted[i].Value);
                }

                var yearRange = new List<int>();
                // The range is contiguous, so years with no registrations still get a zero point.
                for (int y = yearMin; y <= yearMax; y++) yearRange.Add(y);

                // 상위 지역 연도별 매트릭스 (최대 5개)
                int topN = Math.Min(5, regionLabels.Count);
                // Five colours for at most five lines; the modulo only guards the index.
                var topColors = new string[] { "#3b82f6", "#ef4444", "#f59e0b", "#10b981", "#8b5cf6" };
                StringBuilder topYearDatasets = new StringBuilder();
                for (int i = 0; i < topN; i++)
                {
                    string rn = regionLabels[i];
                    var data = new List<int>();
                    foreach (int y in yearRange)
                    {
                        int v = 0;
                        // A missing province or year reads as 0.
                        if (yearRegion.ContainsKey(rn) && yearRegion[rn].ContainsKey(y)) v = yearRegion[rn][y];
                        data.Add(v);
                    }
                    string c = topColors[i % topColors.Length];
                    // Appending "22" to the six-digit hex colour gives an eight-digit colour with
                    // low alpha for the fill. Datasets are joined by hand with no comma after the
                    // last one, so the result is a valid JS array body.
                    topYearDatasets.Append("{label:" + _JsStr(rn) + ",data:[" + string.Join(",", data) + "],borderColor:'" + c + "',backgroundColor:'" + c + "22',fill:false,tension:.3,pointRadius:4,borderWidth:2.5}");
                    if (i < topN - 1) topYearDatasets.Append(",");
                }

                // 최근 12개월 추이
                var last12Labels = new List<string>();
                // m runs from 11 down to 0, so labels go oldest first and end with the current
                // month, in step with the slot layout.
                for (int m = 11; m >= 0; m--)
                {
                    last12Labels.Add(today.AddMonths(-m).ToString("yyyy-MM"));
                }
                StringBuilder monthDatasets = new StringBuilder();
                for (int i = 0; i < topN; i++)
                {
                    string rn = regionLabels[i];
                    var data = new List<int>();
                    // A top region with no dated rows in the window gets a flat zero line.
                    int[] mArr = monthRegion.ContainsKey(rn) ? monthRegion[rn] : new int[12];
                    for (int m = 0; m < 12; m++) data.Add(mArr[m]);
                    string c = topColors[i % topColors.Length];
                    monthDatasets.Append("{label:" + _JsStr(rn) + ",data:[" + string.Join(",", data) + "],borderColor:'" + c + "',backgroundColor:'" + c + "22',fill:false,tension:.3,pointRadius:4,borderWidth:2.5}");
                    if (i < topN - 1) monthDatasets.Append(",");
                }

                // 거래분류별 지역 매트릭스
                var allCatSet = new HashSet<string>();
                // Collects the union of categories across all provinces. HashSet enumeration order
                // is unspecified, so the order of categories in the legend and their colours is
                // not fixed.
                foreach (var kv in catRegion) foreach (var c in kv.Value.Keys) allCatSet.Add(c);
                var allCatArr = new List<string>(allCatSet);

                var catRegionColors = new string[] { "#3b82f6", "#8b5cf6", "#ec4899", "#f59e0b", "#10b981", "#6366f1", "#ef4444", "#06b6d4" };
                // The stacked chart shows up to eight regions, taken in sorted order.
                int catTopN = Math.Min(8, regionLabels.Count);
                var topCatRegions = new List<string>();
                for (int i = 0; i < catTopN; i++) topCatRegions.Add(regionLabels[i]);

                StringBuilder catDatasets = new StringBuilder();
                // Builds one dataset per category, each holding that category's count in each top
                // region, so every region's bar stacks by category.
                for (int c = 0; c < allCatArr.Count; c++)
                {
                    var vals = new List<int>();
                    foreach (string sido in topCatRegions)
                    {
                        int v = 0;
                        if (catRegion.ContainsKey(sido) && catRegion[sido].ContainsKey(allCatArr[c])) v = catRegion[sido][allCatArr[c]];
                        vals.Add(v);
                    }
                    // Colours cycle when there are more than eight categories.
                    string clr = catRegionColors[c % catRegionColors.Length];
                    // "aa" is appended as alpha for a mostly opaque fill.
                    catDatasets.Append("{label:" + _JsStr(allCatArr[c]) + ",data:[" + string.Join(",", vals) + "],backgroundColor:'" + clr + "aa',borderRadius:4,borderSkipped:false}");
                    if (c < allCatArr.Count - 1) catDatasets.Append(",");
                }

                // 수도권/광역시/도 비교
                int seoulArea = 0, metroArea = 0, provArea = 0;
                // Splits the counts into three groups: 서울/경기/인천, the six metropolitan cities, and
                // every other named province. 기타 is kept apart as unknown, so the four figures sum
                // to total minus noAddr.
                foreach (var kv in regionCount)
                {
                    if (kv.Key == "서울" || kv.Key == "경기" || kv.Key == "인천") seoulArea += kv.Value;
                    else if (kv.Key == "부산" || kv.Key == "대구" || kv.Key == "광주" || kv.Key == "대전" || kv.Key == "울산" || kv.Key == "세종") metroArea += kv.Value;
                    else if (kv.Key != "기타") provArea += kv.Value;
                }
                int unknown = regionCount.ContainsKey("기타") ? regionCount["기타"] : 0;

                string topRegion = regionLabels.Count > 0 ? regionLabels[0] : "-";
                int topRegionCount = regionValues.Count > 0 ? regionValues[0] : 0;
                // This percentage is taken against total, which includes rows without an address,
                // while the table and pctList use withAddr. For example, total 200, noAddr 40 and
                // a top count of 48 give 24.0 here and 30.0 in the table.
                double topRegionPct = total > 0 ? Math.Round(topRegionCount * 100.0 / total, 1) : 0;
                int withAddr = total - noAddr;

                // Labels pass through _JsStr because they are inserted inside the script block.
                string jsLabels = "[" + string.Join(",", regionLabels.ConvertAll(l => _JsStr(l))) + "]";
                string jsCountVals = "[" + string.Join(",", regionValues) + "]";
                string jsMisuVals = "[" + string.Join(",", regionMisuValues.ConvertAll(v => v.ToString("F0"))) + "]";
                string jsGunguLabels = "[" + string.Join(",", gunguLabels.ConvertAll(l => _JsStr(l))) + "]";
                string jsGunguVals = "[" + string.Join(",", gunguValues) + "]";
                // Years are emitted as quoted strings so that Chart.js treats them as category
                // labels.
                string jsYearRange = "[" + string.Join(",", yearRange.ConvertAll(y => "\"" + y.ToString() + "\"")) + "]";
                string jsLast12Labels = "[" + string.Join(",", last12Labels.ConvertAll(l => "\"" + l + "\"")) + "]";
                string jsCatRegionLabels = "[" + string.Join(",", topCatRegions.ConvertAll(l => _JsStr(l))) + "]";

                var pctList = new List<double>();
                foreach (int v in regionValues) pctList.Add(withAddr > 0 ? Math.Round(v * 100.0 / withAddr, 1) : 0);
                // InvariantCulture keeps a dot as the decimal separator whatever the machine's
                // locale.
                string jsPct = "[" + string.Join(",", pctList.ConvertAll(v => v.ToString("F1", System.Globalization.CultureInfo.InvariantCulture))) + "]";

                // Built as a verbatim literal: C# values are spliced in by closing the literal,
                // concatenating, and reopening with @". The HTML and JS use single quotes, so
                // nothing inside needs doubling. Canvas ids c1..c8 match the chart scripts
                // appended further down.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>🗺 지역별 가입자수 통계 리포트</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
@import url('https://fonts.googleapis.com/css2?family=Pretendard:wght@300;400;600;700;800&display=swap');
*{margin:0;padding:0;box-sizing:border-box}
body{
  font-family:'Pretendard','Segoe UI',sans-serif;
  background:linear-gradient(135deg,#0a1628,#1a2744,#0d2137);
  min-height:100vh;padding:30px 20px;color:#e0e0ff;
}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;
  background:linear-gradient(90deg,#10b981,#06b6d4,#3b82f6);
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
.stat-card:hover{transform:translateY(-5px);box-shadow:0 12px 40px rgba(16,185,129,.25)}
.stat-card .num{font-size:2.4em;font-weight:800;margin:6px 0 4px}
.stat-card .label{font-size:.82em;color:#9999cc;font-weight:400}
.stat-card .sub{font-size:.72em;color:#6666aa;margin-top:4px}
.green .num{background:linear-gradient(135deg,#10b981,#06b6d4);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.blue .num{background:linear-gradient(135deg,#3b82f6,#8b5cf6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.purple .num{background:linear-gradient(135deg,#8b5cf6,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.cyan .num{background:linear-gradient(135deg,#06b6d4,#3b82f6);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.yellow .num{background:linear-gradient(135deg,#f59e0b,#ef4444);-webkit-background-clip:text;-webkit-text-fill-color:transparent}
.red .num{background:linear-gradient(135deg,#ef4444,#ec4899);-webkit-background-clip:text;-webkit-text-fill-color:transparent}

.region-table-wrap{max-width:1400px;margin:0 auto 35px}
.region-table{width:100%;border-collapse:separate;border-spacing:0;
  background:rgba(255,255,255,.04);border-radius:16px;overflow:hidden;
  border:1px solid rgba(255,255,255,.08)}
.region-table th{padding:14px 16px;font-size:.85em;font-weight:600;color:#aaaadd;
  background:rgba(16,185,129,.12);text-align:center;border-bottom:1px solid rgba(255,255,255,.08)}
.region-table td{padding:12px 16px;font-size:.9em;text-align:center;
  border-bottom:1px solid rgba(255,255,255,.04);color:#c8c8ff}
.region-table tr:hover td{background:rgba(16,185,129,.08)}
.region-table .bar-cell{text-align:left;padding-right:20px}
.region-table .bar{height:18px;border-radius:9px;
  background:linear-gradient(90deg,#10b981,#06b6d4);display:inline-block;min-width:4px;vertical-align:middle}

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
  <h1>🗺 지역별 가입자수 전문 통계 리포트</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " | 전체 회원: " + _CM(total) + "명 | 주소 입력: " + _CM(withAddr) + "명 | 분석 지역: " + regionCount.Count + @"개</p>
</div>

<!-- ─── 상단 요약 카드 ─── -->
<div class='card-grid'>
  <div class='stat-card green'>
    <div class='label'>🏆 최다 지역</div>
    <div class='num' style='font-size:1.8em'>" + System.Net.WebUtility.HtmlEncode(topRegion) + @"</div>
    <div class='sub'>" + _CM(topRegionCount) + "명 (" + topRegionPct + @"%)</div>
  </div>
  <div class='stat-card blue'>
    <div class='label'>📊 분석 지역수</div>
    <div class='num'>" + regionCount.Count + @"</div>
    <div class='sub'>시/도 단위</div>
  </div>
  <div class='stat-card cyan'>
    <div class='label'>🏙 수도권</div>
    <div class='num'>" + _CM(seoulArea) + @"</div>
    <div class='sub'>서울+경기+인천</div>
  </div>
  <div class='stat-card purple'>
    <div class='label'>🌆 광역시</div>
    <div class='num'>" + _CM(metroArea) + @"</div>
    <div class='sub'>부산·대구·광주·대전·울산·세종</div>
  </div>
  <div class='stat-card yellow'>
    <div class='label'>🌿 도 지역</div>
    <div class='num'>" + _CM(provArea) + @"</div>
    <div class='sub'>경기 제외 도 단위</div>
  </div>
  <div class='stat-card red'>
    <div class='label'>❓ 주소 미입력</div>
    <div class='num'>" + _CM(noAddr) + @"</div>
    <div class='sub'>주소1 없음</div>
  </div>
  <div class='stat-card green'>
    <div class='label'>📍 상세 지역수</div>
    <div class='num'>" + gunguCount.Count + @"</div>
    <div class='sub'>시/군/구 단위</div>
  </div>
  <div class='stat-card blue'>
    <div class='label'>🗓 데이터 기간</div>
    <div class='num' style='font-size:1.6em'>" + yearMin + "~" + yearMax + @"</div>
    <div class='sub'>" + yearRange.Count + @"년간</div>
  </div>
</div>

<!-- ─── 지역별 상세 테이블 ─── -->
<div class='region-table-wrap'>
<table class='region-table'>
<tr><th>순위</th><th>지역 (시/도)</th><th>가입자수</th><th>점유율</th><th>미수금</th><th>분포</th></tr>";

                // The bar scale is based on the top region's count. The fallback of 1 only applies
                // when there are no rows, and then the loop below doesn't run.
                int maxCount = regionValues.Count > 0 ? regionValues[0] : 1;
                for (int i = 0; i < regionLabels.Count; i++)
                {
                    // The share is taken against rows that have an address and rounded to one
                    // decimal. pct.ToString() uses the current culture.
                    double pct = withAddr > 0 ? Math.Round(regionValues[i] * 100.0 / withAddr, 1) : 0;
                    // Bars scale linearly to 200px for the top region, so a count of 30 against a
                    // top count of 120 gives 50px.
                    int barWidth = maxCount > 0 ? (int)(regionValues[i] * 200.0 / maxCount) : 0;
                    double misu = regionMisuPop.ContainsKey(regionLabels[i]) ? regionMisuPop[regionLabels[i]] : 0;
                    // Province names are HTML-encoded here because they go into markup, not into
                    // script.
                    html += "<tr><td><b>" + (i + 1) + "</b></td><td><b>" + System.Net.WebUtility.HtmlEncode(regionLabels[i]) + "</b></td><td>" + _CM(regionValues[i]) + "</td><td>" + pct.ToString() + "%</td><td>" + _CM(misu) + "</td><td class='bar-cell'><span class='bar' style='width:" + barWidth.ToString() + @"px'></span></td></tr>";
                }

                // regionColors has 18 entries, which covers the at most 18 province labels, so
                // slice(0,n) gives each bar its own colour. Chart 2's tooltip divides by the
                // dataset sum. Chart 7 colours zero and positive amounts red and negative amounts
                // green.
                html += @"</table>
</div>

<!-- ─── 차트 영역 ─── -->
<div class='chart-grid'>
  <div class='glass'><h3>📊 시/도별 가입자수 순위</h3><canvas id='c1'></canvas></div>
  <div class='glass'><h3>🍩 시/도별 점유율</h3><canvas id='c2'></canvas></div>
  <div class='glass'><h3>🏙 상위 20 시/군/구</h3><canvas id='c3'></canvas></div>
  <div class='glass'><h3>🌐 수도권 vs 광역시 vs 도 지역</h3><canvas id='c4'></canvas></div>
  <div class='glass'><h3>📈 상위 지역 연도별 가입 추이</h3><canvas id='c5'></canvas></div>
  <div class='glass'><h3>📅 상위 지역 최근 12개월 추이</h3><canvas id='c6'></canvas></div>
  <div class='glass'><h3>💰 시/도별 미수금 현황</h3><canvas id='c7'></canvas></div>
  <div class='glass'><h3>🏷 거래분류별 지역 분포 (상위 " + catTopN + @"개)</h3><canvas id='c8'></canvas></div>
</div>

<div class='footer'>RALNORIX 회원관리 시스템 · 지역별 가입자수 전문 통계 · www.membership.example</div>

<script>
const GRID={color:'rgba(255,255,255,.07)'};
Chart.defaults.color='#aaaadd';
Chart.defaults.font.family='Pretendard';
function grad(ctx,c1,c2){let g=ctx.createLinearGradient(0,0,0,340);g.addColorStop(0,c1);g.addColorStop(1,c2);return g;}
function gradH(ctx,c1,c2){let g=ctx.createLinearGradient(0,0,600,0);g.addColorStop(0,c1);g.addColorStop(1,c2);return g;}

const regionColors=[
  '#10b981','#3b82f6','#8b5cf6','#ec4899','#f59e0b',
  '#ef4444','#06b6d4','#6366f1','#f97316','#14b8a6',
  '#e879f9','#fb923c','#22c55e','#a855f7','#f43f5e',
  '#eab308','#0ea5e9','#84cc16'
];

// 1) 시/도별 가입자수 (수평 막대)
(()=>{
  const ctx=document.getElementById('c1').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + jsLabels + @",
    datasets:[{label:'가입자수',data:" + jsCountVals + @",
      backgroundColor:regionColors.slice(0," + regionLabels.Count.ToString() + @"),
      borderRadius:10,borderSkipped:false}]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{display:false}},
    scales:{x:{grid:GRID,beginAtZero:true},y:{grid:{display:false}}}}});
})();

// 2) 시/도별 점유율 (도넛)
(()=>{
  const ctx=document.getElementById('c2').getContext('2d');
  new Chart(ctx,{type:'doughnut',data:{
    labels:" + jsLabels + @",
    datasets:[{data:" + jsCountVals + @",
      backgroundColor:regionColors.slice(0," + regionLabels.Count.ToString() + @"),
      borderWidth:0,hoverOffset:14}]
  },options:{responsive:true,cutout:'55%',plugins:{legend:{position:'right'},
    tooltip:{callbacks:{label:function(c){let t=c.dataset.data.reduce((a,b)=>a+b,0);let p=(c.parsed*100/t).toFixed(1);return c.label+': '+c.parsed+'명 ('+p+'%)';}}}}}});
})();

// 3) 상위 20 시/군/구 (수평 막대)
(()=>{
  const ctx=document.getElementById('c3').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + jsGunguLabels + @",
    datasets:[{label:'가입자수',data:" + jsGunguVals + @",
      backgroundColor:gradH(ctx,'rgba(6,182,212,.7)','rgba(139,92,246,.5)'),
      borderRadius:8,borderSkipped:false}]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{display:false}},
    scales:{x:{grid:GRID,beginAtZero:true},y:{grid:{display:false}}}}});
})();

// 4) 수도권 vs 광역시 vs 도 (도넛)
(()=>{
  const ctx=document.getElementById('c4').getContext('2d');
  new Chart(ctx,{type:'doughnut',data:{
    labels:['수도권 (서울+경기+인천)','광역시 (부산·대구·광주·대전·울산·세종)','도 지역','기타/미분류'],
    datasets:[{data:[" + seoulArea + "," + metroArea + "," + provArea + "," + unknown + @"],
      backgroundColor:['#3b82f6','#8b5cf6','#10b981','#6b7280'],
      borderWidth:0,hoverOffset:14}]
  },options:{responsive:true,cutout:'55%',plugins:{legend:{position:'right'}}}});
})();

// 5) 상위 지역 연도별 추이 (멀티라인)
(()=>{
  const ctx=document.getElementById('c5').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + jsYearRange + @",
    datasets:[" + topYearDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID},y:{grid:GRID,beginAtZero:true}}}});
})();

// 6) 상위 지역 최근 12개월 추이
(()=>{
  const ctx=document.getElementById('c6').getContext('2d');
  new Chart(ctx,{type:'line',data:{
    labels:" + jsLast12Labels + @",
    datasets:[" + monthDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID,ticks:{maxRotation:45}},y:{grid:GRID,beginAtZero:true}}}});
})();

// 7) 시/도별 미수금 (수평 막대)
(()=>{
  const ctx=document.getElementById('c7').getContext('2d');
  const d=" + jsMisuVals + @";
  new Chart(ctx,{type:'bar',data:{
    labels:" + jsLabels + @",
    datasets:[{label:'미수금(원)',data:d,
      backgroundColor:d.map(v=>v>=0?'rgba(248,113,113,.7)':'rgba(52,211,153,.7)'),
      borderRadius:8,borderSkipped:false}]
  },options:{responsive:true,indexAxis:'y',plugins:{legend:{display:false},
    tooltip:{callbacks:{label:function(c){return c.parsed.x.toLocaleString()+'원'}}}},
    scales:{x:{grid:GRID},y:{grid:{display:false}}}}});
})();

// 8) 거래분류별 지역 분포 (스택바)
(()=>{
  const ctx=document.getElementById('c8').getContext('2d');
  new Chart(ctx,{type:'bar',data:{
    labels:" + jsCatRegionLabels + @",
    datasets:[" + catDatasets.ToString() + @"]
  },options:{responsive:true,plugins:{legend:{position:'top'}},
    scales:{x:{grid:GRID,stacked:true},y:{grid:GRID,stacked:true,beginAtZero:true}}}});
})();
</script>
</body>
</html>";

                // The output folder is created when needed, and CreateDirectory also creates any
                // missing parent folders.
                string dir = Path.Combine("C:\\RalnoRix_DAT", "GRAPH");
                if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
                // The name carries only the day, so running the report again on the same day
                // overwrites the file.
                string path = Path.Combine(dir, "RALNORIX_지역별가입통계_" + today.ToString("yyyyMMdd") + ".html");
                // Encoding.UTF8 writes a byte-order mark, in line with the UTF-8 charset declared
                // in the page.
                File.WriteAllText(path, html, Encoding.UTF8);
                // The path of the file just written is passed to sm.OpenPage.
                sm.OpenPage(path);
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. If the failure came before WriteAllText, no
                // file is written.
                MessageBox.Show("지역별 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }

        // 문자열을 스크립트 안에 넣을 수 있는 따옴표 리터럴로 변환
        private static string _JsStr(string s)
        {
            // The result starts and ends with a double quote, so it is a complete JS string
            // literal. A null input gives the empty literal "".
            var sb = new StringBuilder("\"");
            foreach (char ch in s ?? "")
            {
                if (ch < 0x20 || ch == '"' || ch == '\'' || ch == '\\' || ch == '<' || ch == '>' || ch == '&' || ch == '\u2028' || ch == '\u2029')
                    sb.Append("\\u").Append(((int)ch).ToString("x4"));
                else
                    sb.Append(ch);
            }
            return sb.Append('"').ToString();
        }
    }
}
