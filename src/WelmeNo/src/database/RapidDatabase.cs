/*
 * Loads weight rows from a workbook's Rapid worksheet into one per-trough table of an SQLite file,
 * and creates those tables. GenerateAllTable has to run once on a new database before
 * SetFileDataInDb, whose table name is built from the trough number and must match one of the
 * created tables.
 */
using ClosedXML.Excel;
using System;
using System.Data.SQLite;

namespace WelmeNo.src.database
{
    /// <summary>
    /// the class that manage the rapid database 
    /// </summary>
    public static class RapidDatabase
    {
        /// <summary>
        /// sets the file data into the database 
        /// </summary>
        /// <param name="excelPath">the excel file location</param>
        /// <param name="auge">the auge wich create the file</param>
        public static void SetFileDataInDb(string excelPath, int auge)
        {
            // The database file is resolved against the working directory.
            SQLiteConnection connection = new SQLiteConnection("Data Source=rapiddb.db");
            connection.Open();
            SQLiteCommand command = new SQLiteCommand(connection);

            var wb = new XLWorkbook(excelPath);

            IXLRows excelRows = wb.Worksheet("Rapid").RowsUsed(XLCellsUsedOptions.AllContents, (row) => { return true; });

            // Only a time is read from each row and it is added to this fixed day, so every stored
            // row shares the same date.
            DateTime dateRapidFile = new DateTime(2019, 6, 10);

            foreach (var row in excelRows)
            {
                if (row.RowNumber() > 1)
                {
                    TimeSpan t = row.Cell(2).GetTimeSpan();
                    // The trough number goes into the table name by interpolation since SQLite
                    // cannot bind table names as parameters; a number outside 15 to 26 names a
                    // table GenerateAllTable does not create.
                    command.CommandText = $"INSERT INTO 'Auge {auge}' (poid, date, animal) VALUES (@poid, @date, @animal)";
                    // The weight and animal cells must hold integer text, or int.Parse throws.
                    command.Parameters.Add(new SQLiteParameter("@poid", int.Parse(row.Cell(5).GetString())));
                    command.Parameters.AddWithValue("@date", dateRapidFile + t);
                    command.Parameters.Add(new SQLiteParameter("@animal", int.Parse(row.Cell(4).GetString())));
                    command.ExecuteNonQuery();
                }
            }
            wb.Dispose();
            connection.Close();
        }

        public static void GenerateAllTable()
        {
            SQLiteConnection connection = new SQLiteConnection("Data Source=rapiddb.db");
            connection.Open();
            string sql;
            SQLiteCommand command = new SQLiteCommand(connection);

            // Creates twelve tables, 'Auge 15' through 'Auge 26'; plain CREATE TABLE fails when a
            // table already exists, so this runs once per database file.
            for (int i = 15; i <= 26; i++)
            {
                sql = $"CREATE TABLE 'Auge {i}'('id'	INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE,	'poid'	INTEGER NOT NULL,'date' INTEGER NOT NULL,'animal' INTEGER NOT NULL);";
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
            connection.Close();
        }
    }
}
