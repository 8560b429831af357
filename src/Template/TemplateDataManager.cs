using System;
using UnityEngine;
using DallaVo.DataManagement;
using DallaVo.Localisation;

namespace Template
{
    /// <summary>
    /// Game text is looked up before template text.
    /// </summary>
    public sealed class TemplateDataManager : BaseDataManager, ILocalisationConverter
    {
        /// <summary> Template localisation data, stored in the resources folder </summary>
        private LocalisationDataStorage templateLocalisationData = null;

        /// <summary> Game localisation data, stored in the resources folder </summary>
        private LocalisationDataStorage gameLocalisationData = null;

        /// <summary> Used to cached the language code, as it is accessed alot </summary>
        private string cachedLanguageCode = null;

        /// <summary> The language code </summary>
        public string LanguageCode
        {
            get
            {
                // Read once and kept, so both tables and later calls use the same code for the
                // life of this manager.
                if (cachedLanguageCode == null)
                {
                    cachedLanguageCode = DallaVo.Locale.LanguageCode;
                }

                return cachedLanguageCode;
            }
        }

        protected override void OnInitialise()
        {
            base.OnInitialise();

            // Load the template localisation
            templateLocalisationData = Resources.Load<LocalisationDataStorage>("data_template_localisation");

            // Load the game localisation
            gameLocalisationData = Resources.Load<LocalisationDataStorage>("data_game_localisation");

            // Set the languages for both
            if (templateLocalisationData != null)
            {
                templateLocalisationData.SetLanguage(LanguageCode);
            }

            // Each table is checked separately, since either resource may be absent and lookups
            // skip a missing table.
            if (gameLocalisationData != null)
            {
                gameLocalisationData.SetLanguage(LanguageCode);
            }
        }

        /// <summary> Convert a localisation key into a translated phrase </summary>
        public string ConvertLocalisationText(string key)
        {
            // Starts as the key itself, so the key comes back untranslated when neither table is
            // loaded.
            string localisationText = key;

            // First, attempt to convert the the game localisation
            if (gameLocalisationData != null)
            {
                localisationText = gameLocalisationData.Translate(key);
            }

            // Still couldn't convert, attempt to convert against the template localisation
            if (templateLocalisationData != null && localisationText == key)
            {
                localisationText = templateLocalisationData.Translate(key);
            }

            return localisationText;
        }
    }
}
