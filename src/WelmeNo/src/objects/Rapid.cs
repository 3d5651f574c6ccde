/*
 * Defines a base that keeps a file path for subclasses, and the weight sample used throughout the
 * calculations, whose weight and times can be changed in place.
 */
namespace WelmeNo.src.objects
{
    internal abstract class Rapid
    {
        protected string m_CurrentRapidFile = string.Empty;

        public Rapid(string pathRapidFile)
        {
            m_CurrentRapidFile = pathRapidFile;
        }
    }

    public class RapidObject
    {
        public int Animal { get; private set; }
        public System.DateTime DateHeureReference { get; set; }
        public System.DateTime DateHeureDephasage { get; set; }
        public double Poids { get; set; }

        /// <summary>
        /// Copies Animal, DateHeureReference and Poids; DateHeureDephasage is not copied but reset
        /// to DateHeureReference by the constructor.
        /// </summary>
        public RapidObject Clone
        {
            get => new RapidObject(Animal, DateHeureReference, Poids);
        }

        public RapidObject(int animal, System.DateTime dateHeure, double poids)
        {
            Animal = animal;
            DateHeureReference = dateHeure;
            DateHeureDephasage = dateHeure;
            Poids = poids;
        }
    }
}
