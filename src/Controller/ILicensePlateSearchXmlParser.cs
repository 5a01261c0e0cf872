/*
 * Declares the parsing of search XML back into license plate search arguments.
 */
using Lpr.Core.Model;
using System;

namespace Lpr.Core.Controller
{
    public interface ILicensePlateSearchXmlParser
    {
        ILicensePlateSearchArgs ParseLicensePlateSearchXml(String licensePlateSearchXml);
    }
}
