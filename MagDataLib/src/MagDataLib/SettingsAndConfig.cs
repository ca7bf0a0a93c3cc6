namespace MagDataLib
{
    public static class SettingsAndConfig
    {
        /// <summary>
        /// The schema version (SQLite user_version) that this software writes and opens.
        /// </summary>
        public static int currentSchemaVersion = 1;

        /// <summary>
        /// Makes ImportSurveyData write a text conversion next to the first file instead of
        /// importing.
        /// </summary>
        public static bool ImportMagDataSendsToDebugFile = false;

        /// <summary>
        /// MagArrow data is stored as condensed 24-byte MFAM entries; the condensed records are
        /// refused without it.
        /// </summary>
        public static bool UseCondensedMagArrayType = true;

        /// <summary>
        /// Lets 1 kHz MFAM record types through under the 2 kHz source.
        /// </summary>
        public static bool ForceMagArrowTo2K = false;
    }
}
