using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Y
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Field order and types follow the Win32 COPYDATASTRUCT layout so it marshals as-is;
        /// cbData is the byte count at lpData.
        /// </summary>
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        private static double ALL_HW = 0.0, FIEND_HW = 0.0;
        private static int previousWidth = -1;
        private static int previousHeight = -1;

        // 암호화에 사용할 비밀번호
        private static readonly string EncryptionPassword = "ENCRYPTION_PASSWORD_PLACEHOLDER";

        private sealed class MenuSelectionRenderer : ToolStripProfessionalRenderer
        {
            private readonly Color selectedBackColor;

            public MenuSelectionRenderer(Color selectedBackColor)
            {
                this.selectedBackColor = selectedBackColor;
            }

            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {
                // Item graphics use item-local coordinates, so the fill starts at the origin.
                var rect = new Rectangle(Point.Empty, e.Item.Size);
                var background = e.Item.BackColor;

                using (var brush = new SolidBrush(e.Item.Selected || (e.Item is ToolStripMenuItem menuItem && menuItem.Pressed)
                    ? selectedBackColor
                    : background))
                {
                    e.Graphics.FillRectangle(brush, rect);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                // Uses the same test as the background fill so text and background highlight
                // together.
                bool highlighted = e.Item.Selected || (e.Item is ToolStripMenuItem menuItem && menuItem.Pressed);
                e.TextColor = highlighted ? Color.White : e.Item.ForeColor;
                base.OnRenderItemText(e);
            }
        }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            // Must run before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
