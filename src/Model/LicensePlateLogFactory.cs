namespace Lpr.Core.Model {
    /// <summary>
    /// Factory for interface instance creation
    /// </summary>
    public static class LicensePlateLogFactory {
        /// <summary>
        /// Generates a license plate log
        /// </summary>
        public static ILicensePlateLog GenerateLicensePlateLog() {
            // Returns a fresh log on every call; callers never share a log through this factory.
            return new LicensePlateLog();
        }
    }
}
