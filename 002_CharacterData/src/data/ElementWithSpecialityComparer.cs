/*
 * Orders elements by label and then by speciality to break ties, all through the single shared
 * Instance.
 */
using System.Collections.Generic;

namespace CharacterData.data {
    public class ElementWithSpecialityComparer : IComparer<IElementWithSpeciality> {
        public static ElementWithSpecialityComparer Instance { get; } = new ElementWithSpecialityComparer();

        private ElementWithSpecialityComparer() {}

        public int Compare(IElementWithSpeciality first, IElementWithSpeciality second) {
            // string.Compare is culture-sensitive and sorts null before any string, so a null
            // element or null label comes first.
            var comparison = string.Compare(first?.Label, second?.Label);
            if (comparison != 0) {
                return comparison;
            }
            return string.Compare(first?.Speciality, second?.Speciality);
        }
    }
}
