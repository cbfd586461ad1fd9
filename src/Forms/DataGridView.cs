using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenOCR.Forms
{
    /// <summary>
    /// Shows a text as a table, one row a line.
    /// </summary>
    public class DataGridView : Form
    {
        internal readonly System.Windows.Forms.DataGridView grid = new System.Windows.Forms.DataGridView();

        public DataGridView(string text)
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.Columns.Add("Text", "Text");
            foreach (string line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                grid.Rows.Add(line);
            }
            Controls.Add(grid);
            ClientSize = new Size(480, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Table";
        }
    }
}
