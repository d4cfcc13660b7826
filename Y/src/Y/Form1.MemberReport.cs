/*
 * Builds a member statistics page from the rows the grid currently shows, writes it as an HTML
 * file and opens it through sm.OpenPage. One pass over the rows sums the unpaid column and sorts
 * rows that have an expiry date into valid or expired against today. The same pass tallies grades,
 * trade categories and products in dictionaries through AddCount. The totals are spliced into a
 * fixed page, and each tally becomes the label and value arrays of one bar chart via CountJson.
 * Any failure along the way ends in a message box rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Y
{
    public partial class Form1 : Form
    {
        // =====================================================
        //  RALNORIX 회원 통계 리포트
        // =====================================================
        private void OpenMemberStatisticsReport()
        {
            try
            {
                DateTime today = DateTime.Today;
                // A yyyyMMdd int orders the same way as the date, so a plain >= separates an
                // expiry on or after today from a past one.
                int todayInt = int.Parse(today.ToString("yyyyMMdd"));

                int totalCount = 0, validCount = 0, expiredCount = 0;
                double totalMisu = 0;

                var gradeCount = new Dictionary<string, int>();
                var categoryCount = new Dictionary<string, int>();
                var productCount = new Dictionary<string, int>();

                // Cells are read by position in Table1Columns: 2 미수금, 17 거래분류, 19 만기일, 20 구매상품, 22
                // 등급.
                foreach (DataGridViewRow r in grd.Rows)
                {
                    if (r.IsNewRow) continue;
                    totalCount++;

                    // An empty cell counts as 0; "10,000" and "2500" add up to 12500 through _D.
                    totalMisu += _D(r.Cells[2].Value?.ToString() ?? "0");

                    // 만기일은 만기일 통계와 같이 앞 8자리(yyyyMMdd)로 비교하고, 없으면 어느 쪽에도 세지 않는다.
                    string mangiStr = r.Cells[19].Value?.ToString() ?? "";
                    int mangiInt = 0;
                    if (mangiStr.Length >= 8) int.TryParse(mangiStr.Substring(0, 8), out mangiInt);
                    if (mangiInt > 0)
                    {
                        // An expiry equal to today still counts as valid.
                        if (mangiInt >= todayInt) validCount++;
                        else expiredCount++;
                    }

                    AddCount(gradeCount, r.Cells[22].Value?.ToString());
                    AddCount(categoryCount, r.Cells[17].Value?.ToString());
                    AddCount(productCount, r.Cells[20].Value?.ToString());
                }

                // The charts rely on Chart.js, which the page's script tag fetches when the page
                // is viewed; the header timestamp follows the pattern 생성일: yyyy-MM-dd HH:mm.
                string html = @"<!DOCTYPE html>
<html lang='ko'>
<head>
<meta charset='UTF-8'>
<meta name='viewport' content='width=device-width, initial-scale=1.0'>
<title>👥 회원 통계 리포트</title>
<script src='https://cdn.jsdelivr.net/npm/chart.js@4.4.7/dist/chart.umd.min.js'></script>
<style>
*{margin:0;padding:0;box-sizing:border-box}
body{font-family:'Pretendard','Segoe UI',sans-serif;background:linear-gradient(135deg,#0f172a,#1e293b);min-height:100vh;padding:30px 20px;color:#e0e0ff}
.header{text-align:center;margin-bottom:40px}
.header h1{font-size:2.2em;font-weight:800;color:#60a5fa;margin-bottom:8px}
.header p{color:#8888bb;font-size:.95em}
.card-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(180px,1fr));gap:18px;max-width:1400px;margin:0 auto 30px}
.stat-card{background:rgba(255,255,255,.06);border:1px solid rgba(255,255,255,.1);border-radius:20px;padding:24px 20px;text-align:center}
.stat-card .num{font-size:2.4em;font-weight:800;margin:6px 0 4px}
.stat-card .label{font-size:.82em;color:#9999cc}
.chart-grid{display:grid;grid-template-columns:repeat(auto-fit,minmax(420px,1fr));gap:22px;max-width:1400px;margin:0 auto 30px}
.glass{background:rgba(255,255,255,.05);border:1px solid rgba(255,255,255,.08);border-radius:22px;padding:26px}
.glass h3{font-size:1.05em;font-weight:600;margin-bottom:16px;color:#c8c8ff}
canvas{max-height:320px}
.footer{text-align:center;margin-top:40px;color:#555580;font-size:.8em}
</style>
</head>
<body>
<div class='header'>
  <h1>👥 회원 통계 리포트</h1>
  <p>생성일: " + DateTime.Now.ToString("yyyy-MM-dd HH:mm") + " | 전체 회원: " + _CM(totalCount) + @"명</p>
</div>

<div class='card-grid'>
  <div class='stat-card'><div class='label'>👥 전체 회원</div><div class='num' id='total'>" + _CM(totalCount) + @"</div></div>
  <div class='stat-card'><div class='label'>✅ 만기 유효</div><div class='num' id='valid'>" + _CM(validCount) + @"</div></div>
  <div class='stat-card'><div class='label'>🚨 만기 초과</div><div class='num' id='expired'>" + _CM(expiredCount) + @"</div></div>
  <div class='stat-card'><div class='label'>💰 미수금 합계</div><div class='num' id='misu'>" + _CM(totalMisu) + @"</div></div>
</div>

<div class='chart-grid'>
  <div class='glass'><h3>🏅 등급별 회원</h3><canvas id='c1'></canvas></div>
  <div class='glass'><h3>🏷 거래분류별 회원</h3><canvas id='c2'></canvas></div>
  <div class='glass'><h3>🛒 구매상품별 회원</h3><canvas id='c3'></canvas></div>
</div>

<div class='footer'>RALNORIX 회원관리 시스템 · 회원 통계</div>

<script>
Chart.defaults.color='#aaaadd';
function bar(id,labels,data){
  new Chart(document.getElementById(id),{type:'bar',data:{labels:labels,
    datasets:[{label:'회원수',data:data,backgroundColor:'rgba(96,165,250,.7)',borderRadius:8}]},
    options:{responsive:true,plugins:{legend:{display:false}},scales:{y:{beginAtZero:true}}}});
}
bar('c1'," + CountJson(gradeCount) + @");
bar('c2'," + CountJson(categoryCount) + @");
bar('c3'," + CountJson(productCount) + @");
</script>
</body>
</html>";

                string folder = @"C:\RalnoRix_DAT\GRAPH";
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // One file per day: a second report on the same day overwrites the first.
                string file = Path.Combine(folder, "RALNORIX_회원통계_" + today.ToString("yyyyMMdd") + ".html");
                // UTF-8 matches the page's meta charset, which the Korean labels need.
                File.WriteAllText(file, html, Encoding.UTF8);
                sm.OpenPage(file);
            }
            catch (Exception ex)
            {
                // The error is only shown, and the report file may be missing or unopened.
                MessageBox.Show("회원 통계 리포트 생성 중 오류: " + ex.Message);
            }
        }

        // 빈 값은 "미지정"으로 센다.
        private static void AddCount(Dictionary<string, int> counts, string key)
        {
            if (string.IsNullOrEmpty(key)) key = "미지정";
            // A key seen for the first time starts at zero; for example, two "A - 골드" rows end at
            // 2.
            if (!counts.ContainsKey(key)) counts[key] = 0;
            counts[key]++;
        }

        // 차트 함수에 넘길 "[라벨들],[값들]" 두 배열
        private static string CountJson(Dictionary<string, int> counts)
        {
            var labels = new List<string>();
            var values = new List<string>();
            foreach (var kv in counts)
            {
                labels.Add(_JsStr(kv.Key));
                values.Add(kv.Value.ToString());
            }
            // Two grade counts give ["A - 골드","B - 실버"],[2,1], which fill bar's labels and data
            // arguments; each label passes through _JsStr.
            return "[" + string.Join(",", labels) + "],[" + string.Join(",", values) + "]";
        }
    }
}
