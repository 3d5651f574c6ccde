/*
 * Writes visit records and weight readings into a local SQLite file through one shared static
 * connection, command and transaction. A caller opens the transaction with BeginTransaction, then
 * calls InsertVisites or InsertRapid, which run on that same command, and ends with
 * CloseTransaction to commit or roll back. InitDatabase replaces the file with an empty one, and
 * each insert method creates its tables on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using WelmeNo.src.objects;
using System.IO;

namespace WelmeNo.src.database
{
    public class DatabaseService
    {
        public const string DATABASE_FILE = "database.db";   // fichier db
        public const string DATASOURCE = "Data Source=" + DATABASE_FILE;

        #region table VISITE
        public const string TABLE_VISITE = "visite";
        public const string VISITE_ID = "id";
        public const string VISITE_ANIMAL = "animal";
        public const string VISITE_AUGE = "auge";
        public const string VISITE_DATE_DEBUT = "dateDebut";
        public const string VISITE_DATE_FIN = "dateFin";
        #endregion

        #region table AUGE
        public const string TABLE_AUGE = "auge";
        public const string AUGE_ID = "id";
        public const string AUGE_DATE = "date";
        public const string AUGE_ANIMAL = "animal";
        public const string AUGE_POIDS = "poids";
        #endregion

        /// <summary>
        /// These three fields are shared by every method and are null until BeginTransaction runs,
        /// so the insert methods and CloseTransaction must not be called before it.
        /// </summary>
        private static SQLiteConnection connection = null;
        private static SQLiteCommand command = null;
        private static SQLiteTransaction transaction = null;

        /// <summary>
        /// The file name is relative, so the check looks in the process working directory.
        /// </summary>
        public static bool IsDatabase { get { return File.Exists(DATABASE_FILE); } }

        /// <summary>
        /// Any existing database is deleted first, so all earlier tables and rows are lost and the
        /// result is always an empty file.
        /// </summary>
        public static void InitDatabase()
        {
            if (IsDatabase)
            {
                File.Delete(DATABASE_FILE);
            }
            SQLiteConnection.CreateFile(DATABASE_FILE);
        }

        #region transaction
        /// <summary>
        /// Each call opens a new connection and overwrites the static fields, so only one
        /// transaction can be in progress at a time.
        /// </summary>
        public static void BeginTransaction()
        {
            connection = new SQLiteConnection(DATASOURCE);
            connection.Open();
            transaction = connection.BeginTransaction();
            command = new SQLiteCommand(connection);
            command.Transaction = transaction;
        }

        /// <summary>
        /// When erreur is true, nothing written since BeginTransaction is kept. Otherwise
        /// everything is committed in one step.
        /// </summary>
        public static void CloseTransaction(bool erreur)
        {
            if (erreur)
            {
                transaction.Rollback();
            }
            else
            {
                transaction.Commit();
            }
            if (connection != null) connection.Close();
        }
        #endregion

        /// <summary>
        /// Every row is written through the shared transactional command, so none of them become
        /// durable until CloseTransaction(false).
        /// </summary>
        public static void InsertVisites(List<DorsaBexVisite> visites)
        {
            command.CommandText = "CREATE TABLE IF NOT EXISTS visite(id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE, animal TEXT NOT NULL, auge INTEGER NOT NULL, dateDebut INTEGER NOT NULL, dateFin INTEGER NOT NULL);";
            command.ExecuteNonQuery();

            // The statement text is set once, and each loop pass binds new values and executes it
            // again.
            command.CommandText = "INSERT INTO visite (animal, auge, dateDebut, dateFin) VALUES (@animal, @auge, @dateDebut, @dateFin)";
            foreach (DorsaBexVisite visite in visites)
            {
                command.Parameters.AddWithValue("@animal", visite.NumAnimal);
                command.Parameters.AddWithValue("@auge", visite.NumAuge);
                command.Parameters.AddWithValue("@dateDebut", visite.DateHeureDebut);
                command.Parameters.AddWithValue("@dateFin", visite.DateHeureFin);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Readings are split per trough and per calendar day, and each pair goes into its own
        /// table.
        /// </summary>
        public static void InsertRapid(List<DorsaBexPoids> poids)
        {
            // Readings are grouped by NumAuge, then by the date part of DateHeure, so readings
            // from the same trough at different times of one day share a group.
            foreach (KeyValuePair<int, Dictionary<DateTime, List<DorsaBexPoids>>> augeEntry in poids.GroupBy(p => p.NumAuge).ToDictionary(g => g.Key, g => g.GroupBy(p => p.DateHeure.Date).ToDictionary(g2 => g2.Key, g2 => g2.ToList())))
            {
                int numAuge = augeEntry.Key;
                foreach (KeyValuePair<DateTime, List<DorsaBexPoids>> dateEntry in augeEntry.Value)
                {
                    DateTime dateControles = dateEntry.Key;

                    // The table name is built by formatting because SQL identifiers cannot be
                    // parameters. For example, trough 3 gives a table named auge_3_ followed by
                    // the day's eight digits in yyyyMMdd form.
                    command.CommandText = string.Format("CREATE TABLE IF NOT EXISTS {0}_{1}_{2} ({3} INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE, {4} INTEGER NOT NULL, {5} INTEGER NOT NULL, {6} INTEGER NOT NULL);",
                        TABLE_AUGE, numAuge, dateControles.ToString("yyyyMMdd"), AUGE_ID,  AUGE_DATE, AUGE_ANIMAL, AUGE_POIDS);
                    command.ExecuteNonQuery();

                    // Parameter names reuse the column constants, so the column date is bound as
                    // @date.
                    command.CommandText = string.Format("INSERT INTO {0}_{1}_{2} ({3}, {4}, {5}) VALUES (@{6}, @{7}, @{8})",
                        TABLE_AUGE, numAuge, dateControles.ToString("yyyyMMdd"), AUGE_DATE, AUGE_ANIMAL, AUGE_POIDS, AUGE_DATE, AUGE_ANIMAL, AUGE_POIDS);
                    foreach (DorsaBexPoids bPoids in dateEntry.Value)
                    {
                        command.Parameters.AddWithValue("@" + AUGE_DATE, bPoids.DateHeure);
                        command.Parameters.AddWithValue("@" + AUGE_ANIMAL, bPoids.NumAnimal);
                        command.Parameters.AddWithValue("@" + AUGE_POIDS, bPoids.Poids);
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
