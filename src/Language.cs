/*
 * Supplies fixed language lists: codes given as an OCR hint (GoogleLanguage), Baidu translation
 * languages (BaiduLanguage) and Baidu OCR language types (BaiduOCRLanguage). Each GetAll property
 * builds its list on first access, keeps it in a static field and returns that same instance
 * afterwards. Any change a caller makes to the returned list is therefore seen by every later
 * caller. The three lists use different code schemes for the same language; Japanese, for example,
 * is "ja", "jp" and "JAP". A code from one list cannot be used to look up an entry in another.
 */
using System.Collections.Generic;

namespace ScreenOCR
{
    public class Language
    {

        /// <summary>
        /// 语言名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 对应http://api.fanyi.baidu.com/api/trans/product/apidoc文档中语言列表的Language Name，如zh、cht、en等
        /// </summary>
        public string Code { get; set; }
    }

    public class GoogleLanguage
    {
        /// <summary>
        /// Null until GetAll is first read, then holds the one shared list.
        /// </summary>
        private static List<Language> languages;

        /// <summary>
        /// The languages that Mode 1 OCR takes as a hint.
        /// </summary>
        public static List<Language> GetAll
        {
            get
            {
                // On the second and later reads the cached list is returned as is, without being
                // rebuilt.
                if (languages != null)
                {
                    return languages;
                }
                // Entries come back in this order, so an index into the list (0 for English, 2 for
                // Chinese Traditional) stays valid only while the order stays the same.
                languages = new List<Language>()
                {
                    new Language(){Name="English",Code="en"},
                    new Language(){Name="Chinese Simplified",Code="zh"},
                    new Language(){Name="Chinese Traditional",Code="zh-TW"},
                    new Language(){Name="Japanese",Code="ja"},
                    new Language(){Name="Korean",Code="ko"},
                    new Language(){Name="French",Code="fr"},
                    new Language(){Name="Spanish",Code="es"},
                    new Language(){Name="Portuguese",Code="pt"},
                    new Language(){Name="German",Code="de"},
                    new Language(){Name="Italian",Code="it"},
                    new Language(){Name="Russian",Code="ru"}
                };
                return languages;
            }
        }
    }

   public class BaiduLanguage
   {
     
        /// <summary>
        /// Cache for GetAll below: null until first use, then the single list returned to all
        /// callers.
        /// </summary>
        private static List<TranslateLanguage> translateLanguages;

        /// <summary>
        /// 获取百度可翻译的语言
        /// API文档：http://api.fanyi.baidu.com/api/trans/product/apidoc
        /// </summary>
        public static List<TranslateLanguage> GetAll
        {
            get
            {
                if (translateLanguages != null)
                {
                    return translateLanguages;
                }
                // Built in a local variable and assigned to the field only once complete. Several
                // codes here are three letters ("kor", "fra", "spa") where GoogleLanguage uses two
                // ("ko", "fr", "es").
                List<TranslateLanguage> result = new List<TranslateLanguage>()
            {
                new TranslateLanguage(){Name="Chinese Simplified",Code="zh"},
                new TranslateLanguage(){Name="Chinese Traditional ",Code="cht"},
                new TranslateLanguage(){Name="English",Code="en"},
                   new TranslateLanguage(){Name="Cantonese",Code="yue"},
                   
                   new TranslateLanguage(){Name="Japanese",Code="jp"},
                   new TranslateLanguage(){Name="Korean",Code="kor"},
                 
                   new TranslateLanguage(){Name="French",Code="fra"},
                   new TranslateLanguage(){Name="Spanish",Code="spa"},
                   new TranslateLanguage(){Name="Thailand",Code="th"},
                   new TranslateLanguage(){Name="Arabic",Code="ara"},
                   new TranslateLanguage(){Name="Russian",Code="ru"},
                     new TranslateLanguage(){Name="Portuguese",Code="pt"},
                     new TranslateLanguage(){Name="German",Code="de"},
                   new TranslateLanguage(){Name="Italian",Code="it"},
                   new TranslateLanguage(){Name="Greek",Code="el"},
                   new TranslateLanguage(){Name="Dutch",Code="nl"},
                   new TranslateLanguage(){Name="Polish",Code="pl"},
                     new TranslateLanguage(){Name="Bulgarian",Code="bul"},
                     new TranslateLanguage(){Name="Estonian",Code="est"},
                     new TranslateLanguage(){Name="Danish",Code="dan"},
                   new TranslateLanguage(){Name="Finnish",Code="fin"},
                   new TranslateLanguage(){Name="Czech",Code="cs"},
                     new TranslateLanguage(){Name="Romanian",Code="rom"},
                     new TranslateLanguage(){Name="Slovenian",Code="slo"},
                   new TranslateLanguage(){Name="Swedish",Code="swe"},
                   new TranslateLanguage(){Name="Hungarian",Code="hu"},
                   new TranslateLanguage(){Name="Vietnamese",Code="vie"}
            };

                translateLanguages = result;
                return result;
            }
     }

       
    }

    /// <summary>
    /// Has the same shape as Language but is a separate type, so a List&lt;Language&gt; and a
    /// List&lt;TranslateLanguage&gt; cannot be assigned to each other.
    /// </summary>
    public class TranslateLanguage
    {
        /// <summary>
        /// 语言名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 对应http://api.fanyi.baidu.com/api/trans/product/apidoc文档中语言列表的Language Name，如zh、en、yue、jp、kor等
        /// </summary>
        public string Code { get; set; }
    }

    public class BaiduOCRLanguage
    {

        /// <summary>
        /// Null until first access of GetAll, then the shared list.
        /// </summary>
        private static List<OCRLanguages_Bai> ocrLanguages;

        /// <summary>
        /// 获取百度OCR可识别的语言
        /// </summary>
        public static List<OCRLanguages_Bai> GetAll
        {
            get
            {
                if (ocrLanguages != null)
                {
                    return ocrLanguages;
                }
                // Codes are upper-case three-letter forms, except the Chinese entry, which is the
                // only one with an underscore.
                List<OCRLanguages_Bai> result = new List<OCRLanguages_Bai>()
            {
                new OCRLanguages_Bai(){Name="Chinese",Code="CHN_ENG"},
                new OCRLanguages_Bai(){Name="English",Code="ENG"},
                new OCRLanguages_Bai(){Name="Portuguese",Code="POR"},
                   new OCRLanguages_Bai(){Name="French",Code="FRE"},
                   
                   new OCRLanguages_Bai(){Name="Italian",Code="ITA"},
                   new OCRLanguages_Bai(){Name="Spanish",Code="SPA"},
                new OCRLanguages_Bai(){Name="Russian",Code="RUS"},
            new OCRLanguages_Bai(){Name="Japanese",Code="JAP"},
                   new OCRLanguages_Bai(){Name="Korean",Code="KOR"},
                 new OCRLanguages_Bai(){Name="German",Code="GER"}
            };

                ocrLanguages = result;
                return result;
            }
        }
    }

    /// <summary>
    /// Another separate type with the same Name and Code shape, used only by BaiduOCRLanguage.
    /// </summary>
    public class OCRLanguages_Bai
    {
        /// <summary>
        /// 语言名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 语言代码
        /// </summary>
        public string Code { get; set; }
    }
}
