/*
 * Lists the kinds of metadata a plate tag can carry.
 */
namespace Lpr.Core.Model
{
    public enum MetaDataClassification
    {
        None,
        Description,
        DetailedDescription,
        ModifiedPlateNumber,
        Unknown
    }
}
