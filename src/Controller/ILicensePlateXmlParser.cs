/*
 * Declares the parsing of license plate XML into a list of plates.
 */
using Lpr.Core.Model;
using System;
using System.Collections.Generic;

namespace Lpr.Core.Controller
{
    public interface ILicensePlateXmlParser
    {
        IList<ILicensePlate> ParseLicensePlateXml(String licensePlateXml);

    }
}
