/*
 * Holds one eating period: the visit id it belongs to and its start and end times, with the start
 * fixed after construction.
 */
namespace WelmeNo.src.objects
{
    public class Eating
    {
        public int IdVisite { get; set; }
        public System.DateTime DateHeureDebut { get; private set; }
        public System.DateTime DateHeureFin { get; set; }

        public Eating(int idVisite, System.DateTime dateHeureDebut, System.DateTime dateHeureFin)
        {
            IdVisite = idVisite;
            DateHeureDebut = dateHeureDebut;
            DateHeureFin = dateHeureFin;
        }
    }
}
