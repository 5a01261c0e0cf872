/*
 * Declares the conversion of a log of license plate read instances into XML text.
 */
namespace Lpr.Core.Controller
{
    using Lpr.Core.Model;
    using System.Collections.Generic;

    public interface ILicensePlateLogXmlGenerator
    {
        string GenerateLicensePlateLogXml(IList<ILicensePlateInstance> licensePlateLog);
    }
}
