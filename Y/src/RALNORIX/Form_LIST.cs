/*
 * Shows a grade list in a grid, lets the user pick one row, and writes the pick into Y.Form1's
 * static _gradeCode and _gradeName before closing. The table is read from LIST.xml on load, or
 * created with two string columns when the file is absent. It is written back with its schema on
 * every close, so rows added or edited in the grid persist.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace RALNORIX
{
    /// <summary>
    /// 등급 목록: the user picks a row (double-click or Enter), which fills Y.Form1._gradeCode and
    /// Y.Form1._gradeName. The list is kept in LIST.xml beside the program.
    /// </summary>
    public partial class Form_LIST : Form
    {
        private static SM sm = new SM();

        private readonly DataTable listTable = new DataTable("LIST");

        public Form_LIST()
        {
            InitializeComponent();
        }

        private string ListFile()
        {
            // The file name is appended with no separator added here.
            return sm.PrgStartDIR() + "LIST.xml";
        }

        private void Form_LIST_Load(object sender, EventArgs e)
        {
            if (File.Exists(ListFile()))
            {
                listTable.ReadXml(ListFile());
            }
            else
            {
                listTable.Columns.Add("코드", typeof(string));
                listTable.Columns.Add("등급명", typeof(string));
            }

            grdList.DataSource = listTable;
        }

        private void Form_LIST_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Commits a cell still being edited, so the write below includes it.
            grdList.EndEdit();
            listTable.WriteXml(ListFile(), XmlWriteMode.WriteSchema);
        }

        private void PickRow(int rowIndex)
        {
            // A header double-click reports row -1, and the new-row placeholder holds no grade.
            if (rowIndex < 0 || grdList.Rows[rowIndex].IsNewRow)
            {
                return;
            }

            Y.Form1._gradeCode = Convert.ToString(grdList.Rows[rowIndex].Cells[0].Value);
            Y.Form1._gradeName = Convert.ToString(grdList.Rows[rowIndex].Cells[1].Value);
            Close();
        }

        private void grdList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            PickRow(e.RowIndex);
        }

        private void grdList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && grdList.CurrentCell != null)
            {
                // Stops the grid's own Enter handling, which would move the current cell to the
                // next row before the pick.
                e.SuppressKeyPress = true;
                PickRow(grdList.CurrentCell.RowIndex);
            }
        }
    }
}
