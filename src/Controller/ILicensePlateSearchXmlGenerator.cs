/*
 * Declares the conversion of license plate search arguments into XML text.
 */
namespace Lpr.Core.Controller
{
    using Lpr.Core.Model;

    public interface ILicensePlateSearchXmlGenerator
    {
        string GenerateLicensePlateSearchXml(ILicensePlateSearchArgs args);
    }
}
