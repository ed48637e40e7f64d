/*
 * Picks a database collation for a .NET culture. The invariant culture gets a fixed invariant
 * collation. Otherwise each known collation's LCID is turned into a CultureInfo, and the first one
 * whose CompareInfo CompareInfoComparer judges equal supplies the collation. The invariant
 * collation is the fallback when nothing matches or an error occurs.
 */
using ZENDADOR.Abstract.Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;


namespace ZENDADOR.Services.Articles.Localization
{
    public class Collation
    {
        public int LCID { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
    }
    public class CollationResolver
    {
        public Collation Resolve(CultureInfo culture)
        {
            // == compares references, so only the CultureInfo.InvariantCulture instance takes this
            // shortcut; any other invariant culture object goes through the search.
            if (culture == CultureInfo.InvariantCulture)
                return InvariantCollation;
            return FindAvailableCollationWithAppropriateComparer(culture);
        }

        private Collation FindAvailableCollationWithAppropriateComparer(CultureInfo forCulture)
        {
            try
            {
                foreach (var availableCulture in AvailableCultures)
                {
                    if (CompareInfoComparer.Equals(forCulture.CompareInfo, availableCulture.CompareInfo))
                        return AvailableCollations.Where(x => x.LCID == availableCulture.LCID).Single();
                }
            }
            catch (Exception) { /* just get out of try*/ }

            return InvariantCollation;
        }

        private List<Collation> AvailableCollations { get { return DataBaseCollations.Collations; } }
        /// <summary>
        /// Rebuilt on every access; LCIDs that CultureInfo rejects are skipped, so this list can be
        /// shorter than AvailableCollations.
        /// </summary>
        private List<CultureInfo> AvailableCultures
        {
            get
            {
                var cultures = new List<CultureInfo>();
                foreach (var collation in AvailableCollations) {
                    try { cultures.Add(new CultureInfo(collation.LCID)); }
                    catch { continue; }
                }
                return cultures;
            }
        }
        private Collation InvariantCollation
        {
            get
            {
                // Returns a new object on each call, with Description left null.
                return new Collation ()
                {
                    LCID = 1033,
                    Name = DatabaseCollation.Latin1_General_CI_AI.ToString(),
                };
            }
        }
    }
}
