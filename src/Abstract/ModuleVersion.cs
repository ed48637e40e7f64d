/*
 * Compares version triples by value. == first swaps any null side for a new 0.0.0 instance, Equals
 * and != build on ==, and the hash mixes the three parts with 397.
 */
using System.Runtime.Serialization;

namespace ZENDADOR.Abstract
{
    /// <summary>
    /// A module's version. The empty version (0.0.0) means "not loaded", and null counts as the
    /// empty version.
    /// </summary>
    [DataContract(Name = "ModuleVersion", Namespace = "http://schemas.datacontract.org/2004/07/ZENDADOR.Data")]
    public class ModuleVersion
    {
        public ModuleVersion()
        {
        }

        public ModuleVersion(int major, int minor, int build)
        {
            Major = major;
            Minor = minor;
            Build = build;
        }

        [DataMember]
        public int Major { get; set; }

        [DataMember]
        public int Minor { get; set; }

        [DataMember]
        public int Build { get; set; }

        public override string ToString() => string.Format("{0}.{1}.{2}", Major, Minor, Build);

        /// <summary>
        /// A non-version argument fails the is test and short-circuits to false before the cast,
        /// while a null argument equals a 0.0.0 version.
        /// </summary>
        public override bool Equals(object obj) => (obj == null || obj is ModuleVersion) && this == (ModuleVersion)obj;

        /// <summary>
        /// For 1.2.3: 1*397=397, 397^2=399, 399*397=158403, 158403^3=158400.
        /// </summary>
        public override int GetHashCode() => (Major * 397 ^ Minor) * 397 ^ Build;

        public static bool operator ==(ModuleVersion a, ModuleVersion b)
        {
            a = a ?? new ModuleVersion();
            b = b ?? new ModuleVersion();
            return a.Major == b.Major && a.Minor == b.Minor && a.Build == b.Build;
        }

        public static bool operator !=(ModuleVersion a, ModuleVersion b) => !(a == b);
    }
}
