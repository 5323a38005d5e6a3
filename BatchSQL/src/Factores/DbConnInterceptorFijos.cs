using BuscarActualizacion;
using DataSetsBase.Base;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace BatchSQL.Factores
{
    class DbConnInterceptorFijos : DbConnectionInterceptor
    {
        /// <summary>
        /// Registered as SQLite's "like", so it replaces the built-in case-insensitive LIKE with a
        /// culture-aware version.
        /// </summary>
        [DbFunction("like")]
        public static bool Like2(string match, string str)
        {
            // As in LIKE, '%' stands for any run of characters and '_' for one, anywhere in the
            // pattern; a NULL value or pattern matches nothing.
            if (match == null || str == null)
            {
                return false;
            }
            string patron = "^" + Regex.Escape(match).Replace("%", ".*").Replace("_", ".") + "$";
            return Regex.IsMatch(str, patron, RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }
    }
}
