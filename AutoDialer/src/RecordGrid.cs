using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>A grid whose Delete key first asks DeletingRow; a handler that sets Cancel does the deleting itself.</summary>
internal sealed class RecordGrid : DataGridView
{
    public event EventHandler<CancelEventArgs> DeletingRow;

    protected override bool ProcessDataGridViewKey(KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete && AllowUserToDeleteRows && !ReadOnly && !IsCurrentCellInEditMode && SelectedRows.Count > 0)
        {
            CancelEventArgs args = new CancelEventArgs();
            DeletingRow?.Invoke(this, args);
            if (args.Cancel)
                return true;
        }
        return base.ProcessDataGridViewKey(e);
    }
}
