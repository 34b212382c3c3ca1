/*
 * Supplies a fixed catalogue of languages, each with an English name, a native name and two- and
 * three-letter codes, as a list sorted by English name. Languages builds the list fresh on every
 * call to GetLanguageList, so each caller gets its own copy and can reorder or filter it without
 * affecting later calls. Language is a plain data holder whose ToString returns the English name,
 * so its objects can be handed straight to anything that displays items through ToString. The code
 * shown neither reads nor writes the Value property, which leaves it free for callers to attach
 * their own data.
 */
using System;
using System.Collections.Generic;

namespace RenbeTix
{
    //a list of languages with their two and three letter codes
    internal class Languages
    {
        /// <summary>
        /// Returns a new List&lt;Language&gt; every time. Nothing is cached, so each call pays the
        /// cost of building and sorting the entries. The returned list is never empty and holds no
        /// duplicate English names, so the sort result is fully determined even though List.Sort is
        /// not a stable sort.
        /// </summary>
        public List<Language> GetLanguageList()
        {
            // The entries are written in order of their two-letter code rather than their English
            // name, which is why the sort below is needed. For example, Albanian is entered under
            // sq near the end and ends up second, right after Afrikaans. German is entered under
            // de and moves down between Georgian and Greek. Konkani and Syriac carry a
            // three-letter value in TwoLetterCode, equal to their ThreeLetterCode, so code reading
            // that field can't assume it is always two characters long.
            var languageList = new List<Language>
            {
                new Language { EnglishName = "Afrikaans", NativeName = "Afrikaans", TwoLetterCode = "af", ThreeLetterCode = "afr" },
                new Language { EnglishName = "Arabic", NativeName = "العربية", TwoLetterCode = "ar", ThreeLetterCode = "ara" },
                new Language { EnglishName = "Azeri", NativeName = "Azərbaycan\u00ADılı", TwoLetterCode = "az", ThreeLetterCode = "aze" },
                new Language { EnglishName = "Belarusian", NativeName = "Беларускі", TwoLetterCode = "be", ThreeLetterCode = "bel" },
                new Language { EnglishName = "Bulgarian", NativeName = "български", TwoLetterCode = "bg", ThreeLetterCode = "bul" },
                new Language { EnglishName = "Catalan", NativeName = "català", TwoLetterCode = "ca", ThreeLetterCode = "cat" },
                new Language { EnglishName = "Czech", NativeName = "čeština", TwoLetterCode = "cs", ThreeLetterCode = "ces" },
                new Language { EnglishName = "Danish", NativeName = "dansk", TwoLetterCode = "da", ThreeLetterCode = "dan" },
                new Language { EnglishName = "German", NativeName = "Deutsch", TwoLetterCode = "de", ThreeLetterCode = "deu" },
                new Language { EnglishName = "Divehi", NativeName = "ދިވެހިބަސް", TwoLetterCode = "dv", ThreeLetterCode = "div" },
                new Language { EnglishName = "Greek", NativeName = "ελληνικά", TwoLetterCode = "el", ThreeLetterCode = "ell" },
                new Language { EnglishName = "English", NativeName = "English", TwoLetterCode = "en", ThreeLetterCode = "eng" },
                new Language { EnglishName = "Spanish", NativeName = "español", TwoLetterCode = "es", ThreeLetterCode = "spa" },
                new Language { EnglishName = "Estonian", NativeName = "eesti", TwoLetterCode = "et", ThreeLetterCode = "est" },
                new Language { EnglishName = "Basque", NativeName = "euskara", TwoLetterCode = "eu", ThreeLetterCode = "eus" },
                new Language { EnglishName = "Persian", NativeName = "فارسى", TwoLetterCode = "fa", ThreeLetterCode = "fas" },
                new Language { EnglishName = "Finnish", NativeName = "suomi", TwoLetterCode = "fi", ThreeLetterCode = "fin" },
                new Language { EnglishName = "Faroese", NativeName = "føroyskt", TwoLetterCode = "fo", ThreeLetterCode = "fao" },
                new Language { EnglishName = "French", NativeName = "français", TwoLetterCode = "fr", ThreeLetterCode = "fra" },
                new Language { EnglishName = "Galician", NativeName = "galego", TwoLetterCode = "gl", ThreeLetterCode = "glg" },
                new Language { EnglishName = "Gujarati", NativeName = "ગુજરાતી", TwoLetterCode = "gu", ThreeLetterCode = "guj" },
                new Language { EnglishName = "Hebrew", NativeName = "עברית", TwoLetterCode = "he", ThreeLetterCode = "heb" },
                new Language { EnglishName = "Hindi", NativeName = "हिंदी", TwoLetterCode = "hi", ThreeLetterCode = "hin" },
                new Language { EnglishName = "Croatian", NativeName = "hrvatski", TwoLetterCode = "hr", ThreeLetterCode = "hrv" },
                new Language { EnglishName = "Hungarian", NativeName = "magyar", TwoLetterCode = "hu", ThreeLetterCode = "hun" },
                new Language { EnglishName = "Armenian", NativeName = "Հայերեն", TwoLetterCode = "hy", ThreeLetterCode = "hye" },
                new Language { EnglishName = "Indonesian", NativeName = "Bahasa Indonesia", TwoLetterCode = "id", ThreeLetterCode = "ind" },
                new Language { EnglishName = "Icelandic", NativeName = "íslenska", TwoLetterCode = "is", ThreeLetterCode = "isl" },
                new Language { EnglishName = "Italian", NativeName = "italiano", TwoLetterCode = "it", ThreeLetterCode = "ita" },
                new Language { EnglishName = "Japanese", NativeName = "日本語", TwoLetterCode = "ja", ThreeLetterCode = "jpn" },
                new Language { EnglishName = "Georgian", NativeName = "ქართული", TwoLetterCode = "ka", ThreeLetterCode = "kat" },
                new Language { EnglishName = "Kazakh", NativeName = "Қазащb", TwoLetterCode = "kk", ThreeLetterCode = "kaz" },
                new Language { EnglishName = "Kannada", NativeName = "ಕನ್ನಡ", TwoLetterCode = "kn", ThreeLetterCode = "kan" },
                new Language { EnglishName = "Korean", NativeName = "한국어", TwoLetterCode = "ko", ThreeLetterCode = "kor" },
                new Language { EnglishName = "Konkani", NativeName = "कोंकणी", TwoLetterCode = "kok", ThreeLetterCode = "kok" },
                new Language { EnglishName = "Kyrgyz", NativeName = "Кыргыз", TwoLetterCode = "ky", ThreeLetterCode = "kir" },
                new Language { EnglishName = "Lithuanian", NativeName = "lietuvių", TwoLetterCode = "lt", ThreeLetterCode = "lit" },
                new Language { EnglishName = "Latvian", NativeName = "latviešu", TwoLetterCode = "lv", ThreeLetterCode = "lav" },
                new Language { EnglishName = "Macedonian", NativeName = "македонски јазик", TwoLetterCode = "mk", ThreeLetterCode = "mkd" },
                new Language { EnglishName = "Mongolian", NativeName = "Монгол хэл", TwoLetterCode = "mn", ThreeLetterCode = "mon" },
                new Language { EnglishName = "Marathi", NativeName = "मराठी", TwoLetterCode = "mr", ThreeLetterCode = "mar" },
                new Language { EnglishName = "Malay", NativeName = "Bahasa Malaysia", TwoLetterCode = "ms", ThreeLetterCode = "msa" },
                new Language { EnglishName = "Dutch", NativeName = "Nederlands", TwoLetterCode = "nl", ThreeLetterCode = "nld" },
                new Language { EnglishName = "Norwegian", NativeName = "norsk", TwoLetterCode = "no", ThreeLetterCode = "nor" },
                new Language { EnglishName = "Punjabi", NativeName = "ਪੰਜਾਬੀ", TwoLetterCode = "pa", ThreeLetterCode = "pan" },
                new Language { EnglishName = "Polish", NativeName = "polski", TwoLetterCode = "pl", ThreeLetterCode = "pol" },
                new Language { EnglishName = "Portuguese", NativeName = "Português", TwoLetterCode = "pt", ThreeLetterCode = "por" },
                new Language { EnglishName = "Romanian", NativeName = "română", TwoLetterCode = "ro", ThreeLetterCode = "ron" },
                new Language { EnglishName = "Russian", NativeName = "русский", TwoLetterCode = "ru", ThreeLetterCode = "rus" },
                new Language { EnglishName = "Sanskrit", NativeName = "संस्कृत", TwoLetterCode = "sa", ThreeLetterCode = "san" },
                new Language { EnglishName = "Slovak", NativeName = "slovenčina", TwoLetterCode = "sk", ThreeLetterCode = "slk" },
                new Language { EnglishName = "Slovenian", NativeName = "slovenski", TwoLetterCode = "sl", ThreeLetterCode = "slv" },
                new Language { EnglishName = "Albanian", NativeName = "shqipe", TwoLetterCode = "sq", ThreeLetterCode = "sqi" },
                new Language { EnglishName = "Serbian", NativeName = "srpski", TwoLetterCode = "sr", ThreeLetterCode = "srp" },
                new Language { EnglishName = "Swedish", NativeName = "svenska", TwoLetterCode = "sv", ThreeLetterCode = "swe" },
                new Language { EnglishName = "Kiswahili", NativeName = "Kiswahili", TwoLetterCode = "sw", ThreeLetterCode = "swa" },
                new Language { EnglishName = "Syriac", NativeName = "ܣܘܪܝܝܐ", TwoLetterCode = "syr", ThreeLetterCode = "syr" },
                new Language { EnglishName = "Tamil", NativeName = "தமிழ்", TwoLetterCode = "ta", ThreeLetterCode = "tam" },
                new Language { EnglishName = "Telugu", NativeName = "తెలుగు", TwoLetterCode = "te", ThreeLetterCode = "tel" },
                new Language { EnglishName = "Thai", NativeName = "ไทย", TwoLetterCode = "th", ThreeLetterCode = "tha" },
                new Language { EnglishName = "Turkish", NativeName = "Türkçe", TwoLetterCode = "tr", ThreeLetterCode = "tur" },
                new Language { EnglishName = "Tatar", NativeName = "Татар", TwoLetterCode = "tt", ThreeLetterCode = "tat" },
                new Language { EnglishName = "Ukrainian", NativeName = "україньска", TwoLetterCode = "uk", ThreeLetterCode = "ukr" },
                new Language { EnglishName = "Urdu", NativeName = "اُردو", TwoLetterCode = "ur", ThreeLetterCode = "urd" },
                new Language { EnglishName = "Uzbek", NativeName = "U'zbek", TwoLetterCode = "uz", ThreeLetterCode = "uzb" },
                new Language { EnglishName = "Vietnamese", NativeName = "Tiếng Việt", TwoLetterCode = "vi", ThreeLetterCode = "vie" },
            };

            //sort list, in alphabetic order
            //the language full name is the EnglishName
            languageList.Sort((u1, u2) => u1.EnglishName.CompareTo(u2.EnglishName));

            // The list is already sorted by EnglishName using string.CompareTo, which compares by
            // the current culture. The final order therefore follows that culture's collation
            // rules. For these Latin-script English names it gives the order traced in the example
            // above.
            return languageList;
        }
    }

    //this define a language element
    public class Language
    {
        /// <summary>
        /// English name of the language. It is both the sort key in GetLanguageList and the text
        /// ToString returns, so it must be non-null on every entry, or the sort comparison throws.
        /// </summary>
        public string EnglishName { get; set; }
        /// <summary>
        /// Name of the language in its own script, such as Deutsch for German or 日本語 for Japanese.
        /// It plays no part in sorting or in ToString.
        /// </summary>
        public string NativeName { get; set; }
        /// <summary>
        /// Short code such as de or en. See the note on the list for the two entries where it is
        /// three letters long.
        /// </summary>
        public string TwoLetterCode { get; set; }
        /// <summary>
        /// Three-letter code such as deu or eng. Every entry in the list sets it.
        /// </summary>
        public string ThreeLetterCode { get; set; }
        /// <summary>
        /// Untyped slot that GetLanguageList never sets, so it is null on every returned entry
        /// until a caller assigns something.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// Returns EnglishName, so string concatenation, formatting and list controls that display
        /// items through ToString all show the English name instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return EnglishName;
        }
    }
}
