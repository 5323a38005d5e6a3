using BuscarActualizacion;
using DataSetsBase.Base;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using System.Data.Common;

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
            bool res;

            // Only a leading and/or trailing % is honoured, and every % is removed before
            // matching. Example: "%ab" tests EndsWith("ab"), "ab%" tests StartsWith, "%a%b%" tests
            // Contains("ab"). '_' gets no special meaning.
            if (match.StartsWith('%'))
            {
                res = str.Contains(match.Replace("%", (string?)null), StringComparison.CurrentCultureIgnoreCase);
            }
            else
            {
                res = str.StartsWith(match.Replace("%", (string?)null), StringComparison.CurrentCultureIgnoreCase);
            }
            if (!match.EndsWith('%'))
            {
                res &= str.EndsWith(match.Replace("%", (string?)null), StringComparison.CurrentCultureIgnoreCase);
            }
            return res;
        }
    }
}
