/*
 * Describes a license plate with its number, type and colour codes, plus a list of metadata tags
 * that can be added singly or in bulk and cleared. Plates can be compared with each other for
 * ordering.
 */
namespace Lpr.Core.Model
{
    using System;
    using System.Collections.Generic;

    public interface ILicensePlate: IComparable<ILicensePlate>
    {
        void AddMetaData(ILicensePlateMetaData data);
        void AddMetaData(IList<ILicensePlateMetaData> data);
        void ClearMetaData();
        String PlateNumber { get; set; }
        Int32 PlateType { get; set; }
        Int32 ForeColor { get; set;}
        Int32 BackColor { get; set; }
        IList<ILicensePlateMetaData> MetaData { get; }
    }
}
