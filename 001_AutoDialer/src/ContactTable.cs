using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using LorriNor.Library.Helpers;

/// <summary>The call list: phone, name and status of each number; it is the document a user saves and opens.</summary>
internal sealed class ContactTable : DataTable, IEnumerable<ContactRow>
{
    readonly ContactSettings _settings;

    public ContactTable(ContactSettings settings) : base("Contacts")
    {
        _settings = settings ?? new ContactSettings();
        Columns.Add(ResourceKeys.Get(2018005312), typeof(string));
        Columns.Add(ResourceKeys.Get(2018005422), typeof(string));
        Columns.Add(ResourceKeys.Get(2018005363), typeof(string));
    }

    public DataColumn GetPhoneColumn() { return Columns[0]; }

    public ContactSettings GetSettings() { return _settings; }

    public bool IsLogEnabled() { return _settings.LogEnabled; }

    public string GetLogPath() { return _settings.LogPath; }

    public bool IsLogOverwrite() { return _settings.LogOverwrite; }

    public bool GetLogOption() { return _settings.LogOption; }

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

    IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

    protected override Type GetRowType() { return typeof(ContactRow); }

    protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ContactRow(builder); }

    protected override DataTable CreateInstance() { return new ContactTable(_settings); }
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

/// <summary>The message a campaign plays (a WAV file or a text) and its call log; kept in the program's settings file.</summary>
public sealed class ContactSettings
{
    public string FilePath { get; set; }
    public string TextContent { get; set; }
    public bool FileMode { get; set; } = true;
    public bool LogEnabled { get; set; }
    public string LogPath { get; set; }
    public bool LogOverwrite { get; set; }
    public bool LogOption { get; set; } = true;

    public string GetFilePath() { return FilePath ?? string.Empty; }
    public void SetFilePath(string value) { FilePath = value; }
    public string GetTextContent() { return TextContent ?? string.Empty; }
    public void SetTextContent(string value) { TextContent = value; }
    public bool GetFileMode() { return FileMode; }
    public void SetFileMode(bool value) { FileMode = value; }
    public void SetLogEnabled(bool value) { LogEnabled = value; }
    public void SetLogPath(string value) { LogPath = value; }
    public void SetLogOverwrite(bool value) { LogOverwrite = value; }
    public void SetLogOption(bool value) { LogOption = value; }
}
