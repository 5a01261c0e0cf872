namespace Lpr.Core.Controller
{
    using System;
    using System.Collections.Generic;
    using Core.Model;

    /// <summary>
    /// Provides utility functions for interpreting metadata that translates / changes the display of any of the three recognized types of plate metadata.
    /// </summary>
    public class LicensePlateMetaDataInterpreter
    {
        /// <summary>
        /// Intiailzies a new instance of <see cref="LicensePlateMetaDataInterpreter"/> class.
        /// </summary>
        /// <param name="plate">Plate information in which to interpret the supplied metadata.</param>
        public LicensePlateMetaDataInterpreter(ILicensePlate plate)
        {
            this._plate = plate;
            // The metadata is read once, at construction; later changes to the plate's metadata
            // are not seen.
            this.InterpretMetadata();
        }

        /// <summary>
        /// Provides the description metadata for a particular license plate.
        /// </summary>
        /// <returns>The description in string format.</returns>
        public string Description()
        {
            return this._description;
        }

        /// <summary>
        /// Provides the detailed description metadata for a particular license plate.
        /// </summary>
        /// <returns>The detailed description in string format.</returns>
        public string DetailedDescription()
        {
            return this._detailedDescription;
        }

        /// <summary>
        /// Provides the modified plate number for a particular license plate.
        /// </summary>
        /// <returns>The modified plate number in string format.</returns>
        public string ModifiedPlateNumber()
        {
            return this._modifiedPlateNumber;
        }

        /// <summary>
        /// Makes decisions on how to apply / translate certain metadata fields by using metadata classification as our criteria.
        /// </summary>
        private void InterpretMetadata()
        {
            IList<ILicensePlateMetaData> metaDataList = this._plate.MetaData;

            List<ILicensePlateMetaData> descriptions = new List<ILicensePlateMetaData>();
            List<ILicensePlateMetaData> detailedDescriptions = new List<ILicensePlateMetaData>();

            foreach (ILicensePlateMetaData metaData in metaDataList)
            {
                if (metaData.DataClassification == MetaDataClassification.Description)
                {
                    descriptions.Add(metaData);
                }
                else if (metaData.DataClassification == MetaDataClassification.DetailedDescription)
                {
                    detailedDescriptions.Add(metaData);
                }
                else if (metaData.DataClassification == MetaDataClassification.ModifiedPlateNumber)
                {
                    // If several tags carry this classification, the last one in list order wins.
                    this._modifiedPlateNumber = metaData.Tag;
                }
            }

            // Sorting uses the Order value, so tags appear in their assigned order rather than
            // arrival order.
            descriptions.Sort();
            detailedDescriptions.Sort();

            this._description = CreateCommaSeparatedStringFromList(descriptions);
            this._detailedDescription = CreateCommaSeparatedStringFromList(detailedDescriptions);
        }

        /// <summary>
        /// Converts any list of plate metadata to a simple comma separated string list.
        /// </summary>
        /// <param name="listItems">List of plate metadata to convert from.</param>
        /// <returns>A string containing the transformed tag items.</returns>
        private static string CreateCommaSeparatedStringFromList(List<ILicensePlateMetaData> listItems)
        {
            List<string> stringList = new List<string>();
            listItems.ForEach(metaData => stringList.Add(metaData.Tag));
            // An empty list gives an empty string, not null; the modified plate number stays null
            // when no such tag exists.
            return String.Join(", ", stringList.ToArray());
        }

        /// <summary>
        /// The license plate metadata instances in their raw form to be interpreted.
        /// </summary>
        private ILicensePlate _plate;

        /// <summary>
        /// A license plate can have a user modifiable value, with the metadata properly flagged we can provide that value here.
        /// </summary>
        private string _modifiedPlateNumber;

        /// <summary>
        /// Metadata that is flagged as Description will be provided through this string.
        /// </summary>
        private string _description;

        /// <summary>
        /// Metadata that is flagged as DetailedDescription will be provided here. 
        /// </summary>
        private string _detailedDescription;
    }
}
