/*
 * Loads visits from one SQLite file and their eating periods and Rapid readings from another, then
 * runs the configured processing chain on a visit. GetVisites comes first; RecupererDonnees then
 * fills a visit's eating periods, per-second video data and raw readings, skipping each load when
 * its list is already populated. It copies the readings, optionally swaps in a resampled copy from
 * a static cache keyed by visit and time step, and sets a shifted timestamp. It then applies the
 * high-frequency filter, low-frequency filter, normalisation and threshold, in that order, to the
 * copy only. The raw list stays untouched, so runs with new parameters start from the same data.
 */
using WelmeNo.src.calcul;
using WelmeNo.src.objects;
using WelmeNo.src.objects.objects;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;

namespace WelmeNo.src.services
{
    public static class VisitesService
    {
        /// <summary>
        /// Visit to time step to resampled list; entries are never removed, so each distinct visit
        /// and step pair is computed once and kept.
        /// </summary>
        private static Dictionary<Visite, Dictionary<int, List<RapidObject>>> rapidReechantillonnes = 
            new Dictionary<Visite, Dictionary<int, List<RapidObject>>>();

        public static List<Visite> GetVisites()
        {
            List<Visite> visites = new List<Visite>();

            SQLiteConnection connection = new SQLiteConnection("Data Source=referencedb.db");
            connection.Open();

            SQLiteCommand command = connection.CreateCommand();
            command.CommandText = @"SELECT * FROM visite";

            SQLiteDataReader r = command.ExecuteReader();

            while (r.Read())
            {
                // Start and end times are read by column position 3 and 4, the other fields by
                // name.
                Visite visite = new Visite(
                    Int32.Parse(r["id"].ToString()),
                    Int32.Parse(r["trough"].ToString()),
                    r["subject"].ToString(),
                    r.GetDateTime(3),
                    r.GetDateTime(4));

                // visite et fiabilité suffisamment importante
                if (visite.DateHeureFin > r.GetDateTime(3).AddSeconds(20))
                {
                    // The comparison is strict, so a visit lasting exactly 20 seconds is dropped.
                    visites.Add(visite);
                }
            }

            connection.Close();

            return visites;
        }

        public static void RecupererDonnees(Visite visite, Parametres parametres)
        {
            RecupererDonneesVideo(visite);
            RecupererDonneesRapid(visite);

            // Filters below work on RapidsAvecFiltres, so cloning here keeps the raw readings
            // unchanged.
            visite.RapidsAvecFiltres = GetCopie(visite.RapidsSansFiltres);

            if (parametres.IsPasDeTempsActif)
            {
                // Copying the cached list keeps later filter steps from altering the cache.
                visite.RapidsAvecFiltres = GetCopie(GetRapidReechantillonnes(visite, parametres.PasDeTemps));
            }

            // The shift is computed from DateHeureReference each time, so rerunning with another
            // Dephasage replaces the old shift instead of adding to it.
            visite.RapidsSansFiltres.ForEach(r => r.DateHeureDephasage = r.DateHeureReference.AddSeconds(parametres.Dephasage));
            visite.RapidsAvecFiltres.ForEach(r => r.DateHeureDephasage = r.DateHeureReference.AddSeconds(parametres.Dephasage));
            
            // The filters receive PasDeTemps even when resampling is off.
            if (parametres.IsFiltreHauteFrequenceActif)
            {
                CalculFiltres.FiltreHauteFrequence(visite.RapidsAvecFiltres, parametres.FiltreHauteFrequence, parametres.PasDeTemps);
            }

            if (parametres.IsFiltreBasseFrequenceActif)
            {
                CalculFiltres.FiltreBasseFrequence(visite.RapidsAvecFiltres, parametres.FiltreBasseFrequence, parametres.PasDeTemps);
            }

            if (parametres.IsNormalisationActif)
            {
                CalculFiltres.Normalisation(visite.RapidsAvecFiltres);
            }

            if (parametres.IsSeuilActif)
            {
                // When IsSeuilActif is false, DonneesSeuil, MaxLocaux and Seuil keep whatever an
                // earlier run stored.
                visite.DonneesSeuil = CalculFiltres.Seuil(
                                        visite.RapidsAvecFiltres,
                                        parametres.FenetreCalculMaxLocaux,
                                        parametres.SeuilNbDecimales,
                                        parametres.SeuilMin,
                                        parametres.SeuilMax,
                                        out List<RapidObject> maxLocaux,
                                        out double seuil);

                visite.MaxLocaux = maxLocaux;
                visite.Seuil = seuil;
            }
        }

        private static void RecupererDonneesVideo(Visite visite)
        {
            // DonneesVideo is only filled inside this branch, so it is built once, together with
            // the eating list.
            if (visite.Eatings.Count == 0)
            {
                SQLiteConnection eatingConnection = new SQLiteConnection("Data Source=referencedb.db");
                eatingConnection.Open();

                SQLiteCommand eatingCommand = eatingConnection.CreateCommand();
                eatingCommand.CommandText = "SELECT * FROM eating WHERE id_visit == @idVisit";
                eatingCommand.Parameters.AddWithValue("@idVisit", visite.Id.ToString());

                SQLiteDataReader erd = eatingCommand.ExecuteReader();

                while (erd.Read())
                {
                    visite.Eatings.Add(new Eating(
                                        Int32.Parse(erd["id_visit"].ToString()),
                                        erd.GetDateTime(2),
                                        erd.GetDateTime(3)));
                }
                eatingConnection.Close();

                if (visite.Eatings.Count > 0)
                {
                    Eating tempEating = visite.Eatings[0];
                    if(tempEating == null)
                    {
                        return;
                    }
                    int it = 0;
                    // Walks each second from start to end inclusive, writing 0 before the current
                    // period's start and 1 inside [start, end). At the end it moves to the next
                    // period and writes 0 for that second without checking it. Example: a period
                    // 10:00:05 to 10:00:08 gives 1 for seconds 05, 06 and 07, and 0 for 08.
                    for (DateTime seconde = visite.DateHeureDebut; seconde <= visite.DateHeureFin; seconde = seconde.AddSeconds(1))
                    {
                        if (seconde < tempEating.DateHeureDebut)
                        {
                            visite.DonneesVideo.Add(seconde, 0);
                        }
                        else if (seconde < tempEating.DateHeureFin)
                        {
                            visite.DonneesVideo.Add(seconde, 1);
                        }
                        else
                        {
                            it++;

                            if (it >= visite.Eatings.Count)
                            {
                                // After the last period the index wraps to the first, so seconds
                                // past every period's end keep getting 0.
                                it = 0;
                            }

                            tempEating = visite.Eatings[it]; 
                            visite.DonneesVideo.Add(seconde, 0);
                        }
                    }
                }
            }
        }

        private static void RecupererDonneesRapid(Visite visite)
        {
            if (visite.RapidsSansFiltres.Count == 0)
            {
                // on récupére les Rapids 
                SQLiteConnection connection = new SQLiteConnection("Data Source=rapiddb.db");
                connection.Open();

                SQLiteCommand command = connection.CreateCommand();
                // A table name cannot be bound as a parameter, so the trough number is formatted
                // into the SQL while the dates are bound, as text in the format the provider stores
                // them in. BETWEEN includes both ends.
                command.CommandText = string.Format("SELECT * FROM 'Auge {0}' WHERE date BETWEEN @debut AND @fin",
                                        visite.Auge);
                // Start and end are included by BETWEEN, so readings at either bound belong to the
                // visit.
                command.Parameters.AddWithValue("@debut", visite.DateHeureDebut.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"));
                command.Parameters.AddWithValue("@fin", visite.DateHeureFin.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF"));

                SQLiteDataReader rd = command.ExecuteReader();

                while (rd.Read())
                {
                    int animal = Convert.ToInt32(rd["animal"]);
                    // The reading time is read by column position 2.
                    DateTime datetime = rd.GetDateTime(2);
                    int poid = Convert.ToInt32(rd["poid"]);

                    visite.RapidsSansFiltres.Add(new RapidObject(animal, datetime, poid));
                }
                rd.Close();
                connection.Close();
            }
        }

        private static List<RapidObject> GetRapidReechantillonnes(Visite visite, int pasDeTemps)
        {
            // A visit seen for the first time gets an empty inner map before its step is looked
            // up.
            if (!rapidReechantillonnes.ContainsKey(visite))
            {
                rapidReechantillonnes.Add(visite, new Dictionary<int, List<RapidObject>>());
            }

            if (!rapidReechantillonnes[visite].ContainsKey(pasDeTemps))
            {
                // The resampling runs only on the first request for this visit and step; later
                // calls return the stored list.
                rapidReechantillonnes[visite].Add(pasDeTemps, Reechantillonnage.GetRapidReechantillonnes(
                     visite.RapidsSansFiltres, pasDeTemps, visite.DateHeureDebut, visite.DateHeureFin)); 
            }
            return rapidReechantillonnes[visite][pasDeTemps];
        }

        private static List<RapidObject> GetCopie(List<RapidObject> rapids)
        {
            // Builds a new list from each reading's Clone, so edits to the list itself never reach
            // the source.
            return rapids.Select(r => r.Clone).ToList();
        }
    }
}
