namespace Lpr.Core.Model {
    /// <summary>
    /// Factory for interface instance creation
    /// </summary>
    public static class LicensePlateFactory {
        /// <summary>
        /// Generates a license plate
        /// </summary>
        /// <param name="plateNumber">the license string</param>
        /// <param name="plateType">the type</param>
        /// <param name="fColor">the foreground color</param>
        /// <param name="bColor">the background color</param>
        public static ILicensePlate GenerateLicensePlate(string plateNumber, int plateType, int fColor, int bColor) {
            // Passes the arguments through unchanged; no check is made here on the plate number,
            // type or colour values, so the constructor sees exactly what callers give.
            return new LicensePlate(plateNumber, plateType, fColor, bColor);
        }
    }
}
