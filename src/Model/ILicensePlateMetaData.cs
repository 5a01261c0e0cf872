/*
 * Describes a metadata tag on a plate with its classification and order, comparable for sorting.
 */
namespace Lpr.Core.Model
{
    using System;

    public interface ILicensePlateMetaData: IComparable<ILicensePlateMetaData>
    {
        MetaDataClassification DataClassification { get; set;}
        Int32 Order { get; set; }
        string Tag { get; set;}
    }
}
