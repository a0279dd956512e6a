/*
 * Holds one text string per numeric locale and resolves which string to show for the language
 * reported by RuiSettings.LanguageIdentifier. Entries live in a list that is searched linearly,
 * and SetLocaleText either adds or updates, so a locale added through it appears only once.
 * Reading falls back from the current language to the default locale, then to the first entry,
 * then to an empty string. Parse fills the set from an XML node with children named like
 * locale_1031, and Write emits the same shape, so written output can be parsed back.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using Rhino.UI.Controls;
using Rhino.UI.XML;

namespace Rhino.UI
{
    /// <summary>
    /// Represents a list of localized names.
    /// </summary>
    internal sealed class LocaleTextSet
    {
        #region Properties.Outside
        /// <summary>
        /// Kept in insertion order; Write emits entries in this order and the Text fallback uses
        /// index 0.
        /// </summary>
        private readonly List<LocaleText> m_Locales = new List<LocaleText>();
        /// <summary>
        /// The constructors replace this initializer: the parameterless one sets zero and the copy
        /// constructor takes the source's value. A value below 1 makes GetLocaleText search for the
        /// current language instead.
        /// </summary>
        private int m_iDefaultLocale = 1033;
        #endregion

        #region Constructor.Oustside
        public LocaleTextSet()
        {
            // [RH-50937] Assign zero as the default locale
            m_iDefaultLocale = 0;
        }

        /// <summary>
        /// Creates a new LocaleTextSet from a source instance.
        /// </summary>
        /// <param name="src"></param>
        public LocaleTextSet(LocaleTextSet src)
        {
            CopyFrom(src);
        }
        #endregion
        #region Methods.Outside
        /// <summary>
        /// Creates a string representing this object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Creates a new LocaleTextSet from a source instance.
        /// </summary>
        /// <param name="src"></param>
        public void CopyFrom(LocaleTextSet src)
        {
            if (null == src)
                throw new System.ArgumentNullException("src");

            // Copying from itself is rejected because the Clear below would empty the list before
            // it is iterated.
            if (ReferenceEquals(this, src))
                throw new System.ArgumentException("src can not be equal to this", "src");

            m_Locales.Clear();
            // Each entry is copied through the LocaleText copy constructor, so later edits to
            // either set leave the other unchanged.
            foreach (LocaleText localText in src.m_Locales)
                m_Locales.Add(new LocaleText(localText));

            m_iDefaultLocale = src.m_iDefaultLocale;
        }
        #endregion

        #region Properties.Outside
        /// <summary>
        /// Gets or sets the text for the current language.
        /// </summary>
        [DebuggerNonUserCode]
        public string Text
        {
            get
            {
                // Example: with entries for 1031 and 1036, current language 1031 and default 1036,
                // the 1031 text is returned; with current language 1040 the 1036 text is returned.
                LocaleText localeText = GetLocaleText(RuiSettings.LanguageIdentifier);
                if (null != localeText)
                    return localeText.Text;

                // With a default locale of zero this lookup resolves to the current language
                // again, so an unmatched language falls through to the first entry.
                localeText = GetLocaleText(m_iDefaultLocale);
                if (null != localeText)
                    return localeText.Text;

                if (m_Locales.Count > 0)
                    return m_Locales[0].Text;

                return "";
            }
            set
            {
                // Writes only the current language's entry; other locales keep their strings.
                SetLocaleText(RuiSettings.LanguageIdentifier, value);
            }
        }
        #endregion

        #region Methods.Outside
        /// <summary>
        /// Sets locale text.
        /// </summary>
        /// <param name="iLocale"></param>
        /// <param name="s"></param>
        public void SetLocaleText(int iLocale, string s)
        {
            // Zero or negative locales are stored under the current language.
            if (iLocale < 1)
                iLocale = RuiSettings.LanguageIdentifier;

            LocaleText localeText = GetLocaleText(iLocale);
            if (null == localeText)
            {
                // locale text object does not exist: create it
                localeText = new LocaleText();
                localeText.Locale = iLocale;
                localeText.Text = s;

                m_Locales.Add(localeText);
            }
            else
            {
                // locale text object exists: update it
                localeText.Text = s;
            }
        }

        /// <summary>
        /// Gets the text corresponding to iLocale.
        /// </summary>
        /// <param name="iLocale"></param>
        /// <param name="bReturnDefaultLocaleString"></param>
        /// <returns></returns>
        public string LocaleText(int iLocale, bool bReturnDefaultLocaleString)
        {
            if (iLocale < 1)
                iLocale = RuiSettings.LanguageIdentifier;
            LocaleText localeText = GetLocaleText(iLocale);
            if (null != localeText)
                return localeText.Text;
            // When no exact entry exists, true returns the Text fallback chain and false returns
            // an empty string.
            if (bReturnDefaultLocaleString)
                return Text;
            return "";
        }
        #endregion

        #region Methods.Inside
        /// <summary>
        /// Gets the localized text object.
        /// </summary>
        /// <param name="iLocale"></param>
        /// <returns></returns>
        private LocaleText GetLocaleText(int iLocale)
        {
            if (iLocale < 1)
                iLocale = RuiSettings.LanguageIdentifier;

            foreach (LocaleText m_Locale in m_Locales)
            {
                if (m_Locale.Locale == iLocale)
                    return m_Locale;
            }
            return null;
        }
        #endregion

        #region Methods.Outside
        internal void Parse(XmlNode node)
        {
            // Plain text directly inside the node is stored for the current language before the
            // children are read, so a locale child with the same number overwrites it.
            if (node.FirstChild is XmlText && !string.IsNullOrEmpty(node.InnerText))
                Text = node.InnerText;

            XmlNode first = node.FirstChild;
            while (null != first)
            {
                if (!string.IsNullOrEmpty(node.Name))
                {
                    int iLocaleOffset = 0;
                    // The prefix is matched case-insensitively and only on names longer than seven
                    // characters; other names are tried as bare numbers. Example: "LOCALE_1031"
                    // gives offset 7 and parses 1031, "1031" parses directly, and "#text" fails
                    // and is skipped.
                    if (first.Name.Length > 7 && 0 == string.Compare("locale_", first.Name.Substring(0, 7), true))
                        iLocaleOffset = 7;

                    int iLocale;
                    if (int.TryParse(first.Name.Substring(iLocaleOffset), out iLocale))
                    {
                        if (iLocale > 0)
                        {
                            string s = first.InnerText;

                            // An element with no inner text may carry its string in a "text"
                            // attribute; a string that is still empty is not stored.
                            if (string.IsNullOrEmpty(s))
                                StringParse.GetNodeAttributeString(first, "text", ref s);

                            if (!string.IsNullOrEmpty(s))
                                SetLocaleText(iLocale, s);
                        }
                    }
                }
                first = first.NextSibling;
            }

        }

        /// <summary>
        /// Writes the localized text.
        /// </summary>
        /// <param name="writer">Xml writer.</param>
        /// <param name="sElement">Element.</param>
        internal void Write(XmlWriter writer, string sElement)
        {
            // Each entry becomes a child element named locale_ plus its number, the shape Parse
            // reads back.
            writer.WriteStartElement(sElement);
            foreach (LocaleText datum in m_Locales)
                datum.Write(writer);
            writer.WriteEndElement();
        }
        #endregion

        public bool HasLocaleText()
        {
            return 0 != m_Locales.Count;
        }
    }
}
