/*
 * Adjusts the save mapping from the ExtendedCharacterAptitude DTO to CharacterAptitudeEntity so
 * AutoMapper never writes the Aptitude navigation reference, leaving the rest to whatever the
 * SavingMapping base sets up.
 */
using AutoMapper;
using CharacterData.data.dto.aptitude;
using CharacterData.data.entities;
using GenericServices.Configuration;

namespace CharacterData.data.mappings.aptitude;

internal class ExtendedCharacterAptitudeMapping : SavingMapping<ExtendedCharacterAptitude, CharacterAptitudeEntity>
{
    public sealed override Action<IMappingExpression<ExtendedCharacterAptitude, CharacterAptitudeEntity>> SpecificAlterSaveMapping { get; } = cfg =>
    {
        cfg.ForMember(a => a.Aptitude, x => x.Ignore());
    };
}
