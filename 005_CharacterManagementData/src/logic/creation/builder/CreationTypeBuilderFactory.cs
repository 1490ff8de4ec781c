/*
 * Turns a creation type name into a fresh builder; each key is the value that builder's
 * GetTypeName returns.
 */
using System.ComponentModel;

namespace CharacterManagementData.logic.creation.builder;

public static class CreationTypeBuilderFactory
{
    public static CreationTypeBaseDataBuilderBase GetBaseCreationDataBuilderFactory(string creationTypeName)
    {
        // Matching is exact and case-sensitive. Any other name, including null, falls to the
        // discard arm and throws InvalidEnumArgumentException, so a null builder is never
        // returned.
        CreationTypeBaseDataBuilderBase builder = creationTypeName switch
        {
            "DH2Default" => new DH2DefaultCreationBuilder(),
            "RT2Obrivel" => new RT2ObrivelCreationBuilder(),
            "RT2Default" => new RT2DefaultCreationBuilder(),
            "OWDefault" => new OWDefaultCreationBuilder(),
            "OWObrivel" => new OWObrivelCreationBuilder(),
            "Borderhammer" => new BorderhammerCreationBuilder(),
            "DH2ObrivelDefault" => new DH2ObrivelDefaultCreationBuilder(),
            "DWObrivel" => new DWObrivelCreationBuilder(),
            _ => throw new InvalidEnumArgumentException("Invalid creation type: " + creationTypeName)
        };
        
        return builder;
    }
}
