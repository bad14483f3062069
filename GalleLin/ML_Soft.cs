using System;
using System.Windows.Forms;

using ApplicationBase;
using DAL;

namespace GalleLin
{
    public class GalleLin : ApplicationBase.ApplicationBase
    {
        /// <summary>
        /// Dies ist die Hauptfunktion.
        /// </summary>
        [STAThread]
        static Int32 Main()
        {
            GalleLin ML = new GalleLin();
            // The value from StartUpLogin becomes the exit code that Main returns to the process.
            Int32 intReturn = ML.StartUpLogin();
            // The exit code is held in a local, so the application object can be disposed before
            // Main returns it.
            ML.Dispose();
            return intReturn;
        }

        /// <summary>
        /// Hauptform ML Soft laden.
        /// </summary>
        public override Int32 MainFunction(DAL.Masterdaten.MasterDaten md, DAL.Masterdaten.BenutzerItemView Benutzer)
        {
            // Only a Retry result from the modal main window gives 1; any other dialog result
            // gives 0.
            if (new MainWindow(_Server.CurrentDatabase, md, Benutzer).ShowDialog() == DialogResult.Retry)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    public class FirmaControls:ApplicationBase.ApplicationControls
    {
        /// <summary>
        /// Starts as null, so code using it must check it first.
        /// </summary>
        public DAL.Firmendaten.FirmenDaten FirmenDaten = null;
    }
}
