/*
 * Declares two ways to build plate read instances: from log XML or from a binary detection
 * message, using the caller's farm id and lookup service.
 */
using Lpr.Core.Model;
using Seer.BaseLibCS.Interfaces;
using System;
using System.Collections.Generic;

namespace Lpr.Core.Controller
{
    public interface ILicensePlateLogXmlParser
    {
        IList<ILicensePlateInstance> ParseLicensePlateLogXml(String licensePlateLogXml, UInt32 farmId, IIDLookup lookupService);
        ILicensePlateInstance HandleLicensePlateDetected(UInt32 farmId, byte[] data, IIDLookup lookupService);
    }
}
