/*
 * Maps a creation type name to its builder and, through that builder, to a finished CreationType.
 * Each call creates a new builder.
 */
using CharacterManagementData.logic.creation.builder;

namespace CharacterManagementData.logic.creation
{
    public static class CreationTypeExtensions
    {
        public static CreationType ParseCreationType(this string creationTypeName)
        {
            return creationTypeName.ToCreationBuilder().GetCreationType();
        }

        /// <summary>
        /// Matching is exact and case-sensitive over the eight known names. For example,
        /// "DH2Default" gives a DH2DefaultCreationBuilder, while "dh2default", any other unknown
        /// name or null falls through to the ArgumentException.
        /// </summary>
        public static ICreationTypeBuilder ToCreationBuilder(this string creationTypeName)
        {
            return creationTypeName switch
            {
                "DH2Default"      => new DH2DefaultCreationBuilder(),
                "RT2Obrivel"        => new RT2ObrivelCreationBuilder(),
                "RT2Default"      => new RT2DefaultCreationBuilder(),
                "OWDefault"       => new OWDefaultCreationBuilder(),
                "OWObrivel"         => new OWObrivelCreationBuilder(),
                "Borderhammer"    => new BorderhammerCreationBuilder(),
                "DH2ObrivelDefault" => new DH2ObrivelDefaultCreationBuilder(),
                "DWObrivel"         => new DWObrivelCreationBuilder(),
                _ => throw new ArgumentException("Invalid creation type: " + creationTypeName, nameof(creationTypeName)),
            };
        }
    }
}
