using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WelmeNo.src.form;
using WelmeNo.src.objects.objects;
using WelmeNo.src.util;
using Xunit;

namespace WelmeNo.Tests
{
    /// <summary>
    /// Les travaux de la fenêtre principale, construite comme Program la construit, sur une copie
    /// des bases d'exemple.
    /// </summary>
    public class FenetrePrincipaleTests
    {
        [Fact]
        public void Demarrage_ListeLesVisitesDeLExemple()
        {
            using (new DossierDeTravail())
            using (var fenetre = new FenetrePrincipale())
            {
                var liste = Prive.Controle<MyObjectListView>(fenetre, "visitesOLV");
                Assert.Equal(13, liste.Columns.Count);
                Assert.Equal(3, liste.Items.Count);
                Assert.Equal(new[] { "15", "4521", "10:00:00", "10:04:00", "00:04:00" },
                    new[] { 0, 1, 3, 4, 5 }.Select(i => liste.Items[0].SubItems[i].Text));
            }
        }
    }
}
