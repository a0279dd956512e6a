using System.Diagnostics;
using System.Xml;

namespace Rhino.UI
{
    /// <summary>
    /// Stores an identifier and a localized string.
    /// </summary>
    internal class LocaleText
    {
        #region Properties.Outside
        /// <summary>
        /// Kept until Locale is set or copied from a source; LocaleTextSet sets it explicitly on
        /// each entry it creates.
        /// </summary>
        private int m_iLocale = 1033;
        #endregion

        #region Constructor.Outside
        /// <summary>
        /// Creates a LocaleText instance.
        /// </summary>
        public LocaleText()
        {
        }
        /// <summary>
        /// Creates a LocaleText instance.
        /// </summary>
        /// <param name="source">Source node.</param>
        public LocaleText(LocaleText source)
        {
            // A null source leaves the initial locale and a null text.
            if (null != source)
            {
                m_iLocale = source.m_iLocale;
                Text = source.Text;
            }
        }
        #endregion

        #region Propertied.Outside
        /// <summary>
        /// Gets or sets the locale identifier.
        /// </summary>
        [DebuggerNonUserCode]
        public int Locale
        {
            get { return m_iLocale; }
            set { m_iLocale = value; }
        }

        /// <summary>
        /// Gets or sets the loclized text.
        /// </summary>
        [DebuggerNonUserCode]
        public string Text { get; set; }
        #endregion

        #region Methods.Outside
        /// <summary>
        /// Write the LocaleText item
        /// </summary>
        /// <param name="writer"></param>
        public void Write(XmlWriter writer)
        {
            // The element name carries the locale; for example 42 gives "locale_42", which
            // LocaleTextSet.Parse strips back to 42.
            writer.WriteElementString("locale_" + m_iLocale, Text);
        }
        #endregion
    }
}
