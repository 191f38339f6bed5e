using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using LorriNor.Library.Helpers;

/// <summary>The call list: phone, name and status of each number; it is the document a user saves and opens.
/// foreach gives its rows as ContactRow (a GetEnumerator, not IEnumerable: bound grids must see the columns).</summary>
internal sealed class ContactTable : DataTable
{
    public ContactTable() : base("Contacts")
    {
        Columns.Add(ResourceKeys.Get(2018005312), typeof(string));
        Columns.Add(ResourceKeys.Get(2018005422), typeof(string));
        Columns.Add(ResourceKeys.Get(2018005363), typeof(string));
    }

    public DataColumn GetPhoneColumn() { return Columns[0]; }

    public DialingSettings GetSettings() { return AppContext.GetConfiguration().GetDialing(); }

    public bool IsLogEnabled() { return AppContext.GetConfiguration().GetDialer().CallLogEnabled; }

    public string GetLogPath() { return AppContext.GetConfiguration().GetDialer().CallLogFile; }

    public bool IsLogOverwrite() { return AppContext.GetConfiguration().GetDialer().CallLogOverwrite; }

    public bool GetLogOption() { return AppContext.GetConfiguration().GetDialer().CallLogEmptyLines; }

    public bool ContainsPhone(string phone)
    {
        foreach (ContactRow row in this)
            if (row.RowState != DataRowState.Deleted && string.Equals(row.GetPhone(), phone, StringComparison.OrdinalIgnoreCase))
                return true;
        return false;
    }

    public void Save(string path)
    {
        StringBuilder text = new StringBuilder();
        foreach (ContactRow row in this)
        {
            if (row.RowState == DataRowState.Deleted)
                continue;
            for (int i = 0; i < Columns.Count; i++)
                text.Append(i == 0 ? "" : ",").Append('"').Append((row[i] as string ?? "").Replace("\"", "\"\"")).Append('"');
            text.AppendLine();
        }
        File.WriteAllText(path, text.ToString());
    }

    public void Load(string path)
    {
        foreach (string[] fields in CSVHelper.ReadData(path))
        {
            DataRow row = NewRow();
            for (int i = 0; i < Columns.Count && i < fields.Length; i++)
                row[i] = fields[i];
            Rows.Add(row);
        }
        AcceptChanges();
    }

    public IEnumerator<ContactRow> GetEnumerator()
    {
        foreach (DataRow row in Rows)
            yield return (ContactRow)row;
    }

    protected override Type GetRowType() { return typeof(ContactRow); }

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactRow(builder); }

    protected override DataTable CreateInstance() { return new ContactTable(); }
}

internal sealed class ContactRow : DataRow
{
    internal ContactRow(DataRowBuilder builder) : base(builder) { }

    public string GetPhone() { return this[0] as string ?? string.Empty; }

    public void SetPhone(string value) { this[0] = value; }

    public string GetName() { return this[1] as string ?? string.Empty; }

    public void SetName(string value) { this[1] = value; }

    public void SetStatus(string value) { this[2] = value; }
}
