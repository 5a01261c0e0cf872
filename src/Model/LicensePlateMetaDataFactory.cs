namespace Lpr.Core.Model {
    /// <summary>
    /// Factory for interface instance creation
    /// </summary>
    public static class LicensePlateMetaDataFactory {
        /// <summary>
        /// Generates meta data for usage within the LPR system
        /// </summary>
        /// <param name="tag">meta data tag</param>
        /// <param name="classification">meta data classification</param>
        public static ILicensePlateMetaData GenerateLicensePlateMetaData(string tag, MetaDataClassification classification) {
            return new LicensePlateMetaData(tag, classification);
        }

        /// <summary>
        /// Generates meta data for usage within the LPR system
        /// </summary>
        /// <param name="tag">meta data tag</param>
        /// <param name="priority">integer version of metadata classification</param>
        public static ILicensePlateMetaData GenerateLicensePlateMetaData(string tag, int priority) {
            // Any integer that is not a defined MetaDataClassification value falls back to Unknown
            // instead of becoming an undefined enum value.
            var classification = MetaDataClassification.Unknown;
            // Enum.IsDefined checks only named values, so combined or out-of-range numbers such as
            // negative priorities also map to Unknown.
            if (System.Enum.IsDefined(typeof(MetaDataClassification), priority)) {
                classification = (MetaDataClassification)priority;
            }
            return GenerateLicensePlateMetaData(tag, classification);
        }

        /// <summary>
        /// Generates meta data for usage within the LPR system
        /// </summary>
        /// <param name="tag">meta data tag</param>
        /// <param name="priority">integer version of metadata classification</param>
        /// <param name="order">order value</param>
        public static ILicensePlateMetaData GenerateLicensePlateMetaData(string tag, int priority, int order) {
            ILicensePlateMetaData metaData = GenerateLicensePlateMetaData(tag, priority);
            // Order is set after construction, so the underlying constructor never takes an order
            // and the two-argument overloads leave it at its default.
            metaData.Order = order;
            return metaData;
        }
    }
}
