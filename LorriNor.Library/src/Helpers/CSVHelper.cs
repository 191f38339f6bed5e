using System.Collections.Generic;
using System.IO;
using System.Text;

namespace LorriNor.Library.Helpers
{
    public static class CSVHelper
    {
        /// <summary>Reads a comma (or semicolon) separated file into rows of fields; quoted fields may hold separators, line breaks and doubled quotes.</summary>
        public static string[][] ReadData(string path)
        {
            Guard.ArgumentNotNullOrWhiteString(path, "path");
            string text = File.ReadAllText(path);
            char separator = text.IndexOf(',') < 0 && text.IndexOf(';') >= 0 ? ';' : ',';
            List<string[]> rows = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    if (c != '"')
                        field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"')
                        field.Append(text[++i]);
                    else
                        quoted = false;
                }
                else if (c == '"')
                    quoted = true;
                else if (c == separator)
                {
                    fields.Add(field.ToString());
                    field.Length = 0;
                }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    EndRow(rows, fields, field);
                }
                else
                    field.Append(c);
            }
            EndRow(rows, fields, field);
            return rows.ToArray();
        }

        private static void EndRow(List<string[]> rows, List<string> fields, StringBuilder field)
        {
            if (fields.Count > 0 || field.Length > 0)
            {
                fields.Add(field.ToString());
                rows.Add(fields.ToArray());
            }
            fields.Clear();
            field.Length = 0;
        }
    }
}
