/*
 * Writes one timestamped line to UpdateEx.log, replacing earlier contents; any failure while
 * writing is silently ignored.
 */
namespace BatchSQL
{
    internal class CLogExcepcion
    {
        public static void EscribirLog(string mensaje)
        {
            try
            {
                using (StreamWriter csw = new("UpdateEx.log", false))
                {
                    csw.WriteLine("[" + DateTime.Now.ToLongTimeString() + "]: {BatchSQL.dat} " + mensaje);
                }
            }
            catch { }
        }
    }
}
