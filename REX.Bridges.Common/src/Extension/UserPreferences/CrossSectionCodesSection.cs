/*
 * Stores the cross-section codes preference as a list of entries, each pairing a country kit name
 * with a code string. Both the section and its entries serialize through SerializationHelper,
 * which uses the SerializedName attributes on their fields; the base class data is handled before
 * this type's own fields. RestoreDefaults copies a fixed table from CrossSectionCodesDefaultValues
 * into the existing list, and GetListOfAllCodes reduces the entries to distinct code strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using RoadDataModel;
using RoadDataModel.Serialization;

namespace REX.Bridges.Common.Extension.UserPreferences
{
    /// <summary>
    /// The cross-section codes to be used in cross-section generation
    /// </summary>
    [Serializable]
    public class CrossSectionCodesSection : BUserPreferencesSection
    {
        /// <summary>
        /// SerializationHelper reads and writes this list under the name given here. The public
        /// constructor starts it empty.
        /// </summary>
        [SerializedName("Codes")]
        private List<CrossSectionCode> _codes;
        private static string _fileName = "CrossSectionCodesSection";

        public CrossSectionCodesSection()
        {
            this._codes = new List<CrossSectionCode>();
        }

        /// <summary>
        /// This getter is the only way in. Callers, including the collection initializer in
        /// CrossSectionCodesDefaultValues, add to this same list rather than replacing it.
        /// </summary>
        public List<CrossSectionCode> Codes
        {
            get { return _codes; }

        }

        /// <summary>
        /// Joins the fixed base name and the _EXT value from the base class into a file name, then
        /// places it in the folder returned by GetMainUserPreferencesFolder.
        /// </summary>
        public override string GetFilePath()
        {
            string filename = string.Format("{0}.{1}", _fileName, _EXT);
            return Path.Combine(GetMainUserPreferencesFolder(), filename);
        }

        /// <summary>
        /// Restores the base state first, then lets the helper fill this type's own fields. This
        /// order must match GetObjectData.
        /// </summary>
        protected CrossSectionCodesSection(SerializationInfo info, StreamingContext context) :
            base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CrossSectionCodesSection), info, context, false);
        }

        /// <summary>
        /// Writes the base data before this type's fields, mirroring the deserialization
        /// constructor.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(CrossSectionCodesSection), info, context, false);
        }

        /// <summary>
        /// Returns a collection of code strings that should be used in cross-section generation for specific country kits
        /// </summary>
        /// <returns>list of strings</returns>
        public IEnumerable<string> GetListOfAllCodes()
        {
            // Drops the country kit names and keeps only distinct code strings. With the defaults,
            // "EBD" appears under three kits but is returned once, so 18 entries give 16 strings.
            // An empty list gives an empty sequence.
            return new List<string>((from c in _codes select c.Code)).Distinct();
        }

        /// <summary>
        /// Clears the existing list and refills it rather than assigning a new one, so a list
        /// previously returned by Codes now holds exactly the defaults.
        /// </summary>
        public override void RestoreDefaults()
        {
            CrossSectionCodesSection defaultValues = CrossSectionCodesDefaultValues.InitializeDefaultCrossSectionCodes();
            _codes.Clear();
            _codes.AddRange(defaultValues.Codes);
        }
    }

    /// <summary>
    /// Represents a cross-section code
    /// </summary>
    [Serializable]
    public class CrossSectionCode : ISerializable
    {
        [SerializedName("CountryKitName")]
        private string _countryKitName;
        [SerializedName("Code")]
        private string _code;

        /// <summary>
        /// Both properties are read-only, so an entry does not change after construction or
        /// deserialization.
        /// </summary>
        public string CountryKitName { get { return _countryKitName; } }

        public string Code { get { return _code; } }

        public CrossSectionCode(string countryKitName, string code)
        {
            _countryKitName = countryKitName;
            _code = code;
        }

        /// <summary>
        /// Serves as the deserialization constructor. The helper fills _countryKitName and _code
        /// from the stored data.
        /// </summary>
        public CrossSectionCode(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CrossSectionCode), info, context, false);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(CrossSectionCode), info, context, false);
        }
    }

    /// <summary>
    /// Cross-section codes default values
    /// </summary>
    public class CrossSectionCodesDefaultValues
    {
        /// <summary>
        /// Each call builds a new section with new entries. The initializer calls Add on the list
        /// that Codes returns. Two entries have an empty country kit name.
        /// </summary>
        public static CrossSectionCodesSection InitializeDefaultCrossSectionCodes()
        {
            CrossSectionCodesSection defaultCrossSectionCodes = new CrossSectionCodesSection
            {
                Codes = 
                            {
                                new CrossSectionCode("", "ETW"),
                                new CrossSectionCode("", "EBD"),
                                new CrossSectionCode("de-DE", "Fahrspurrand_Außen"),
                                new CrossSectionCode("de-DE", "KBT"),
                                new CrossSectionCode("en-AU", "EB"),
                                new CrossSectionCode("en-AU", "EBD"),
                                new CrossSectionCode("en-UK", "EC"),
                                new CrossSectionCode("en-UK", "EBD"),
                                new CrossSectionCode("es-ES", "BordeCarril"),
                                new CrossSectionCode("es-ES", "BordeLosa"),
                                new CrossSectionCode("es-MX", "ORC"),
                                new CrossSectionCode("es-MX", "OR_LP"),
                                new CrossSectionCode("fr-FR", "Bord de chaussée"),
                                new CrossSectionCode("fr-FR", "Bord tablier de pont"),
                                new CrossSectionCode("pt-BR", "BORDO_PISTA"),
                                new CrossSectionCode("pt-BR", "BORDO_PONTE"),
                                new CrossSectionCode("jp-JP", "車道端"),
                                new CrossSectionCode("jp-JP", "橋梁デッキ端"),
                            }
            };
            return defaultCrossSectionCodes;
        }
    }
}
