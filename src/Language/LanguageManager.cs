/*
 * Keeps the current UI language as a short code plus a matching language-pack object, and fetches
 * strings and images from that object by field name through reflection. Setting the code to a
 * supported value swaps the pack, then writes the matching locale name and year-month format into
 * the current user's regional settings in the registry. Enum Description attributes supply every
 * code, culture name and format string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

namespace TimeKeeper.Agent.Language
{
    /// <summary>
    /// 언어 관리자 클래스
    /// </summary>
    internal static class LanguageManager
    {

        #region "enum : 언어 유형"

        /// <summary>
        /// Each Description is the code that language_code compares against, "ko" or "en".
        /// </summary>
        public enum eLanguageType
        {
            [Description("ko")]
            Korean,
            [Description("en")]
            English
        }
        public enum eCultureType
        {
            [Description("ko-KR")]
            Korean,
            [Description("en-US")]
            English
        }
        /// <summary>
        /// Each member name becomes the registry value name and its Description becomes the data,
        /// so renaming a member changes which registry value is written.
        /// </summary>
        private enum eApplyCultureKo
        {
            [Description("ko-KR")]
            LocaleName,
            [Description("yyyy'년' M'월'")]
            sYearMonth
        }
        private enum eApplyCultureEn
        {
            [Description("en-US")]
            LocaleName,
            [Description("MMMM yyyy")]
            sYearMonth
        }

        #endregion

        #region "field"

        /// <summary>
        /// 언어 코드
        /// </summary>
        private static string m_language_code = GetEnumDescription(eLanguageType.Korean);

        /// <summary>
        /// 언어 객체
        /// </summary>
        private static Language m_language = new Language();

        #endregion

        #region "property"

        /// <summary>
        /// 언어 코드 프로퍼티
        /// </summary>
        public static string language_code
        {
            get { return m_language_code; }
            set
            {
                // Setting the same code returns early, so the pack is not rebuilt and the registry
                // is not rewritten.
                if (m_language_code == value)
                    return;

                if (value == GetEnumDescription(eLanguageType.Korean))
                {
                    m_language = new Language();
                }
                else if (value == GetEnumDescription(eLanguageType.English))
                {
                    m_language = new Language_en();
                }
                else
                {
                    // A code other than "ko" or "en" is ignored, leaving both the code and the
                    // pack unchanged.
                    return;
                }

                m_language_code = value;
                // Runs after m_language_code is updated because ApplyRegionLanguage reads
                // language_code to choose which culture to write.
                ApplyRegionLanguage();
            }
        }

        #endregion


        #region "method"

        /// <summary>
        /// 언어팩에서 문자 가져오기
        /// </summary>
        /// <param name="key"> 문자 키 </param>
        /// <returns> 문자 </returns>
        static public string GetString(string key)
        {
            // Looks up a public field named key on the pack's runtime type, so Language_en can
            // supply its own values; a field whose value is not a string yields null.
            return m_language.GetType().GetField(key).GetValue(m_language) as string;
        }

        /// <summary>
        /// 언어팩에서 이미지 가져오기
        /// </summary>
        /// <param name="key"> 이미지 키 </param>
        /// <returns> 이미지 </returns>
        static public Image GetImage(string key)
        {
            return m_language.GetType().GetField(key).GetValue(m_language) as Image;
        }

        /// <summary>
        /// Enum에 대한 Description 문자 가져오기
        /// </summary>
        /// <param name="value"> Enum </param>
        /// <returns> 문자 </returns>
        static public string GetEnumDescription(Enum value)
        {
            // Reads the attribute from the enum member's field, so eLanguageType.English gives
            // "en"; a member without the attribute falls back to its name.
            DescriptionAttribute attribute = Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;
            if (attribute != null)
            {
                return attribute.Description;
            }
            else
            {
                return value.ToString();
            }
        }
        private static void ApplyRegionLanguage()
        {
            try
            {
                // Opened writable; an exception here or in SetValue is shown in a message box
                // instead of propagating.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\International", true);

                if (language_code == GetEnumDescription(eLanguageType.Korean))
                {
                    key.SetValue(eApplyCultureKo.LocaleName.ToString(), GetEnumDescription(eApplyCultureKo.LocaleName));
                    key.SetValue(eApplyCultureKo.sYearMonth.ToString(), GetEnumDescription(eApplyCultureKo.sYearMonth));
                }
                else
                {
                    // Reached for any code other than "ko", which the setter limits to "en".
                    key.SetValue(eApplyCultureEn.LocaleName.ToString(), GetEnumDescription(eApplyCultureEn.LocaleName));
                    key.SetValue(eApplyCultureEn.sYearMonth.ToString(), GetEnumDescription(eApplyCultureEn.sYearMonth));
                }

                key.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

    }

}
