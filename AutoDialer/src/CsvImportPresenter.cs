/*
 * Loads a CSV file into a jagged string array and shows it in a grid dialog where the user picks
 * the first data row, the phone column and an optional name column. The selected rows are then
 * turned into phone and name pairs. ImportCsv drives the flow: it reads the file into _data, sizes
 * the grid columns and the number pickers, and shows the dialog. While the dialog is open, the
 * grid pulls cells through OnCellValueNeeded, and each Validating event re-runs UpdateExportState.
 * After OK, ReadRecords builds the result from _data and the view's current settings; cancelling
 * throws OperationCanceledException instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using LorriNor.Library.Helpers;
using LorriNor.Library.PhoneNumbers;

internal sealed class CsvImportPresenter : PresenterBase<DialSettingsForm>
{
    /// <summary>
    /// Rows exactly as read from the file; rows may be null or have different lengths, so every
    /// reader checks bounds.
    /// </summary>
    private string[][] _data;
    /// <summary>
    /// True only while UpdateRanges resets the pickers; UpdateExportState leaves OK disabled and
    /// skips its scan while this is set.
    /// </summary>
    private bool _updatingCsvSettings;

    #region Construction
    public CsvImportPresenter()
    {
        SetView(new DialSettingsForm());

        var dataView = GetView();

        // Cell values are supplied on request by SetCellValue, which reads _data each time.
        dataView.AddValueNeededHandler(OnCellValueNeeded);
        // Every validation of the view re-checks whether OK may be enabled.
        dataView.Validating += OnViewValidating;
    }
    #endregion

    #region Global
    /// <summary>
    /// Shows a dialog to edit a csv file
    /// </summary>
    public string[][] ImportCsv(string fileName, IWin32Window parentForm)
    {
        Guard.ArgumentNotNullOrEmptyString(fileName, ResourceKeys.Get(2018011231));

        //Get the data
        _data = CSVHelper.ReadData(fileName);

        //Show the data
        UpdateColumns();
        // Both calls must follow the read, because the picker maximums come from the row count and
        // the widest row of _data.
        UpdateRanges();

        var dataView = GetView();
        dataView.SetStatusText(fileName);
        // Runs after UpdateRanges has cleared _updatingCsvSettings, so the scan for a usable phone
        // cell actually happens.
        UpdateExportState();

        //Show the dialog
        if (dataView.ShowDialog(parentForm) != DialogResult.OK)
            throw new OperationCanceledException();

        //Get the data
        var previousCursor = AppBootstrap.MainForm().Cursor;

        // Shows a wait cursor while records are built; the finally block restores the previous
        // cursor even if ReadRecords throws.
        AppBootstrap.MainForm().Cursor = Cursors.WaitCursor;
        AppBootstrap.MainForm().Update();

        try
        {
            return ReadRecords();
        }
        finally
        {
            AppBootstrap.MainForm().Cursor = previousCursor;
        }
    }

    public bool ShouldSkipDuplicates()
    {
        return GetView().GetSkipDuplicatesChecked();
    }
    #endregion

    #region Helpers
    private int GetNameColumnIndex()
    {
        var dataView = GetView();

        var value = dataView.GetNameColumnValue();
        // Pickers are 1-based: a value of 3 gives index 2, and a value of 0 is clamped to index 0.
        return Math.Max(0, (int)value - 1);
    }
    private int GetPhoneNumberColumnIndex()
    {
        var dataView = GetView();

        var value = dataView.GetPhoneColumnValue();
        return Math.Max(0, (int)value - 1);
    }
    private int GetFirstDataRowIndex()
    {
        var dataView = GetView();

        var value = dataView.GetFirstRowValue();
        return Math.Max(0, (int)value - 1);
    }

    private string GetColumnName(int columnIndex)
    {
        // Column captions are 1-based, so index 0 is formatted with 1.
        columnIndex++;

        return string.Format(UiResources.TextResource056(), columnIndex);
    }

    private void SetCellValue(DataGridViewCellValueEventArgs e)
    {
        // Defaults to empty, so rows or cells past the end, and null rows, show blank.
        e.Value = string.Empty;

        if (_data == null)
            return;

        if (_data.Length - 1 < e.RowIndex)
            return;

        var row = _data[e.RowIndex];
        if (row == null)
            return;

        if (row.Length - 1 < e.ColumnIndex)
            return;

        {
            // Null cells become empty and other cells are trimmed for display only; _data itself
            // is not changed.
            var cellValue = row[e.ColumnIndex] == null ? String.Empty : row[e.ColumnIndex].Trim();

            //Normalize phone numbers
            if (e.ColumnIndex == GetPhoneNumberColumnIndex())
            {
                var dataView = GetView();

                // Only the phone column is normalized, and only when the option is checked and the
                // trimmed value is not empty.
                if (dataView.GetNormalizeChecked() && !String.IsNullOrEmpty(cellValue))
                    e.Value = PhoneNumberUtils.NormalizePhoneNumber(cellValue);
                else
                    e.Value = cellValue;
            }
            else
                e.Value = cellValue;
        }
    }

    private void UpdateColumns()
    {
        //Clear
        if (_data == null)
        {
            GetView().LoadColumns(0, new string[0]);
            return;
        }

        //Data
        {
            var colCount = GetMaxColumnCount();

            var columns = new List<String>();
            for (var n = 0; n < colCount; n++)
                columns.Add(GetColumnName(n));

            // The grid shows every row of the file, including rows before the chosen first data
            // row; shorter rows show blanks up to the widest row.
            GetView().LoadColumns(_data.Length, columns.ToArray());
        }
    }

    private void UpdateRanges()
    {
        _updatingCsvSettings = true;
        var dataView = GetView();

        //CSV Data row range (Max = data row count)
        {
            // Kept at least 1 so the range stays valid with no data; for example, 10 rows allow
            // values 1 to 10.
            var dataRowCount = _data == null ? 1 : Math.Max(1, _data.Length);

            dataView.SetFirstRowRange(1, dataRowCount, 1);
            dataView.SetFirstRowValue(new decimal(1));

            // A single row leaves nothing to choose, so the picker is disabled.
            dataView.SetFirstRowEnabled(dataRowCount > 1);
        }

        //Column index range (Max = column count)
        {
            var columnCount = Math.Max(1, GetMaxColumnCount());

            dataView.SetColumnRanges(1, columnCount, 1);
            dataView.SetPhoneColumnValue(new decimal(1));
            dataView.SetNameColumnValue(new decimal(1));

            dataView.SetPhoneColumnEnabled(columnCount > 1);
            // The name picker also requires the name checkbox to be checked.
            dataView.SetNameColumnEnabled(columnCount > 1 && dataView.GetNameColumnChecked());
        }

        _updatingCsvSettings = false;
    }

    /// <summary>
    /// Returns the length of the longest non-null row, or 0 when there is no data.
    /// </summary>
    private int GetMaxColumnCount()
    {
        int result = 0;

        if (_data == null)
            return result;

        foreach (var row in _data)
        {
            if (row == null)
                continue;

            if (result < row.Length)
                result = row.Length;
        }

        return result;
    }

    private string[][] ReadRecords()
    {
        var list = new List<string[]>();

        if (_data != null)
        {
            //Add values
            for (int rowIndex = GetFirstDataRowIndex(); rowIndex < _data.Length; rowIndex++)
            {
                var row = _data[rowIndex];
                // Skips null rows and rows too short to have the phone column.
                if (row == null || row.Length <= GetPhoneNumberColumnIndex())
                    continue;

                var phoneNumber = row[GetPhoneNumberColumnIndex()];

                if (!String.IsNullOrEmpty(phoneNumber))
                {
                    // Trimmed and lower-cased before normalization; a value that is only
                    // whitespace is dropped by the next check.
                    phoneNumber = phoneNumber.Trim().ToLower();

                    if (!String.IsNullOrEmpty(phoneNumber))
                    {
                        var dataView = GetView();

                        //Normalize phone
                        if (dataView.GetNormalizeChecked())
                            phoneNumber = PhoneNumberUtils.NormalizePhoneNumber(phoneNumber);

                        //Check for duplicates
                        if (!dataView.GetSkipDuplicatesChecked() || list.Find(r => r[0] == phoneNumber) == null)
                        {
                            // Each record is [phone, name]. The name stays empty unless the name
                            // option is on and the row has that column, and a null name cell also
                            // becomes empty.
                            var entry = new string[2];
                            entry[0] = phoneNumber;
                            entry[1] = string.Empty;

                            if (dataView.GetNameColumnChecked() && row.Length > GetNameColumnIndex())
                                entry[1] = row[GetNameColumnIndex()] ?? string.Empty;

                            list.Add(entry);
                        }
                    }
                }
            }
        }

        return list.ToArray();
    }

    /// <summary>
    /// OK starts disabled and is enabled only if some row, from the first data row on, has a phone
    /// cell that is not blank after trimming.
    /// </summary>
    private void UpdateExportState()
    {
        //Export
        GetView().SetOkEnabled(false);

        if (_updatingCsvSettings)
            return;

        //Optional criterion
        var dataView = GetView();
        var maxCols = Math.Max(1, GetMaxColumnCount());

        // Refreshed on each check so the name picker follows the name checkbox.
        dataView.SetNameColumnEnabled(maxCols > 1 && dataView.GetNameColumnChecked());

        // With no data loaded, OK stays disabled.
        if (_data == null)
            return;

        //Phone number
        for (int rowIndex = GetFirstDataRowIndex(); rowIndex < _data.Length; rowIndex++)
        {
            var row = _data[rowIndex];

            if (row != null)
            {
                if (row.Length > GetPhoneNumberColumnIndex())
                {
                    var phoneNumber = row[GetPhoneNumberColumnIndex()];

                    if (!string.IsNullOrEmpty(phoneNumber))
                    {
                        phoneNumber = phoneNumber.Trim();

                        if (!string.IsNullOrEmpty(phoneNumber))
                        {
                            GetView().SetOkEnabled(true);
                            // One usable number is enough, so the scan stops here.
                            return;
                        }
                    }
                }
            }
        }
    }
    #endregion

    #region Events
    private void OnCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
        SetCellValue(e);
    }
    private void OnViewValidating(object sender, CancelEventArgs e)
    {
        UpdateExportState();
    }
    #endregion
}
