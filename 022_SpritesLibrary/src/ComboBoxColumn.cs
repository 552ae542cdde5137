/*
 * Lets a DataGrid text column be edited through a drop-down list instead of typing. Edit records
 * the row and CurrencyManager and selects the list item matching the cell text. A later selection
 * change writes the combo text back to that row. Until the first Edit, nothing is written.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SpritesLibrary
{
    public class ComboBoxColumn : DataGridTextBoxColumn
    {
        public ComboBox combo;
        public int activerow;
        /// <summary>
        /// Null until Edit runs, so selection changes before then are ignored.
        /// </summary>
        CurrencyManager source = null;

        public ComboBoxColumn()
        {
            // Create and initialize the associated ComboBox.
            combo = new ComboBox();
            combo.Location = this.TextBox.Location;
            combo.BringToFront();
            combo.Size = new Size(75, 20);
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TextBox.Controls.Add(this.combo);

            combo.SelectedIndexChanged += new EventHandler(combo_SelectedIndexChanged);
            combo.SelectedValueChanged += new EventHandler(combo_SelectedValueChanged);
            this.TextBox.Click += new EventHandler(TextBox_Click);
            this.TextBox.Hide();
            // The column stays read-only so cell text changes only through the combo.
            this.ReadOnly = true;
        }

        void TextBox_Click(object sender, EventArgs e)
        {
            combo.BringToFront();
            combo.Show();
        }

        void combo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        void combo_SelectedValueChanged(object sender, EventArgs e)
        {
            if (source != null)
            {
                // ReadOnly is lifted just for this write to activerow, then restored.
                this.ReadOnly = false;
                this.SetColumnValueAtRow(source, activerow, combo.Text);
                this.ReadOnly = true;
            }
        }



        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // Let the DataGridTextBoxColumn do its magic.
            // We just set the bounds of our control to be the
            // same as the TextBox portion
            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
            activerow = rowNum;
            this.source = source;
            // Matches the combo to the text box that base.Edit just sized for this cell.
            this.combo.Size = this.TextBox.Size;
            // FindStringExact returns -1 when no item matches, for example on an empty cell, which
            // leaves nothing selected.
            combo.SelectedIndex = this.combo.FindStringExact(TextBox.Text);
        }
    }
}
