/*
 * Holds one process-wide list of collations, which stays null until some code assigns it.
 */
using System.Collections.Generic;

namespace ZENDADOR.Services.Articles.Localization
{
    public static class DataBaseCollations
    {
        public static List<Collation> Collations { get; set; }
    }
}
