/*
 * Starts the Windows Forms application on the main window and shows any exception escaping the
 * message loop in an error box, after which Main returns and the process ends.
 */
using WelmeNo.src.form;
using WelmeNo.src.util;
using System;
using System.Windows.Forms;

namespace WelmeNo.src
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FenetrePrincipale());
            }
            catch (Exception ex)
            {
                AfficheurMessage.Instance.AfficherMessageErreur("Erreur inconnue : " + ex.Message);
            }
        }
    }
}
