using System;
using UnityEngine;

namespace DallaVo.Localisation
{
    /// <summary>
    /// A table of keys, each with one text per language. SetLanguage picks the language that
    /// Translate reads.
    /// </summary>
    public class LocalisationDataStorage : ScriptableObject
    {
        /// <summary>
        /// Two-letter language codes, in the order of each entry's texts. The first is used when
        /// the asked-for language is not here.
        /// </summary>
        [SerializeField]
        private string[] languages = null;

        [SerializeField]
        private Entry[] entries = null;

        /// <summary>
        /// Index of the picked language in languages and in each entry's texts.
        /// </summary>
        private int languageIndex = 0;

        /// <summary>
        /// One key and its texts, in the order of languages.
        /// </summary>
        [Serializable]
        private class Entry
        {
            public string key = null;
            public string[] texts = null;
        }

        /// <summary>
        /// Picks the language with this code, or the first language when there is none.
        /// </summary>
        public void SetLanguage(string code)
        {
            languageIndex = Math.Max(Array.IndexOf(languages, code), 0);
        }

        /// <summary>
        /// The key's text in the picked language, or the key itself when the table lacks it.
        /// </summary>
        public string Translate(string key)
        {
            foreach (Entry entry in entries)
            {
                if (entry.key == key)
                {
                    return entry.texts[languageIndex];
                }
            }

            return key;
        }
    }
}
