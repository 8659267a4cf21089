/*
 * A dialog that edits a copy of the given segments in a read-only grid bound to a BindingList. Add
 * builds a ManualIbb from the hex address and size fields, the Non-Hashed box and the chosen cache
 * type; Remove deletes the current row. ManualIbbElements returns the edited segments as a new
 * list, so the caller's list stays unchanged whether the dialog ends with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BpmGen2GUI.Models;

namespace BpmGen2GUI
{
    /// <summary>
    /// Lists the manual IBB segments of an IBB set; segments are added and removed, OK hands the list back.
    /// </summary>
    public class ManualIbbView : Form
    {
        private readonly BindingList<ManualIbb> segments;
        private readonly DataGridView dgvSegments = new DataGridView { Name = "dgvSegments", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly HexNumericUpDown nudhAddress = new HexNumericUpDown { Name = "nudhAddress", Maximum = uint.MaxValue };
        private readonly HexNumericUpDown nudhSize = new HexNumericUpDown { Name = "nudhSize", Maximum = uint.MaxValue };
        private readonly CheckBox cbNonHashed = new CheckBox { Name = "cbNonHashed", Text = "Non-Hashed", AutoSize = true };
        private readonly ComboBox cmbCacheType = new ComboBox { Name = "cmbCacheType", DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };

        public ManualIbbView(List<ManualIbb> elements)
        {
            Text = "Manual IBB Segments";
            Width = 560;
            Height = 360;
            // A copy, so edits made before Cancel never reach the caller's list.
            segments = new BindingList<ManualIbb>(elements.ToList());

            cmbCacheType.Items.AddRange(Enum.GetValues(typeof(CacheType)).Cast<object>().ToArray());
            // Selecting the first cache type up front means the cast in the Add handler always has
            // a selected item.
            cmbCacheType.SelectedIndex = 0;
            Button btnAdd = new Button { Name = "btnAdd", Text = "Add" };
            Button btnRemove = new Button { Name = "btnRemove", Text = "Remove" };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            // The decimal values fit in uint because both fields range from 0 to uint.MaxValue;
            // duplicate or overlapping segments are accepted as they are.
            btnAdd.Click += (s, e) => segments.Add(new ManualIbb((uint)nudhAddress.Value, (uint)nudhSize.Value, cbNonHashed.Checked, (CacheType)cmbCacheType.SelectedItem));
            btnRemove.Click += (s, e) =>
            {
                // CurrentRow is null when the grid has no rows.
                if (dgvSegments.CurrentRow != null)
                {
                    // The row index equals the list index because the grid shows the BindingList
                    // in order.
                    segments.RemoveAt(dgvSegments.CurrentRow.Index);
                }
            };

            FlowLayoutPanel fields = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            fields.Controls.AddRange(new Control[] { new Label { Text = "Address:", AutoSize = true }, nudhAddress, new Label { Text = "Size:", AutoSize = true }, nudhSize, cbNonHashed, cmbCacheType, btnAdd, btnRemove });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            // WinForms docks the last-added control first, so the buttons take the bottom edge,
            // the fields sit above them and the grid fills the remaining space.
            Controls.Add(dgvSegments);
            Controls.Add(fields);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            dgvSegments.CellFormatting += (s, e) =>
            {
                if (e.Value is uint)
                {
                    // Address and size columns show eight hex digits, e.g. 4096 becomes
                    // "00001000".
                    e.Value = ((uint)e.Value).ToString("X8");
                    e.FormattingApplied = true;
                }
            };
            // The grid generates its columns from the public properties of ManualIbb.
            dgvSegments.DataSource = segments;
        }

        public List<ManualIbb> ManualIbbElements
        {
            get { return segments.ToList(); }
        }
    }
}
