using System;

namespace Lpr.Core.Model {
    /// <summary>
    /// Default implementation of list item
    /// </summary>
    public class LicensePlateListItem : IComparable<LicensePlateListItem> {
        #region Member variables
        private string _name;
        private int _id;
        #endregion

        #region Constructors
        /// <summary>
        /// Creates the list item
        /// </summary>
        /// <param name="name">the name</param>
        /// <param name="id">the list identifier</param>
        public LicensePlateListItem(string name, int id) {
            // Name and id are stored as given and cannot be changed later, since the properties
            // have only getters.
            _name = name;
            _id = id;
        }
        #endregion

        #region Object overrides
        /// <summary>
        /// Overriden so the name becomes the default string representation
        /// </summary>
        public override string ToString() {
            // The name is the display text, so list controls show it without a separate display
            // member; a null name gives a null string.
            return _name;
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets the current list name
        /// </summary>
        public string Name {
            get { return _name; }
        }

        /// <summary>
        /// Gets the current list id
        /// </summary>
        public int Id {
            get { return _id; }
        }
        #endregion

        #region IComparable<LicensePlateListItem> Members

        /// <summary>
        /// Sorting is by name only; two items with equal names compare as equal even when their ids
        /// differ.
        /// </summary>
        public int CompareTo(LicensePlateListItem other) {
            if (other == null) {
                // A null other sorts after this item, so nulls come first in an ascending sort.
                return 1;
            }
            // Uses culture-sensitive string comparison and throws if this item's name is null.
            return _name.CompareTo(other.Name);
        }

        #endregion
    }
}
