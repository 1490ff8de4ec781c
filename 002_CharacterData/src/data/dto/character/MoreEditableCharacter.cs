/*
 * Fixes the aptitude, mutation and malignancy entry types of CharacterBase to the Extended*
 * records, while the other five entry types stay generic. Each of those five must also expose a
 * name. The long interface list lets the same object be passed to code asking for narrow read-only
 * or editable views, such as only XP, corruption, wounds and fate, or talents with names. All of
 * these resolve to members of this class or its base. Unlike StandardCharacter, Active, Wounds and
 * Fate can all be changed after construction.
 */
using System.Text.Json.Serialization;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.aptitude;
using CharacterData.data.dto.character.interfaces.characteristic;
using CharacterData.data.dto.character.interfaces.disorder;
using CharacterData.data.dto.character.interfaces.mutation;
using CharacterData.data.dto.character.interfaces.power;
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.character.interfaces.trait;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;

namespace CharacterData.data.dto.character;

/// <summary>
/// CreationSteps stays abstract here, so concrete subclasses still have to supply it.
/// </summary>
public abstract class MoreEditableCharacter<CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto> : 
    CharacterBase<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, TraitDto,PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy>,
    IReadOnlyCharacterWithNames<TalentSet, CreationStep, ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceData, PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy, Disorder>,
    IReadOnlyCharacter<TalentSet, CreationStep, ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, TraitDto, EliteAdvanceData, PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy, Disorder>,
    ICharacterWithReadableAptitudes<ExtendedCharacterAptitude>,
    ICharacterWithReadableTalentsAndTalentSets<TalentSet,TalentDto>,
    ICharacterWithReadableTalents<TalentDto>,
    IReadOnlyCharacterWithWoundsAndFate,
    ICharacterForFullWoundsCalculation<TalentDto, ExtendedCharacterMutation>,
    ICharacterWithReadableMutations<ExtendedCharacterMutation>,
    ICharacterWithReadablePowers<PowerDto>,
    ICharacterForTraitChangeCheck<CharacteristicDto, TraitDto>,
    ICharacterForFullHowManyTraitCalculation<CharacteristicDto>,
    ICharacterWithReadableCorruption,
    ICharacterWithReadableCharacteristics<CharacteristicDto>,
    ICharacterWithReadableTraits<TraitDto>,
    ICharacterWithReadableDisorders<Disorder>,
    IReadOnlyCharacterWithXp,
    ICharacterWithReadableMaligancies<ExtendedCharacterMalignancy>,
    ICharacterWithReadableCharacteristicsAndAptitudes<ExtendedCharacterAptitude, CharacteristicDto>,
    ICharacterWithNamesAndReadableAptitudes<ExtendedCharacterAptitude>,
    ICharacterWithNamesAndReadableCharacteristics<CharacteristicDto>,
    ICharacterWithNamesAndReadableSkills<SkillDto>,
    IReadOnlyCharacterWithNamesTalentsAndTraits<CharacteristicDto, TalentDto, TraitDto>,
    ICharacterWithNamesAndReadableTalents<TalentDto>,
    ICharacterWithNamesAndReadableTraits<TraitDto>,
    ICharacterWithNamesAndReadablePowers<PowerDto>,
    IEditableCharacterWithNames<TalentSet, ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, TraitDto, PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy>,
    IEditableCharacter<TalentSet, ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, TraitDto,PowerDto, ExtendedCharacterMutation, ExtendedCharacterMalignancy>,
    ICharacterWithEditableCorruption,
    ICharacterWithEditableInsanity,
    ICharacterWithEditableNotes,
    ICharacterWithEditableXp,
    ICharacterWithEditableTalents<TalentDto>, 
    IEditableCharacterWithNamesAndSkills<SkillDto>,
    IEditableCharacterWithNamesAndTalents<TalentDto>,
    ICharacterWithEditableWoundsAndFate,
    ICharacterWithEditableXpAndActivity
where
    CharacteristicDto: ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
    where SkillDto: ICharacterSkill, IReadOnlyCharacterSkillWithName
    where TalentDto: ICharacterTalent, IReadOnlyCharacterTalentWithName
    where TraitDto: ICharacterTrait, IReadOnlyCharacterTraitWithName
    where PowerDto : ICharacterPower, IReadOnlyCharacterPowerWithName
{
    // Starts true and, being settable, can be toggled at any time.
    public bool Active { get; set; } = true;
    
    protected MoreEditableCharacter()
    {
    }
    

    // Serialised under "startingWounds", so JSON produced here and by StandardCharacter uses the
    // same key for the base wounds that CalculateFullWounds adds to.
    [JsonPropertyName("startingWounds")]
    public int Wounds { get; set; }

    // Plain settable value with no range check, so negative values are accepted.
    public int Fate { get; set; }
}
