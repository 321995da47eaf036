// Part of the Crystal Reports engine stand-in (see ReportDocument.cs): it writes the tables of a
// report's DataSet in the export format asked for. CSV is text with the separator given; Excel is
// an XML spreadsheet; PDF and RTF hold the same rows as lines of text; a Crystal Reports file holds
// the DataSet as XML with its schema. Image (byte[]) columns are left out of the text formats.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    internal static class TableExport
    {
        public static void Write(DataSet data, ExportFormatType format, string fileName, object formatOptions)
        {
            switch (format)
            {
                case ExportFormatType.CharacterSeparatedValues:
                    var csv = formatOptions as CharacterSeparatedValuesFormatOptions;
                    WriteCsv(data, fileName, csv != null && !string.IsNullOrEmpty(csv.SeparatorText) ? csv.SeparatorText : ",");
                    break;
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                    WriteSpreadsheet(data, fileName);
                    break;
                case ExportFormatType.PortableDocFormat:
                    WritePdf(Lines(data), fileName);
                    break;
                case ExportFormatType.RichText:
                    WriteRtf(Lines(data), fileName);
                    break;
                case ExportFormatType.CrystalReport:
                    data.WriteXml(fileName, XmlWriteMode.WriteSchema);
                    break;
                default:
                    // Any other format throws here, whereas the Crystal Reports engine also
                    // exports formats such as Word and HTML.
                    throw new NotSupportedException("Export format not supported: " + format);
            }
        }

        private static IEnumerable<DataTable> Tables(DataSet data)
        {
            return data.Tables.Cast<DataTable>().Where(t => Columns(t).Any());
        }

        private static List<DataColumn> Columns(DataTable table)
        {
            return table.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).ToList();
        }

        private static string Text(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private static void WriteCsv(DataSet data, string fileName, string separator)
        {
            using (var writer = new StreamWriter(fileName, false, Encoding.UTF8))
            {
                bool first = true;
                foreach (DataTable table in Tables(data))
                {
                    if (!first)
                    {
                        writer.WriteLine();
                    }

                    first = false;
                    List<DataColumn> columns = Columns(table);
                    writer.WriteLine(string.Join(separator, columns.Select(c => Quote(c.ColumnName, separator))));
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            writer.WriteLine(string.Join(separator, columns.Select(c => Quote(Text(row[c]), separator))));
                        }
                    }
                }
            }
        }

        private static string Quote(string value, string separator)
        {
            if (value.Contains(separator) || value.Contains("\"") || value.Contains("\n") || value.Contains("\r"))
            {
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }

            return value;
        }

        private static void WriteSpreadsheet(DataSet data, string fileName)
        {
            const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
            using (XmlWriter writer = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true, Encoding = Encoding.UTF8 }))
            {
                writer.WriteStartDocument();
                writer.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                writer.WriteStartElement("Workbook", ns);
                writer.WriteAttributeString("xmlns", "ss", null, ns);
                var names = new HashSet<string>();
                foreach (DataTable table in Tables(data))
                {
                    string name = table.TableName.Length > 31 ? table.TableName.Substring(0, 31) : table.TableName;
                    for (int i = 2; !names.Add(name); i++)
                    {
                        name = name.Substring(0, Math.Min(name.Length, 28)) + "_" + i;
                    }

                    List<DataColumn> columns = Columns(table);
                    writer.WriteStartElement("Worksheet", ns);
                    writer.WriteAttributeString("Name", ns, name);
                    writer.WriteStartElement("Table", ns);
                    WriteRow(writer, ns, columns.Select(c => (object)c.ColumnName));
                    foreach (DataRow row in table.Rows)
                    {
                        if (row.RowState != DataRowState.Deleted)
                        {
                            WriteRow(writer, ns, columns.Select(c => row[c]));
                        }
                    }

                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
        }

        private static void WriteRow(XmlWriter writer, string ns, IEnumerable<object> values)
        {
            writer.WriteStartElement("Row", ns);
            foreach (object value in values)
            {
                bool number = value is sbyte || value is byte || value is short || value is ushort || value is int || value is uint
                              || value is long || value is ulong || value is float || value is double || value is decimal;
                writer.WriteStartElement("Cell", ns);
                writer.WriteStartElement("Data", ns);
                writer.WriteAttributeString("Type", ns, number ? "Number" : "String");
                writer.WriteString(number ? Convert.ToString(value, CultureInfo.InvariantCulture) : Text(value));
                writer.WriteEndElement();
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>The tables as lines of text: the table name, its column names, then its rows.</summary>
        internal static List<string> Lines(DataSet data)
        {
            var lines = new List<string>();
            foreach (DataTable table in Tables(data))
            {
                List<DataColumn> columns = Columns(table);
                lines.Add(table.TableName);
                lines.Add(string.Join(" | ", columns.Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        lines.Add(string.Join(" | ", columns.Select(c => Text(row[c]))));
                    }
                }

                lines.Add(string.Empty);
            }

            return lines;
        }

        private static void WriteRtf(List<string> lines, string fileName)
        {
            var rtf = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs16 ");
            foreach (string line in lines)
            {
                foreach (char c in line)
                {
                    if (c == '\\' || c == '{' || c == '}')
                    {
                        rtf.Append('\\').Append(c);
                    }
                    else if (c > 127)
                    {
                        rtf.Append(@"\u").Append((int)(short)c).Append('?');
                    }
                    else
                    {
                        rtf.Append(c);
                    }
                }

                rtf.Append(@"\par ");
            }

            rtf.Append('}');
            File.WriteAllText(fileName, rtf.ToString(), Encoding.ASCII);
        }

        /// <summary>A PDF of landscape A4 pages, 60 lines of 7 pt Courier on each.</summary>
        private static void WritePdf(List<string> lines, string fileName)
        {
            const int linesPerPage = 60;
            var pages = new List<List<string>>();
            for (int i = 0; i < lines.Count || pages.Count == 0; i += linesPerPage)
            {
                pages.Add(lines.Skip(i).Take(linesPerPage).ToList());
            }

            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            var objects = new List<string>();
            objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objects.Add("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + i * 2) + " 0 R")) + "] /Count " + pages.Count + " >>");
            objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
            foreach (List<string> page in pages)
            {
                var content = new StringBuilder("BT /F1 7 Tf 9 TL 30 560 Td\n");
                foreach (string line in page)
                {
                    string text = line.Length > 190 ? line.Substring(0, 190) : line;
                    content.Append('(').Append(text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
                }

                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 842 595] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (objects.Count + 2) + " 0 R >>");
                objects.Add("<< /Length " + latin1.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            using (var stream = new FileStream(fileName, FileMode.Create))
            {
                var offsets = new List<long>();
                Action<string> write = s =>
                {
                    byte[] bytes = latin1.GetBytes(s);
                    stream.Write(bytes, 0, bytes.Length);
                };
                write("%PDF-1.4\n");
                for (int i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
                }

                long xref = stream.Position;
                write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
                }

                write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            }
        }
    }
}
