/*
 * Supplies the static data used to build characters. Aptitude, characteristic, skill and trait
 * sources are exposed as properties. Talent sources are produced by a method, and powers and the
 * talents of a named set are loaded asynchronously.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.trait;
using CharacterData.io;
using CharacterManagementData.io.aptitude;
using CharacterManagementData.io.characteristic;
using WH40kCharacterManager.data.dto.skill;
using CharacterManagementData.io.power;
using CharacterManagementData.io.skill;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.io;

public interface IStaticCharacterRelatedDataProvider
{
    ICharacterAptitudeSource<ExtendedCharacterAptitude> AptitudeSource { get; }
    
    ICharacteristicSource CharacteristicSource { get; } 
    
    ISkillSource<StandaloneSkill> SkillSource { get; }
    
    ICharacterTraitSource<ExtendedCharacterTrait> TraitSource { get; }

    /// <summary>
    /// Returns an updateable talent source whose visible talents can then be updated from a
    /// character's talent sets.
    /// </summary>
    IUpdateableCharacterTalentSource GetEmptyTalentSource();
    
    /// <summary>
    /// The power type is written with its full namespace because no using directive here imports
    /// CharacterManagementData.data.dto.power.
    /// </summary>
    Task<IReadOnlyCollection<CharacterManagementData.data.dto.power.StandalonePower>> GetAllPowersAsync();

    /// <summary>
    /// Loads the talents of the set with the given name as a read-only collection.
    /// </summary>
    Task<IReadOnlyCollection<StandaloneTalent>> GetTalentsFromSetAsync(string setName);
}
