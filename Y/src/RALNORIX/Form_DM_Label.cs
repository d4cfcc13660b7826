/*
 * Loads rows from a DataGridView into a checkable list of mailing labels and prints the checked
 * ones on A4 sheets, laid out as a grid of equal labels. SetData copies the needed grid cells on
 * the UI thread, builds the label items on a worker task, and shows them only if no newer load has
 * started. The setting controls feed ApplySettings, which copies their values into the layout and
 * font fields that the print handler reads when each page renders. Settings are kept in a
 * key=value file: they are read on Load and written by the save button and on closing. The
 * loadingSettings flag mutes the change handler while many controls are set at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RALNORIX
{
    public partial class Form_DM_Label : Form
    {
        /// <summary>
        /// Backing store for the virtual list view and the only source of check states. Its index
        /// matches the list view's item index, and GetCheckedLabels reads it in this order.
        /// </summary>
        private readonly List<LabelItem> labelList = new List<LabelItem>();

        /// <summary>
        /// Settings file in the per-user application data folder. SavePrintSettings creates the
        /// folder if it is missing.
        /// </summary>
        private readonly string settingsFilePath = Path.Combine(
            Application.UserAppDataPath,
            "DM_Label_PrintSettings.ini");

        // ====== 라벨 설정값 ======
        private int colCount = 3;       // 가로 개수
        /// <summary>
        /// These starting values are replaced when Load calls ApplySettings; layout index 2 gives 2
        /// columns and 7 rows.
        /// </summary>
        private int rowCount = 8;       // 세로 개수

        /// <summary>
        /// User margins in millimeters, added on top of the fixed PRINTER_MARGIN on each side.
        /// </summary>
        private float marginLeft = 5f;  // 여백(mm)
        private float marginRight = 5f;
        private float marginTop = 5f;
        private float marginBottom = 5f;

        /// <summary>
        /// Space between neighboring labels in millimeters, applied only between columns or rows
        /// and never at the sheet edges.
        /// </summary>
        private float gapX = 2f;        // 가로 간격
        private float gapY = 0f;        // 세로 간격

        /// <summary>
        /// Derived label size in mm, set by ApplySettings and set again at the start of every
        /// printed page.
        /// </summary>
        private float labelWidth;
        private float labelHeight;

        /// <summary>
        /// Font sizes are em heights in millimeters, because the print fonts are created with
        /// GraphicsUnit.Millimeter.
        /// </summary>
        private string fontFamily = "맑은 고딕";
        private float fontSizeName = 3.5f;
        private float fontSizeAddr = 2.8f;
        private float fontSizeZip = 2.5f;

        /// <summary>
        /// True while code sets many setting controls at once, so SettingControl_ValueChanged skips
        /// the recalculation for each single change.
        /// </summary>
        private bool loadingSettings;
        /// <summary>
        /// Raised by every SetData call. A background load whose captured number no longer matches
        /// is dropped, so only the newest load fills the list.
        /// </summary>
        private int dataLoadVersion;

        #region 인쇄용지: A4
        private const float A4_WIDTH_MM = 210f;
        private const float A4_HEIGHT_MM = 297f;
        #endregion

        /// <summary>
        /// Fixed 5 mm border kept on every side of the sheet before the user margins apply.
        /// </summary>
        private const float PRINTER_MARGIN = 5f;

        /// <summary>
        /// The font list is filled here, before Load, so that LoadPrintSettings can find a saved
        /// font name in the combo box.
        /// </summary>
        public Form_DM_Label()
        {
            InitializeComponent();
            InitializeFontComboBox();

            // In virtual mode the list holds no items itself. Rows come from labelList through
            // RetrieveVirtualItem, and check changes go back through ItemCheck.
            listView1.VirtualMode = true;
            listView1.RetrieveVirtualItem += listView1_RetrieveVirtualItem;
            listView1.ItemCheck += listView1_ItemCheck;
        }

        /// <summary>
        /// Lists every installed font family. It selects the preferred default, then the second
        /// fallback name, then the first font. With no fonts at all the index stays -1 and nothing
        /// is selected.
        /// </summary>
        private void InitializeFontComboBox()
        {
            InstalledFontCollection fonts = new InstalledFontCollection();
            List<string> fontNames = new List<string>();

            foreach (FontFamily family in fonts.Families)
            {
                fontNames.Add(family.Name);
            }

            cboFontFamily.Items.Clear();
            cboFontFamily.Items.AddRange(fontNames.ToArray());

            int index = fontNames.IndexOf("맑은 고딕");

            if (index < 0)
            {
                index = fontNames.IndexOf("굴림");
            }

            if (index < 0 && fontNames.Count > 0)
            {
                index = 0;
            }

            cboFontFamily.SelectedIndex = index;
        }

        public async void SetData(DataGridView grd)
        {
            // The version is captured before any await, so a later call that raises
            // dataLoadVersion makes this one's result stale.
            int currentVersion = ++dataLoadVersion;
            // Grid cells are read here on the UI thread, because the worker only gets plain
            // strings in LabelSourceRow.
            List<LabelSourceRow> sourceRows = CaptureSourceRows(grd);

            SetLoadingState(sourceRows.Count);

            // The await returns to the UI thread, so ApplyLoadedItems can change the controls
            // directly.
            List<LabelItem> loadedItems = await Task.Run(
                () => BuildLabelItems(sourceRows));

            // The result is dropped if the form closed during the build or a newer SetData
            // started. That newer call later clears the wait cursor in ApplyLoadedItems.
            if (IsDisposed || currentVersion != dataLoadVersion)
            {
                return;
            }

            ApplyLoadedItems(loadedItems);
        }

        /// <summary>
        /// Keeps list order, so labels print in the same order as the displayed No column.
        /// </summary>
        private List<LabelItem> GetCheckedLabels()
        {
            List<LabelItem> checkedLabels = new List<LabelItem>();

            for (int i = 0; i < labelList.Count; i++)
            {
                if (labelList[i].IsChecked)
                {
                    checkedLabels.Add(labelList[i]);
                }
            }

            return checkedLabels;
        }

        /// <summary>
        /// ApplySettings runs first so that the preview uses the values now in the controls.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            ApplySettings();

            List<LabelItem> checkedLabels = GetCheckedLabels();

            if (checkedLabels.Count == 0)
            {
                MessageBox.Show(
                    "인쇄할 데이터가 없습니다.",
                    "알림",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            // The preview dialog calls the document's print events to render the pages. BeginPrint
            // resets the page counter each time rendering starts.
            using (PrintDocument printDocument = CreatePrintDocument(checkedLabels))
            using (PrintPreviewDialog printPreviewDialog = new PrintPreviewDialog())
            {
                printPreviewDialog.Document = printDocument;
                printPreviewDialog.Width = 1000;
                printPreviewDialog.Height = 760;
                printPreviewDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Printing happens only if the user confirms the printer dialog. Cancelling it prints
        /// nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ApplySettings();

            List<LabelItem> checkedLabels = GetCheckedLabels();

            if (checkedLabels.Count == 0)
            {
                MessageBox.Show(
                    "인쇄할 데이터가 없습니다.",
                    "알림",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                return;
            }

            PrintDocument printDocument = CreatePrintDocument(checkedLabels);

            PrintDialog printDialog = new PrintDialog();
            printDialog.Document = printDocument;

            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDocument.Print();
            }
        }

        /// <summary>
        /// Works as a toggle. If any label is unchecked, all become checked; if all are already
        /// checked, all become unchecked. An empty list does nothing.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            bool hasUnchecked = false;

            for (int i = 0; i < labelList.Count; i++)
            {
                if (!labelList[i].IsChecked)
                {
                    hasUnchecked = true;
                    break;
                }
            }

            for (int i = 0; i < labelList.Count; i++)
            {
                labelList[i].IsChecked = hasUnchecked;
            }

            // In virtual mode a redraw asks RetrieveVirtualItem again, which rebuilds each item's
            // checkbox from IsChecked.
            listView1.Invalidate();
        }

        private void btnSaveSetting_Click(object sender, EventArgs e)
        {
            ApplySettings();
            SavePrintSettings();
            UpdateSettingSummary();

            MessageBox.Show(
                "라벨 인쇄 설정을 저장했습니다.",
                "저장 완료",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// Sets the controls back to their default values, the same ones LoadPrintSettings starts
        /// from. It does not write the file; that happens on save or when the form closes.
        /// </summary>
        private void btnResetSetting_Click(object sender, EventArgs e)
        {
            // Without this flag each of the assignments below would start its own ApplySettings
            // and summary update.
            loadingSettings = true;

            cboLayout.SelectedIndex = 2;
            numMarginLeft.Value = 5M;
            numMarginRight.Value = 5M;
            numMarginTop.Value = 5M;
            numMarginBottom.Value = 5M;

            numGapX.Value = 2M;
            numGapY.Value = 0M;

            // The font is reset only if the default font is installed. Otherwise the current
            // choice stays.
            int index = cboFontFamily.Items.IndexOf("맑은 고딕");

            if (index >= 0)
            {
                cboFontFamily.SelectedIndex = index;
            }

            numFontSizeName.Value = 3.5M;
            numFontSizeAddr.Value = 2.8M;
            numFontSizeZip.Value = 2.5M;

            loadingSettings = false;

            ApplySettings();
            UpdateSettingSummary();

            MessageBox.Show(
                "인쇄 설정을 초기값으로 복원했습니다.",
                "초기화 완료",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns the layout choice into a column and row count, copies the control values into the
        /// fields, and recalculates the label size. It must run before UpdateSettingSummary or
        /// printing, because both read these fields.
        /// </summary>
        private void ApplySettings()
        {
            int layoutIndex = cboLayout.SelectedIndex;

            // With no layout selected (-1), the first layout, 1×1, is used.
            if (layoutIndex < 0)
            {
                layoutIndex = 0;
            }

            // The cases follow the order of the cboLayout items: 0 is 1×1, 1 is 1×2, 2 is 2×7, 3
            // is 3×8, 4 is 3×7. Index 5 and anything else falls to 2×5.
            switch (layoutIndex)
            {
                case 0:
                    colCount = 1; rowCount = 1;
                    break;

                case 1:
                    colCount = 1; rowCount = 2;
                    break;

                case 2:
                    colCount = 2; rowCount = 7;
                    break;

                case 3:
                    colCount = 3; rowCount = 8;
                    break;

                case 4:
                    colCount = 3; rowCount = 7;
                    break;

                default:
                    colCount = 2; rowCount = 5;
                    break;
            }

            marginLeft = (float)numMarginLeft.Value;
            marginRight = (float)numMarginRight.Value;
            marginTop = (float)numMarginTop.Value;
            marginBottom = (float)numMarginBottom.Value;

            gapX = (float)numGapX.Value;
            gapY = (float)numGapY.Value;

            // The previous font is kept if nothing is selected in the combo box.
            if (cboFontFamily.SelectedItem != null)
            {
                fontFamily = cboFontFamily.SelectedItem.ToString();
            }

            fontSizeName = (float)numFontSizeName.Value;
            fontSizeAddr = (float)numFontSizeAddr.Value;
            fontSizeZip = (float)numFontSizeZip.Value;

            labelWidth = CalculateLabelWidth();
            labelHeight = CalculateLabelHeight();
        }

        /// <summary>
        /// Converts hundredths of an inch to millimeters; for example 850 becomes 850 × 25.4 / 100
        /// = 215.9 mm.
        /// </summary>
        private float ToMillimeter(int hundredthsOfInch)
        {
            return hundredthsOfInch * 25.4f / 100f;
        }

        /// <summary>
        /// With the default 2×7 layout, 5 mm margins and a 2 mm gap: the usable width is 210 − 10 −
        /// 5 − 5 = 190, minus one gap of 2, gives 188 / 2 = 94 mm per label.
        /// </summary>
        private float CalculateLabelWidth()
        {
            float printableWidth = A4_WIDTH_MM - (PRINTER_MARGIN * 2) - marginLeft - marginRight;
            float totalGapWidth = gapX * (colCount - 1);

            return (printableWidth - totalGapWidth) / colCount;
        }

        /// <summary>
        /// With 7 rows, 5 mm margins and no gap: 297 − 10 − 5 − 5 = 277, and 277 / 7 ≈ 39.57 mm per
        /// label.
        /// </summary>
        private float CalculateLabelHeight()
        {
            float printableHeight = A4_HEIGHT_MM - (PRINTER_MARGIN * 2) - marginTop - marginBottom;
            float totalGapHeight = gapY * (rowCount - 1);

            return (printableHeight - totalGapHeight) / rowCount;
        }

        /// <summary>
        /// Builds a document that prints the given labels page by page. The handlers read the
        /// form's fields when each page renders, not when the document is created, so settings
        /// applied later still take effect.
        /// </summary>
        private PrintDocument CreatePrintDocument(List<LabelItem> labels)
        {
            PrintDocument printDocument = new PrintDocument();
            // The graphics origin is not shifted to the document's page margins. Positions are
            // counted from the origin the printer gives, plus PRINTER_MARGIN.
            printDocument.OriginAtMargins = false;

            // Shared by both handlers through the closure. It tells PrintPage which slice of
            // labels belongs to the current page.
            int pageIndex = 0;

            // Starting each print or preview pass again from page 0 lets the same document render
            // again, for example when printing from the preview window.
            printDocument.BeginPrint += (s, ev) =>
            {
                pageIndex = 0;
            };

            printDocument.PrintPage += (s, ev) =>
            {
                Graphics g = ev.Graphics;
                // Every coordinate and size from here on is in millimeters, matching the layout
                // fields.
                g.PageUnit = GraphicsUnit.Millimeter;

                float pageWidth = A4_WIDTH_MM;   // A4 사이즈
                float pageHeight = A4_HEIGHT_MM;

                float startX = PRINTER_MARGIN + marginLeft;     // 5mm 기본 + 조정 여백
                float startY = PRINTER_MARGIN + marginTop;

                float printWidth = pageWidth - (PRINTER_MARGIN * 2) - marginLeft - marginRight;      // 양쪽 5mm 제거
                float printHeight = pageHeight - (PRINTER_MARGIN * 2) - marginTop - marginBottom;    // 여백 조정

                // This uses the same formula as CalculateLabelWidth and CalculateLabelHeight.
                labelWidth = (printWidth - (gapX * (colCount - 1))) / colCount;
                labelHeight = (printHeight - (gapY * (rowCount - 1))) / rowCount;

                // A label size of zero or less stops the job with a warning instead of drawing
                // labels that overlap or have no width.
                if (labelWidth <= 0 || labelHeight <= 0)
                {
                    MessageBox.Show(
                        "현재 여백 또는 간격 설정이 너무 커서 라벨을 배치할 수 없습니다. 값을 줄여주세요.",
                        "인쇄 설정 오류",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    ev.HasMorePages = false;
                    return;
                }

                // Example with 2×7 (14 per page) and 30 labels: page 0 draws 0–13, page 1 draws
                // 14–27, and page 2 draws 28–29.
                int perPage = colCount * rowCount;
                int startIndex = pageIndex * perPage;
                int endIndex = Math.Min(startIndex + perPage, labels.Count);

                Font nameFont = new Font(
                    fontFamily,
                    fontSizeName,
                    FontStyle.Bold,
                    GraphicsUnit.Millimeter);

                Font addrFont = new Font(
                    fontFamily,
                    fontSizeAddr,
                    FontStyle.Regular,
                    GraphicsUnit.Millimeter);

                Font zipFont = new Font(
                    fontFamily,
                    fontSizeZip,
                    FontStyle.Regular,
                    GraphicsUnit.Millimeter);

                Brush textBrush = Brushes.Black;

                // 라벨 경계선은 실선 대신 점선 사용
                Pen borderPen = new Pen(
                    Color.FromArgb(200, 200, 200),
                    0.2f);

                for (int i = startIndex; i < endIndex; i++)
                {
                    int index = i - startIndex;

                    // Labels fill each row from left to right, then move down. With 2 columns, the
                    // fourth label on a page (index 3) lands at column 1, row 1.
                    int column = index % colCount;
                    int row = index / colCount;

                    // For that label with 94 × 39.57 mm labels and a 2 mm gap: x = 10 + 1 × 96 =
                    // 106 and y = 10 + 1 × 39.57 = 49.57.
                    float x = startX + (column * (labelWidth + gapX));
                    float y = startY + (row * (labelHeight + gapY));

                    borderPen.DashStyle = DashStyle.Dot;
                    g.DrawRectangle(borderPen, x, y, labelWidth, labelHeight);

                    // Text starts 2 mm inside the border and may use the label width minus 2 mm on
                    // each side.
                    float contentX = x + 2f;
                    float contentY = y + 2f;
                    float contentWidth = labelWidth - 4f;

                    LabelItem item = labels[i];

                    if (!string.IsNullOrEmpty(item.ZipCode))
                    {
                        g.DrawString(
                            "[" + item.ZipCode + "]",
                            zipFont,
                            textBrush,
                            contentX,
                            contentY);

                        // The zip font size in mm stands in for its line height, plus 2 mm of
                        // space. Without a zip code the address starts at the top inset.
                        contentY += fontSizeZip + 2f;
                    }

                    string address = item.FullAddress;

                    if (!string.IsNullOrEmpty(address))
                    {
                        // The address wraps inside a box half as tall as the label. Text that
                        // would run past that box is not drawn.
                        RectangleF addressRect = new RectangleF(
                            contentX,
                            contentY,
                            contentWidth,
                            labelHeight * 0.5f);

                        g.DrawString(
                            address,
                            addrFont,
                            textBrush,
                            addressRect);

                        // The advance uses the height of the fully wrapped text measured against
                        // an open height, not the height of the box, so the name is placed below
                        // all the address lines.
                        contentY += MeasureTextHeight(
                            g,
                            address,
                            addrFont,
                            contentWidth) + 2f;
                    }

                    if (!string.IsNullOrEmpty(item.Name))
                    {
                        // The name is printed with a fixed honorific suffix after two spaces. A
                        // label with no name shows only the zip code and the address.
                        g.DrawString(
                            item.Name + "  귀하",
                            nameFont,
                            textBrush,
                            contentX,
                            contentY);
                    }
                }

                nameFont.Dispose();
                addrFont.Dispose();
                zipFont.Dispose();
                borderPen.Dispose();

                // Sets up the next page. More pages are asked for while labels remain past this
                // page; with 30 labels and 14 per page that gives 3 pages.
                pageIndex++;
                ev.HasMorePages = pageIndex * perPage < labels.Count;
            };

            return printDocument;
        }

        /// <summary>
        /// Returns the height of the text when it wraps to the given width. The 1000 mm height
        /// limit lets it wrap freely without cutting lines off.
        /// </summary>
        private float MeasureTextHeight(
            Graphics g,
            string text,
            Font font,
            float width)
        {
            SizeF size = g.MeasureString(
                text,
                font,
                new SizeF(width, 1000f));

            return size.Height;
        }

        /// <summary>
        /// Reads fixed column indexes 1, 10, 8, 9 and 3 of the grid as name, zip code, address
        /// parts and phone number. It skips the grid's new-row placeholder, and an empty cell
        /// becomes an empty string.
        /// </summary>
        private List<LabelSourceRow> CaptureSourceRows(DataGridView grd)
        {
            List<LabelSourceRow> sourceRows = new List<LabelSourceRow>(grd.Rows.Count);

            for (int i = 0; i < grd.Rows.Count; i++)
            {
                if (grd.Rows[i].IsNewRow)
                {
                    continue;
                }

                sourceRows.Add(new LabelSourceRow
                {
                    Name = grd[1, i].Value != null
                        ? grd[1, i].Value.ToString().Trim()
                        : string.Empty,
                    ZipCode = grd[10, i].Value != null
                        ? grd[10, i].Value.ToString().Trim()
                        : string.Empty,
                    Addr1 = grd[8, i].Value != null
                        ? grd[8, i].Value.ToString().Trim()
                        : string.Empty,
                    Addr2 = grd[9, i].Value != null
                        ? grd[9, i].Value.ToString().Trim()
                        : string.Empty,
                    Tel = grd[3, i].Value != null
                        ? grd[3, i].Value.ToString().Trim()
                        : string.Empty
                });
            }

            return sourceRows;
        }

        /// <summary>
        /// Runs on a worker thread. Each item is written to its own array slot, so the parallel
        /// loop keeps the source order.
        /// </summary>
        private List<LabelItem> BuildLabelItems(List<LabelSourceRow> sourceRows)
        {
            LabelItem[] tempItems = new LabelItem[sourceRows.Count];

            Parallel.For(0, sourceRows.Count, i =>
            {
                LabelSourceRow source = sourceRows[i];

                // Rows with neither a name nor a first address part leave their slot null, and no
                // label is made for them.
                if (string.IsNullOrEmpty(source.Name) &&
                    string.IsNullOrEmpty(source.Addr1))
                {
                    return;
                }

                tempItems[i] = new LabelItem
                {
                    Name = source.Name,
                    ZipCode = source.ZipCode,
                    Addr1 = source.Addr1,
                    Addr2 = source.Addr2,
                    Tel = source.Tel,
                    IsChecked = true
                };
            });

            List<LabelItem> loadedItems = new List<LabelItem>(sourceRows.Count);

            // Numbers the kept items one after another. If source row 1 of 4 is skipped, rows 0, 2
            // and 3 get No 1, 2 and 3.
            for (int i = 0; i < tempItems.Length; i++)
            {
                if (tempItems[i] != null)
                {
                    tempItems[i].No = loadedItems.Count + 1;
                    loadedItems.Add(tempItems[i]);
                }
            }

            return loadedItems;
        }

        /// <summary>
        /// Empties the list and sets VirtualListSize to 0 before the build, so the view never asks
        /// for indexes from old data. The count uses a thousands separator, for example 12,345.
        /// </summary>
        private void SetLoadingState(int rowCount)
        {
            UseWaitCursor = true;
            labelList.Clear();
            listView1.VirtualListSize = 0;
            listView1.Invalidate();
            lblCount.Text = "데이터 준비 중... " + rowCount.ToString("#,##0") + " 건";
        }

        /// <summary>
        /// labelList is filled before VirtualListSize is set, so every index the view then asks for
        /// already exists.
        /// </summary>
        private void ApplyLoadedItems(List<LabelItem> items)
        {
            UseWaitCursor = false;
            labelList.Clear();
            labelList.AddRange(items);
            listView1.VirtualListSize = labelList.Count;
            listView1.Invalidate();
            lblCount.Text = "총 " + labelList.Count.ToString("#,##0") + " 건";
        }

        private void listView1_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            // Returns a blank item for an index outside labelList, for example while the list size
            // is changing.
            if (e.ItemIndex < 0 || e.ItemIndex >= labelList.Count)
            {
                e.Item = new ListViewItem(string.Empty);
                return;
            }

            LabelItem data = labelList[e.ItemIndex];

            ListViewItem item =
                new ListViewItem(data.No.ToString());

            item.SubItems.Add(data.Name);
            item.SubItems.Add(data.ZipCode);
            item.SubItems.Add(data.FullAddress);
            item.SubItems.Add(data.Tel);
            item.Checked = data.IsChecked;

            e.Item = item;
        }

        /// <summary>
        /// Copies the new check state into labelList, because a virtual list keeps no item state of
        /// its own and rebuilds the checkbox from IsChecked.
        /// </summary>
        private void listView1_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (e.Index >= 0 && e.Index < labelList.Count)
            {
                labelList[e.Index].IsChecked =
                    e.NewValue == CheckState.Checked;
            }
        }

        #region 인쇄 설정 저장/복원

        /// <summary>
        /// Sets the default values first, so a missing file, a missing key or a bad value each
        /// leave that default in place. After reading it applies the settings once and refreshes
        /// the summary.
        /// </summary>
        private void LoadPrintSettings()
        {
            loadingSettings = true;

            cboLayout.SelectedIndex = 2;
            numMarginLeft.Value = 5M;
            numMarginRight.Value = 5M;
            numMarginTop.Value = 5M;
            numMarginBottom.Value = 5M;

            numGapX.Value = 2M;
            numGapY.Value = 0M;

            numFontSizeName.Value = 3.5M;
            numFontSizeAddr.Value = 2.8M;
            numFontSizeZip.Value = 2.5M;

            if (File.Exists(settingsFilePath))
            {
                // Each line splits at its first '='. Keys are matched without regard to case, and
                // a repeated key keeps its last value.
                string[] lines =
                    File.ReadAllLines(settingsFilePath, Encoding.UTF8);

                Dictionary<string, string> values =
                    new Dictionary<string, string>(
                        StringComparer.OrdinalIgnoreCase);

                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    int splitIndex = line.IndexOf('=');

                    // Lines with no '=' or with nothing before it are skipped.
                    if (splitIndex <= 0)
                    {
                        continue;
                    }

                    string key = line.Substring(0, splitIndex).Trim();
                    string value = line.Substring(splitIndex + 1).Trim();

                    values[key] = value;
                }

                // The layout index is clamped to the six cboLayout items, 0 to 5.
                cboLayout.SelectedIndex = ReadInt(
                    values,
                    "LayoutIndex",
                    2,
                    0,
                    5);

                // Each value is clamped to its control's Minimum and Maximum, because a
                // NumericUpDown throws if Value is set outside that range. For example, a saved
                // MarginLeft of 45 becomes 30.
                numMarginLeft.Value = ReadDecimal(
                    values,
                    "MarginLeft",
                    5M,
                    numMarginLeft.Minimum,
                    numMarginLeft.Maximum);

                numMarginRight.Value = ReadDecimal(
                    values,
                    "MarginRight",
                    5M,
                    numMarginRight.Minimum,
                    numMarginRight.Maximum);

                numMarginTop.Value = ReadDecimal(
                    values,
                    "MarginTop",
                    5M,
                    numMarginTop.Minimum,
                    numMarginTop.Maximum);

                numMarginBottom.Value = ReadDecimal(
                    values,
                    "MarginBottom",
                    5M,
                    numMarginBottom.Minimum,
                    numMarginBottom.Maximum);

                numGapX.Value = ReadDecimal(
                    values,
                    "GapX",
                    2M,
                    numGapX.Minimum,
                    numGapX.Maximum);

                numGapY.Value = ReadDecimal(
                    values,
                    "GapY",
                    0M,
                    numGapY.Minimum,
                    numGapY.Maximum);

                string savedFontFamily;

                // A saved font that is not installed is ignored, and the font chosen by
                // InitializeFontComboBox stays.
                if (values.TryGetValue("FontFamily", out savedFontFamily))
                {
                    int fontIndex =
                        cboFontFamily.Items.IndexOf(savedFontFamily);

                    if (fontIndex >= 0)
                    {
                        cboFontFamily.SelectedIndex = fontIndex;
                    }
                }

                numFontSizeName.Value = ReadDecimal(
                    values,
                    "FontSizeName",
                    3.5M,
                    numFontSizeName.Minimum,
                    numFontSizeName.Maximum);

                numFontSizeAddr.Value = ReadDecimal(
                    values,
                    "FontSizeAddr",
                    2.8M,
                    numFontSizeAddr.Minimum,
                    numFontSizeAddr.Maximum);

                numFontSizeZip.Value = ReadDecimal(
                    values,
                    "FontSizeZip",
                    2.5M,
                    numFontSizeZip.Minimum,
                    numFontSizeZip.Maximum);
            }

            // The flag is cleared before ApplySettings, so later changes by the user are handled
            // as normal.
            loadingSettings = false;

            ApplySettings();
            UpdateSettingSummary();
        }

        /// <summary>
        /// Writes one key=value line per setting using the invariant culture. A value such as 2.5
        /// is always written with '.', which matches the invariant parsing in ReadDecimal.
        /// </summary>
        private void SavePrintSettings()
        {
            string folder = Path.GetDirectoryName(settingsFilePath);

            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            List<string> lines = new List<string>();

            lines.Add("LayoutIndex=" +
                cboLayout.SelectedIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("MarginLeft=" +
                numMarginLeft.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("MarginRight=" +
                numMarginRight.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("MarginTop=" +
                numMarginTop.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("MarginBottom=" +
                numMarginBottom.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("GapX=" +
                numGapX.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("GapY=" +
                numGapY.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // If no font is selected, the default font name is written instead.
            lines.Add("FontFamily=" +
                (cboFontFamily.SelectedItem != null
                    ? cboFontFamily.SelectedItem.ToString()
                    : "맑은 고딕"));
            lines.Add("FontSizeName=" +
                numFontSizeName.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("FontSizeAddr=" +
                numFontSizeAddr.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            lines.Add("FontSizeZip=" +
                numFontSizeZip.Value.ToString(System.Globalization.CultureInfo.InvariantCulture));

            File.WriteAllLines(
                settingsFilePath,
                lines.ToArray(),
                Encoding.UTF8);
        }

        /// <summary>
        /// Returns defaultValue when the key is missing or the value is not an integer. A value
        /// that parses is clamped, for example 9 becomes 5 and −1 becomes 0 for the layout range.
        /// </summary>
        private int ReadInt(
            Dictionary<string, string> values,
            string key,
            int defaultValue,
            int min,
            int max)
        {
            string value;
            int result;

            if (values.TryGetValue(key, out value) &&
                int.TryParse(value, out result))
            {
                if (result < min)
                {
                    return min;
                }

                if (result > max)
                {
                    return max;
                }

                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// Parses with the invariant culture to match SavePrintSettings, then clamps to min and
        /// max. A missing key or unreadable text returns defaultValue.
        /// </summary>
        private decimal ReadDecimal(
            Dictionary<string, string> values,
            string key,
            decimal defaultValue,
            decimal min,
            decimal max)
        {
            string value;
            decimal result;

            if (values.TryGetValue(key, out value) &&
                decimal.TryParse(
                    value,
                    System.Globalization.NumberStyles.Any,
                    System.Globalization.CultureInfo.InvariantCulture,
                    out result))
            {
                if (result < min)
                {
                    return min;
                }

                if (result > max)
                {
                    return max;
                }

                return result;
            }

            return defaultValue;
        }

        /// <summary>
        /// Uses the current layout fields, so ApplySettings must run first; every caller here does
        /// that. For 94 × 39.57 mm the text shows 94.0×39.6mm.
        /// </summary>
        private void UpdateSettingSummary()
        {
            float currentLabelWidth = CalculateLabelWidth();
            float currentLabelHeight = CalculateLabelHeight();

            string fontName =
                cboFontFamily.SelectedItem != null
                    ? cboFontFamily.SelectedItem.ToString()
                    : "맑은 고딕";

            lblSettingInfo.Text = string.Format(
                "라벨: {0:0.0}×{1:0.0}mm | 폰트: {2} (이름{3}/주소{4}/우편{5}mm)",
                currentLabelWidth,
                currentLabelHeight,
                fontName,
                numFontSizeName.Value.ToString("0.0"),
                numFontSizeAddr.Value.ToString("0.0"),
                numFontSizeZip.Value.ToString("0.0"));
        }

        /// <summary>
        /// The designer wires every layout, margin, gap and font control to this handler, so any
        /// change updates the fields and the summary at once.
        /// </summary>
        private void SettingControl_ValueChanged(object sender, EventArgs e)
        {
            if (loadingSettings)
            {
                return;
            }

            ApplySettings();
            UpdateSettingSummary();
        }

        /// <summary>
        /// Settings load here rather than in the constructor, after InitializeComponent and the
        /// font list are both ready.
        /// </summary>
        private void Form_DM_Label_Load(object sender, EventArgs e)
        {
            LoadPrintSettings();
        }

        /// <summary>
        /// Saves the current control values on every close, so changes are kept even if the save
        /// button was never pressed.
        /// </summary>
        private void Form_DM_Label_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                ApplySettings();
                SavePrintSettings();
            }
            catch
            {
                // 닫기 과정에서 설정 저장 실패가 프로그램 종료를 막지 않도록 처리
            }
        }

        #endregion

        /// <summary>
        /// One row of the list and one printed label. IsChecked holds the check state shown in the
        /// list, and the print buttons print only checked labels.
        /// </summary>
        private class LabelItem
        {
            /// <summary>
            /// Position among the kept rows, starting at 1, assigned in BuildLabelItems.
            /// </summary>
            public int No { get; set; }

            public string Name { get; set; }

            public string ZipCode { get; set; }

            public string Addr1 { get; set; }

            public string Addr2 { get; set; }

            public string Tel { get; set; }

            public bool IsChecked { get; set; }

            /// <summary>
            /// Joins the two address parts with one space, and only when both have text. For
            /// example "A" and "B" give "A B", and an empty first part with "B" gives "B".
            /// </summary>
            public string FullAddress
            {
                get
                {
                    string address = Addr1 ?? string.Empty;

                    if (!string.IsNullOrWhiteSpace(Addr2))
                    {
                        if (!string.IsNullOrWhiteSpace(address))
                        {
                            address += " ";
                        }

                        address += Addr2;
                    }

                    return address.Trim();
                }
            }
        }

        /// <summary>
        /// Plain strings copied from the grid on the UI thread, so the worker never touches the
        /// control.
        /// </summary>
        private class LabelSourceRow
        {
            public string Name { get; set; }

            public string ZipCode { get; set; }

            public string Addr1 { get; set; }

            public string Addr2 { get; set; }

            public string Tel { get; set; }
        }
    }

}
