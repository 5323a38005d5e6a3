/*
 * Converts caught exceptions into new exceptions with short messages. A foreign-key error can
 * instead be reported as a true result when the caller asks for it.
 */
namespace API_3_19_0_7.BasesDatos
{
    using MySqlConnector;
    using System;

    internal class CSQLite
    {
        public static void ExMsj(Exception ex)
        {
            ExMsj(ref ex, false);
        }
        public static bool ExMsj(ref Exception ex, bool buscarFK)
        {
            if (!(ex is MySqlException) && ex.InnerException is MySqlException)
                ex = ex.InnerException;

            if (ex is MySqlException e)
            {
                string res = e.Number switch
                {
                    1215 or 1216 or 1217 => buscarFK ? "fk" : null,
                    _ => null,
                };
                if (res == "fk")
                    return true;
                // res can only be null at this point, so the message is just "^bd". ExMsj never
                // returns false.
                throw new Exception("^bd" + res);
            }
            throw new Exception(ex.Message
                            + (ex.InnerException != null ? "\n" + ex.InnerException.Message : ""));
        }
    }
}
