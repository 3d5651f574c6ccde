using System.ComponentModel;

namespace WelmeNo.src.util
{
    /// <summary>
    ///     Pour simplifier les appels à <see cref="BackgroundWorker.ReportProgress(int)"/>
    /// </summary>
    public class ReportProgressParameters
    {
        /// <summary>
        ///     Pour le cas où le nb de percentage ne suffit pas.
        /// <br></br>
        /// <br></br>
        ///     Utilisé comme index dans userState.
        /// </summary>
        private int progressPercentage;
        /// <summary>
        ///     Le nb d'éléments traités, pour afficher par ex 'éléments x/y'. Y étant connu préalablement.
        /// <br></br>
        /// <br></br>
        ///     Utilisé comme index dans userState.
        /// </summary>
        private int nbElementsTraites;
        /// <summary>
        ///     Le nb d'unites traitées, pour afficher par ex '32 élements insérés'.
        /// <br></br>
        /// <br></br>
        ///     Utilisé comme index dans userState.
        /// </summary>
        private long nbUnitesTraites;
        /// <summary>
        ///     Le nb d'erreurs obtenues.
        /// <br></br>
        /// <br></br>
        ///     Utilisé comme index dans userState.
        /// </summary>
        private int nbErreurs;

        /// <summary>
        /// Null is accepted here; ReportProgress then sends nothing, so the counters can still be
        /// updated without a worker.
        /// </summary>
        public BackgroundWorker BackgroundWorker { get; private set; }

        public ReportProgressParameters(BackgroundWorker backgroundWorker)
        {
            this.BackgroundWorker = backgroundWorker;
        }

        /// <summary>
        ///     Ajoute un pourcentage au progressbar, tel qu'envoyée sur ProgressChanged
        /// </summary>
        /// <param name="nbPercentage">Le nb de percentage dont le progressBar doit s'incrémenter sur le thread principal.</param>
        public void AddPercentage(int nbPercentage = 1)
        {
            progressPercentage += nbPercentage;
        }

        /// <summary>
        /// Advances the progress value and the processed count in one call; the count always rises
        /// by one, even for an element flagged as an error.
        /// </summary>
        public void ElementTraite(int etapesAAjouter, long nbUnites, bool isErreur)
        {
            this.progressPercentage += etapesAAjouter;
            this.nbElementsTraites++;
            this.nbUnitesTraites += nbUnites;
            if(isErreur)
            {
                this.nbErreurs++;
            }
        }

        /// <summary>
        ///     Utilitaire pour simplifier la méthode à passer à pour <see cref="BackgroundWorker.ProgressChanged"/>.
        /// </summary>
        /// <param name="parameters"></param>
        public static void ReportProgress(object parameters)
        {
            // ReportProgress is skipped unless the worker is busy, so a call after the work has
            // finished sends nothing instead of reaching ProgressChanged late.
            if (parameters is ReportProgressParameters progressParameters && progressParameters.BackgroundWorker != null && progressParameters.BackgroundWorker.IsBusy)
            {
                // The userState is a long[] in a fixed order: processed elements, units, errors.
                // ProgressChanged must read indices 0, 1, 2 in that order.
                progressParameters.BackgroundWorker.ReportProgress(progressParameters.progressPercentage,
                    new long[] { progressParameters.nbElementsTraites, progressParameters.nbUnitesTraites, progressParameters.nbErreurs });
            }
        }
    }
}
