/*
 * Judges whether two CompareInfo objects treat text alike when ignoring case, by hashing one long
 * string with each and comparing the results. The hash comes from a non-public CompareInfo method
 * reached through reflection. The outcome therefore depends on the runtime providing
 * GetHashCodeOfString with the expected four parameters; when either object lacks it, Equals
 * returns false.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;


namespace ZENDADOR.Services.Articles.Localization
{
    public class CompareInfoComparer
    {
        /// <summary>
        /// Holds the input fed to both hash functions; the static constructor sets its final value.
        /// </summary>
        static string HASH_SENSITIVE_STRING;
        static CompareInfoComparer()
        {
            HASH_SENSITIVE_STRING = "AAÁĂẮẶẰẲẴǍÂẤẬẦẨẪÄẠÀẢĀĄÅǺÃÆǼBḄƁʚɞCĆČÇĈĊƆʗDĎḒḌƊḎǲǅĐÐǱǄEÉĔĚÊẾỆỀỂỄËĖẸÈẺĒĘẼƐƏFƑGǴĞǦĢĜĠḠʛHḪĤḤĦIÍĬǏÎÏİỊÌỈĪĮĨĲJĴKĶḲƘḴLĹȽĽĻḼḶḸḺĿǈŁǇMḾṀṂNŃŇŅṊṄṆǸƝṈǋÑǊOÓŎǑÔỐỘỒỔỖÖỌŐÒỎƠỚỢỜỞỠŌƟǪØǾÕŒɶPÞQRŔŘŖṘṚṜṞʁSŚŠŞŜȘṠṢẞTŤŢṰȚṬṮŦÞÐUÚŬǓÛÜǗǙǛǕỤŰÙỦƯỨỰỪỬỮŪŲŮŨVWẂŴẄẀʬXYÝŶŸẎỴỲƳỶȲỸZŹŽŻẒẔƵeaáăắặằẳẵǎâấậầẩẫäạàảāąåǻãæǽɑɐɒbḅɓßcćčçĉɕċdďḓḍɗḏđɖʤǳʣʥǆðeéĕěêếệềểễëėẹèẻēęẽʒǯʓɘɜɝəɚʚɞfƒſʩﬁﬂʃʆʅɟʄgǵğǧģĝġɠḡɡɣhḫĥḥɦẖħɧɥʮʯųiíĭǐîïịìỉīįɨĩɩıĳɟjǰĵʝȷɟʄkķḳƙḵĸʞlĺƚɬľļḽḷḹḻŀɫɭłƛɮǉʪʫmḿṁṃɱɯɰnŉńňņṋṅṇǹɲṉɳñǌŋŊoóŏǒôốộồổỗöọőòỏơớợờởỡōǫøǿõɛɔɵʘœpɸþqʠrŕřŗṙṛṝɾṟɼɽɿɹɻɺsśšşŝșṡṣʂſʃʆßʅtťţṱțẗṭṯʈŧʨʧþðʦʇuʉúŭǔûüǘǚǜǖụűùủưứựừửữūųůũʊvʋʌwẃŵẅẁʍxyýŷÿẏỵỳƴỷȳỹʎzźžʑżẓẕʐƶǂʭʔʡʖǁʕǃʢغZ";

            // The string actually used holds every UTF-16 code unit from 0 to 64999 in order,
            // surrogate halves included.
            StringBuilder strBld = new StringBuilder();
            for (int i = 0; i < 65000; ++i)
                strBld.Append(((char) i).ToString());
            HASH_SENSITIVE_STRING = strBld.ToString();
        }

        public static bool Equals(CompareInfo a, CompareInfo b)
        {
            // Both arguments must be non-null, since GetHashCodeMethod calls GetType on them.
            MethodInfo methodInfoA = GetHashCodeMethod(a);
            MethodInfo methodInfoB = GetHashCodeMethod(b);
            // GetMethod returns null when no matching method exists. A missing method on either
            // side makes the two objects count as different.
            if (methodInfoA != null && methodInfoB != null)
            {
                // Equality rests only on the two hash values matching. Both calls pass IgnoreCase
                // and 0 as the last argument.
                return GetHashFunc(a, methodInfoA).Invoke(HASH_SENSITIVE_STRING, CompareOptions.IgnoreCase, false, 0) ==
                    GetHashFunc(b, methodInfoB).Invoke(HASH_SENSITIVE_STRING, CompareOptions.IgnoreCase, false, 0);
            } else
            {
                return false;
            }
        }

        private static Func<string, CompareOptions, bool, long, int> GetHashFunc(
            CompareInfo compareInfo)
        {

            MethodInfo methodInfo = compareInfo.GetType().GetMethod("GetHashCodeOfString",
                BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                new Type[] { typeof(string), typeof(CompareOptions), typeof(bool), typeof(long) },
                null);
            return (Func<string, CompareOptions, bool, long, int>)Delegate
                    .CreateDelegate(typeof(Func<string, CompareOptions, bool, long, int>), compareInfo, methodInfo);
        }

        private static Func<string, CompareOptions, bool, long, int> GetHashFunc(
            CompareInfo compareInfo, MethodInfo hashCodeMethod)
        {
            // Binds the method to the given CompareInfo, so the delegate calls it as an instance
            // method of that object.
            return (Func<string, CompareOptions, bool, long, int>)Delegate
                    .CreateDelegate(typeof(Func<string, CompareOptions, bool, long, int>), compareInfo, hashCodeMethod);
        }

        private static MethodInfo GetHashCodeMethod(CompareInfo compareInfo)
        {
            return compareInfo.GetType().GetMethod("GetHashCodeOfString",
                BindingFlags.NonPublic | BindingFlags.Instance,
                null,
                new Type[] { typeof(String), typeof(CompareOptions), typeof(bool), typeof(long) },
                null);
        }
    }
}
