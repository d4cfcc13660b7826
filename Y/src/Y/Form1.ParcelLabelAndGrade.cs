/*
 * Prints a one-page parcel label from the text boxes of the current record, and fills the grade
 * box from a list dialog. The label handler builds the recipient values with fallbacks and stops
 * with a message if the name or address is empty. It then attaches a page handler that draws
 * labelled rows at fixed offsets inside the margins, and prints only after the user confirms the
 * print dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Net.Http;
using System.Windows.Forms;

namespace Y
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Public static so code outside this form can set them; button12_Click reads both once the
        /// list dialog closes.
        /// </summary>
        public static string _gradeCode;
        public static string _gradeName;

        private void Menu_PRINT_P_Click(object sender, EventArgs e)
        {
            string recvName = (상호명.Text ?? "").Trim();
            if (recvName.Length == 0) recvName = (대표자명.Text ?? "").Trim();

            string recvTel = (휴대폰번호.Text ?? "").Trim();
            if (recvTel.Length == 0) recvTel = (전화.Text ?? "").Trim();

            string recvZip = (우편번호.Text ?? "").Trim();
            // The two address parts are joined with a space and then trimmed, so two empty parts
            // give an empty string and the check below stops printing.
            string recvAddr = ((주소1.Text ?? "") + " " + (주소2.Text ?? "")).Trim();
            string itemName = (구매상품.Text ?? "").Trim();

            if (recvName.Length == 0) { MSG("택배 라벨 인쇄용 받는분 이름이 없습니다.^3"); return; }
            if (recvAddr.Length == 0) { MSG("택배 라벨 인쇄용 주소가 없습니다.^3"); return; }

            PrintDocument p = new PrintDocument();
            p.DocumentName = "우체국택배용 라벨";
            p.PrintPage += new PrintPageEventHandler((s2, ev) =>
            {
                Graphics g = ev.Graphics;
                Rectangle r = ev.MarginBounds;

                using (Font bigBold = new Font("맑은 고딕", 12, FontStyle.Bold))
                using (Font normal = new Font("맑은 고딕", 10))
                using (Font bold = new Font("맑은 고딕", 10, FontStyle.Bold))
                {
                    int x = r.Left;
                    // Each row moves y down by a fixed step (90, 30, 45, 30); with a top margin of
                    // 100, rows start at 118, 208, 238 and 283.
                    int y = r.Top + 18;
                    int w = r.Width;

                    // Address (wrapped inside a box)
                    g.DrawString("주소", normal, Brushes.Black, x + 15, y);
                    // The box starts 110 px in and ends 30 px before the right margin, so a long
                    // address wraps inside it.
                    RectangleF rfAddr = new RectangleF(x + 110, y - 2, w - 140, 80);
                    g.DrawString(recvAddr, bold, Brushes.Black, rfAddr);
                    y += 90;

                    // Postal code
                    g.DrawString("우편번호", normal, Brushes.Black, x + 15, y);
                    g.DrawString(recvZip, normal, Brushes.Black, x + 110, y);
                    y += 30;

                    // Recipient
                    g.DrawString("받는분", normal, Brushes.Black, x + 15, y);
                    // The larger font is raised 8 px to line up with its label.
                    g.DrawString(recvName, bigBold, Brushes.Black, x + 110, y - 8);
                    y += 45;

                    // Phone
                    g.DrawString("연락처", normal, Brushes.Black, x + 15, y);
                    g.DrawString(recvTel, normal, Brushes.Black, x + 110, y);
                    y += 30;

                    // Item (only when present)
                    if (itemName.Length > 0)
                    {
                        g.DrawString("품목", normal, Brushes.Black, x + 15, y);
                        g.DrawString(itemName, normal, Brushes.Black, x + 110, y);
                    }
                }

                ev.HasMorePages = false;
            });

            using (PrintDialog pd = new PrintDialog())
            {
                pd.Document = p;
                // Cancelling the dialog skips printing.
                if (pd.ShowDialog() == DialogResult.OK) p.Print();
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            using (RALNORIX.Form_LIST f = new RALNORIX.Form_LIST())
                f.ShowDialog(this);
            // A null code or name concatenates as empty, so the box shows " - " with blanks.
            등급.Text = Form1._gradeCode + " - " + Form1._gradeName;
        }
    }
}
