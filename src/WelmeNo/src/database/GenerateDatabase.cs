/*
 * Reads event rows from the first worksheet of a fixed workbook and writes visits and their eating
 * periods into an SQLite database. An opening row starts a visit, each eating start row followed
 * directly by a stop row is buffered, and a closing row inserts the visit, looks its id back up
 * and inserts the buffered periods under that id. The state between rows lives in one
 * VisiteDatabase instance, the isOpen flag and the eating list, so rows must appear in event
 * order. VisiteDatabase also keeps start and end as text and can parse them back.
 */
using ClosedXML.Excel;
using WelmeNo.src.calcul;
using WelmeNo.src.objects;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;

namespace WelmeNo.src.database
{
    class GenerateDatabase
    {
        public void Generate()
        {
            // Both the workbook and the database path are relative, so they resolve against the
            // working directory.
            var file = new XLWorkbook("ExcelFile.xlsx");

            IXLRows excelRows = file.Worksheet(1).RowsUsed(XLCellsUsedOptions.AllContents, (row) => { return true; });

          
            SQLiteConnection connection = new SQLiteConnection("Data Source=referencedb.db");
            connection.Open();

            SQLiteCommand command = new SQLiteCommand(connection);

            // One instance is reused for every visit; each opening row overwrites its fields.
            VisiteDatabase visitedb = new VisiteDatabase(string.Empty, 0, string.Empty, string.Empty);

            List<Eating> eatingList = new List<Eating>();

            // Set by an opening row and cleared by a closing row; eating rows are only taken while
            // it is set.
            bool isOpen = false;

            foreach (var row in excelRows)
            {
                if (row.RowNumber() > 1)
                {
                    if (row.Cell(13).GetString() == "opens")
                    {
                        isOpen = true;
                        visitedb.Animal = row.Cell(12).GetString();
                        visitedb.Auge = int.Parse(row.Cell(18).GetString());
                        var dateReference = new DateTime(2019, 6, 10);
                        // Two cells are joined with a dot before parsing, and TimeOfDay drops any
                        // date part, so each time lands on the same fixed reference day whatever
                        // date the sheet holds.
                        var timeStart = DateTime.Parse(row.Cell(5).GetString() + "." + row.Cell(7).GetString()).TimeOfDay;
                        var dateCommandStart = dateReference + timeStart;
                        // This text start comes from other cells than the DateTime start and is
                        // only stored; the inserts below use the DateTime fields.
                        visitedb.DateHeureDebut = row.Cell(15).GetString() + "." + row.Cell(4).GetString();
                        visitedb.m_dt_start_time = dateCommandStart;
                    }
                    if (isOpen && row.Cell(13).GetString() == "eating" && row.Cell(14).GetString()== "State start")
                    {
                        var dateReference = new DateTime(2019, 6, 10);
                        var timeStart = DateTime.Parse(row.Cell(5).GetString() + "." + row.Cell(7).GetString()).TimeOfDay;
                        var dateCommandStart = dateReference + timeStart;


                        // The end is set to the current time only until a matching stop row
                        // overwrites it; without one the object is not kept.
                        Eating e = new Eating(0,
                            dateCommandStart,
                            DateTime.Now);
                        // Only a stop on the very next row closes the period, so a start followed
                        // by anything else is dropped.
                        if (row.RowBelow().Cell(13).GetString() == "eating" && row.RowBelow().Cell(14).GetString()== "State stop")
                        {
                            var dateRefStop = new DateTime(2019, 6, 10);
                            var timeStop = DateTime.Parse(row.RowBelow().Cell(5).GetString() + "." + row.RowBelow().Cell(7).GetString()).TimeOfDay;
                            var dateStop = dateRefStop + timeStop;
                            e.DateHeureFin = dateStop;
                            eatingList.Add(e);
                        }
                    }
                    // A closing row is handled whether or not an opening row was seen, using
                    // whatever the shared visit object holds at that point.
                    if (row.Cell(13).GetString() == "closes") 
                    {
                        command.CommandText = $"INSERT INTO visite (subject, trough, start_date, end_date) VALUES (@subject, @trough, @start_date, @end_date)";
                        isOpen = false;
                        var dateReferenceEnd = new DateTime(2019, 6, 10);
                        var timeEnd = DateTime.Parse(row.Cell(5).GetString() + "." + row.Cell(7).GetString()).TimeOfDay;
                        var dateEnd = dateReferenceEnd + timeEnd;
                        visitedb.m_dt_end_time = dateEnd;
                        command.Parameters.AddWithValue("@start_date", visitedb.m_dt_start_time);
                        command.Parameters.AddWithValue("@end_date", visitedb.m_dt_end_time);
                        command.Parameters.Add(new SQLiteParameter("subject", visitedb.Animal));
                        command.Parameters.Add(new SQLiteParameter("trough", visitedb.Auge));
                        command.ExecuteNonQuery();

                        // The new visit's id is found again through its fields; the start and end
                        // are matched on text, in the format the provider stores dates in (the
                        // fraction of a second only when it is not zero).
                        command.CommandText = $"SELECT * FROM visite WHERE subject like @subject_like AND trough == {visitedb.Auge} AND start_date like @start_like AND end_date like @end_like";
                        command.Parameters.AddWithValue("@subject_like", visitedb.Animal);
                        command.Parameters.AddWithValue("@start_like", $"%{visitedb.m_dt_start_time.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF")}%");
                        command.Parameters.AddWithValue("@end_like", $"%{visitedb.m_dt_end_time.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF")}%");
                        SQLiteDataReader reader = command.ExecuteReader();
                        // If no row matches, id stays 0, and if several match, the last one read
                        // wins.
                        int id = 0;
                        while (reader.Read())
                        {
                            id = int.Parse( reader["id"].ToString());
                        }
                        reader.Close();

                        // Every buffered period gets the visit id before its insert, and the
                        // buffer is cleared afterwards so periods do not carry over into the next
                        // visit.
                        foreach (Eating e in eatingList)
                        {
                            command.CommandText = $"INSERT INTO eating (id_visit, start_date, end_date) VALUES (@id_visit, @start_date, @end_date)";
                            e.IdVisite = id;
                            command.Parameters.Add(new SQLiteParameter("id_visit", e.IdVisite));
                            command.Parameters.AddWithValue("@start_date", e.DateHeureDebut);
                            command.Parameters.AddWithValue("@end_date", e.DateHeureFin);
                            command.ExecuteNonQuery();
                        }

                        eatingList.Clear();
                    }
                }
            }


            connection.Close();
            file.Dispose();
        }
    }
    /// <summary>
    /// Mutable holder for one visit's animal, trough, start and end, kept both as text and as
    /// DateTime.
    /// </summary>
    class VisiteDatabase
    {

        public string Animal;
        public int Auge;
        public string DateHeureDebut;
        public string DateHeureFin;
        public DateTime m_dt_start_time;
        public DateTime m_dt_end_time;

        public VisiteDatabase(string subject, int trough, string start, string end)
        {
            Animal = subject;
            Auge = trough;
            DateHeureFin = end;
            DateHeureDebut = start;
        }

        public DateTime GetDatetimeStart()
        {
            var cultureInfo = new System.Globalization.CultureInfo("fr-FR");
            var format = "dd/MM/yyyy HH:mm:ss.fff";
            // A 22-character text has a single trailing 0 added so its fraction fits the three
            // digits of the format, turning a text ending in .12 into .120; the padding is written
            // back into the field, and texts of other lengths than 22 or 23 make ParseExact throw.
            if (DateHeureDebut.Length == 22)
                DateHeureDebut += '0';
            return DateTime.ParseExact(DateHeureDebut, format,cultureInfo);
          
        }
        /// <summary>
        /// Same padding, written back, and same parsing as GetDatetimeStart, applied to the end
        /// text.
        /// </summary>
        public DateTime GetDatetimeEnd()
        {
            var cultureInfo = new System.Globalization.CultureInfo("fr-FR");
            var format = "dd/MM/yyyy HH:mm:ss.fff";
            if (DateHeureFin.Length == 22)
                DateHeureFin += '0';
            return DateTime.ParseExact(DateHeureFin, format, cultureInfo);
        }

    }
}
