/*
 * Helpers shared by the other test classes. DossierDeTravail makes a unique temporary folder the
 * process's current directory for the length of a using block. It can fill referencedb.db and
 * rapiddb.db there from SQL scripts found beside the test assembly, and it restores the previous
 * directory on Dispose. Prive runs window code on one dedicated STA thread, waiting for each
 * action and rethrowing its exception. It also reaches private controls, fields and methods
 * through reflection.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Le dossier de travail et les fenêtres sont partagés par le processus : un test à la fois.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelmeNo.Tests
{
    /// <summary>
    /// Aides des tests : un dossier de travail temporaire, courant le temps du test, avec les bases
    /// d'exemple ; l'accès aux contrôles et membres privés de la fenêtre.
    /// </summary>
    public sealed class DossierDeTravail : IDisposable
    {
        /// <summary>
        /// Folder of the test assembly, where the SQL scripts are looked up.
        /// </summary>
        private static readonly string Sortie = Path.GetDirectoryName(typeof(DossierDeTravail).Assembly.Location);
        private readonly string ancien = Environment.CurrentDirectory;

        public string Chemin { get; }

        public DossierDeTravail(bool avecExemples = true)
        {
            // The GUID in the name keeps the folders of successive tests apart.
            Chemin = Path.Combine(Path.GetTempPath(), "welmeno-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Chemin);
            // Relative paths, such as the database names passed to ExecuterSql, now resolve inside
            // this folder.
            Environment.CurrentDirectory = Chemin;
            if (avecExemples)
            {
                // The schema script runs before the sample data, so the inserts find their tables.
                ExecuterSql("referencedb.db", Path.Combine(Sortie, "referencedb.sql"), Path.Combine(Sortie, "samples", "referencedb.sql"));
                ExecuterSql("rapiddb.db", Path.Combine(Sortie, "samples", "rapiddb.sql"));
            }
        }

        /** Exécute des fichiers SQL sur une base du dossier courant. */
        public static void ExecuterSql(string baseDeDonnees, params string[] fichiers)
        {
            // A relative baseDeDonnees resolves against the current directory, and SQLite creates
            // the file if it does not exist.
            using (var connexion = new SQLiteConnection("Data Source=" + baseDeDonnees))
            {
                connexion.Open();
                foreach (string fichier in fichiers)
                {
                    // Each script is sent whole as one command, which runs all its statements in
                    // order.
                    using (var commande = new SQLiteCommand(File.ReadAllText(fichier), connexion))
                    {
                        commande.ExecuteNonQuery();
                    }
                }
            }
        }

        public static string SchemaReference => Path.Combine(Sortie, "referencedb.sql");

        public void Dispose()
        {
            Environment.CurrentDirectory = ancien;
            // Clearing the pools and running finalizers releases the SQLite handles left by
            // commands and readers, which could otherwise keep the .db files locked.
            SQLiteConnection.ClearAllPools();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try
            {
                // If a file is still locked, the IOException is swallowed and the folder stays in
                // the temp directory.
                Directory.Delete(Chemin, true);
            }
            catch (IOException)
            {
            }
        }
    }

    public static class Prive
    {
        /** Fil unique des fenêtres ouvertes en modal, sans contexte de synchronisation au départ, comme celui de Program. */
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> actions = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Prive()
        {
            // Actions queued in the collection run one after another, in order, on this single
            // thread.
            var fil = new System.Threading.Thread(() =>
            {
                foreach (Action action in actions.GetConsumingEnumerable())
                {
                    action();
                }
            });
            fil.IsBackground = true;
            // Windows Forms and modal dialogs need a single-threaded apartment; as a background
            // thread it does not keep the test process alive.
            fil.SetApartmentState(System.Threading.ApartmentState.STA);
            fil.Start();
        }

        public static void SurLeFilDesFenetres(Action action)
        {
            Exception erreur = null;
            // The caller blocks until the action has run; an exception is stored and rethrown on
            // the caller's thread with its original stack trace, so xUnit reports the real
            // failure.
            var fini = new System.Threading.ManualResetEventSlim();
            actions.Add(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    erreur = e;
                }
                fini.Set();
            });
            fini.Wait();
            if (erreur != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(erreur).Throw();
            }
        }

        public static T Controle<T>(Control parent, string nom) where T : Control
        {
            // Searches all descendants; the [0] throws if no control has that name.
            return (T)parent.Controls.Find(nom, true)[0];
        }

        public static T Champ<T>(object objet, string nom)
        {
            // Only non-public instance fields are searched.
            return (T)objet.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objet);
        }

        public static object Appeler(object objet, string nom, params object[] arguments)
        {
            // Calls the first non-public instance or static method with that name and parameter
            // count; overloads with the same count are not told apart, and MissingMethodException
            // is thrown if none fits.
            foreach (MethodInfo methode in objet.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic))
            {
                if (methode.Name == nom && methode.GetParameters().Length == arguments.Length)
                {
                    return methode.Invoke(objet, arguments);
                }
            }
            throw new MissingMethodException(nom);
        }
    }
}
