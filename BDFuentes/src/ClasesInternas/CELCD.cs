/*
 * Fills an in-memory DatasetELCD from a .db file in the dbdata folder under the working directory,
 * with one subclass per file. IniciarDS first replaces GetDS with a new dataset. If the file
 * exists, it opens a DBContext named after that file and copies its data into GetDS through
 * DatosATabla, and any load error is shown in a warning box. Dispose drops the reference to the
 * dataset.
 */
using GMsj;
using System;

namespace BDFuentes.ClasesInternas
{
    public class CELCD : IDisposable
    {
        /// <summary>
        /// Guards Dispose so that a repeated call does nothing more.
        /// </summary>
        private bool disposedValue;

        public BDEnMemoria.DatasetELCD GetDS { get; protected set; }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    GetDS = null;
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        virtual internal bool IniciarDS()
        {
            // Replaced before the file check, so a missing file leaves an empty dataset rather
            // than the previous one.
            GetDS = new BDEnMemoria.DatasetELCD();
            if (System.IO.File.Exists(".\\dbdata\\elcd.db"))
            {
                try
                {
                    using (BDEnMemoria.ELCD.DBContext bd = new BDEnMemoria.ELCD.DBContext("elcd"))
                    {
                        bd.DatosATabla(GetDS);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    MsgBox.Ver(e.Message, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
                // Reached only after a caught load error; the base still returns true here, while
                // CPlasticsEurope and CWorldSteel return false in that case.
                return true;
            }
            return false;
        }
    }

    public class CPlasticsEurope : CELCD
    {
        /// <summary>
        /// Same steps as the base with another file and context name, but a caught load error
        /// returns false.
        /// </summary>
        internal override bool IniciarDS()
        {
            GetDS = new BDEnMemoria.DatasetELCD();
            if (System.IO.File.Exists(@".\dbdata\plasticseurope.db"))
            {
                try
                {
                    using (BDEnMemoria.ELCD.DBContext bd = new BDEnMemoria.ELCD.DBContext("plasticseurope"))
                    {
                        bd.DatosATabla(GetDS);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    MsgBox.Ver(e.Message, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
            return false;
        }
    }

    public class CWorldSteel : CELCD
    {
        internal override bool IniciarDS()
        {
            GetDS = new BDEnMemoria.DatasetELCD();
            if (System.IO.File.Exists(@".\dbdata\worldsteel.db"))
            {
                try
                {
                    using (BDEnMemoria.ELCD.DBContext bd = new BDEnMemoria.ELCD.DBContext("worldsteel"))
                    {
                        bd.DatosATabla(GetDS);
                        return true;
                    }
                }
                catch (Exception e)
                {
                    MsgBox.Ver(e.Message, "Air.e", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                }
            }
            return false;
        }
    }
}
