/*
 * A single shared instance, created through a nested holder class, shows modal message boxes with
 * a fixed French title and icon for each kind: error, information, warning, and a warning that
 * returns the clicked button. The private constructor leaves Instance as the only way to reach it.
 */
using System.Windows.Forms;

namespace WelmeNo.src.util
{
    public class AfficheurMessage
    {
        private AfficheurMessage()
        {
        }

        public static AfficheurMessage Instance
        {
            get { return SingletonHolder.instance; }
        }

        public void AfficherMessageErreur(string message)
        {
            MessageBox.Show(message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void AfficherMessageInformation(string message)
        {
            MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void AfficherMessageAvertissement(string message)
        {
            MessageBox.Show(message, "Avertissement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns the button clicked, which callers compare against: OK or Cancel by default, Yes or
        /// No with MessageBoxButtons.YesNo.
        /// </summary>
        public DialogResult AfficherMessageAvertissementChoix(string message, MessageBoxButtons boutons = MessageBoxButtons.OKCancel)
        {
            return MessageBox.Show(message, "Avertissement", boutons, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The runtime initialises the holder's static field once and thread-safely, so Instance
        /// always yields the same object.
        /// </summary>
        private static class SingletonHolder
        {
            internal static readonly AfficheurMessage instance = new AfficheurMessage();
        }
    }
}
