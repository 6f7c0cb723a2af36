using System;

namespace Octopus
{
    /// <summary>
    /// Program-wide settings and helpers: connection strings, the branch, ids and formats.
    /// </summary>
    public static partial class CGlobal
    {
        /// <summary>
        /// Sortable date text, as written into the transactions table.
        /// </summary>
        public static string DateTimeFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>
        /// The next id of the table from this branch's id range.
        /// </summary>
        public static long GetNextId(string tableName)
        {
            long newId;
            if (!AlnoVex.IdGen.GetNewId(tableName, out newId))
                throw new Exception("No id could be taken for " + tableName);
            return newId;
        }
    }
}
