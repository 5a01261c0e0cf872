/*
 * Declares the conversion of a list of license plates into XML text.
 */
namespace Lpr.Core.Controller
{
    using Lpr.Core.Model;
    using System.Collections.Generic;

    public interface ILicensePlateXmlGenerator
    {
        string GenerateLicensePlateXml(IList<ILicensePlate> licensePlateList);
    }
}
