/*
 * Wraps a CreatedCharacter so that the shared elite-advance logic in the base adapter can write to
 * it. Each Add override hands the item straight to the character's matching Add method. The four
 * Clear…Plans overrides do nothing, so applying an advance changes the character's data but never
 * touches plans. EliteAdvanceGenerator builds one instance per run and passes it to the choice
 * resolver.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.choiceResult;
using CharacterData.data.enums;
using CharacterData.data.dto.character.interfaces;

namespace CharacterManagementData.logic.elite
{
    /// <summary>
    /// Only the trait type stays open, so callers keep their own trait subtype; every other slot of
    /// the base is fixed to the Extended DTO types.
    /// </summary>
    public sealed class EliteAdvanceCreatedCharacterAdapter<TraitDto> : EliteAdvanceCharacterAdapterWithNames<ExtendedCharacterAptitude, ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill, ExtendedCharacterTalent, TraitDto, ExtendedCharacterPower,
            CreatedCharacter<TraitDto>>
        where TraitDto : ExtendedCharacterTrait
    {
        public EliteAdvanceCreatedCharacterAdapter(CreatedCharacter<TraitDto> character) : base(character)
        {

        }

        public override void AddEliteAdvance(EliteAdvanceData eliteAdvanceData)
        {
            Character.AddEliteAdvance(eliteAdvanceData);
        }

        public override void AddPower(ExtendedCharacterPower newPower)
        {
            Character.AddPower(newPower);
        }

        public override void AddSkill(ExtendedCharacterSkill newSkill)
        {
            Character.AddSkill(newSkill);
        }

        public override void AddTalent(ExtendedCharacterTalent newTalent)
        {
            Character.AddTalent(newTalent);
        }

        public override void AddTrait(TraitDto newTrait)
        {
            Character.AddTrait(newTrait);
        }

        /// <summary>
        /// Empty, so clearing characteristic plans is a no-op here; the power, skill and talent
        /// variants below are empty as well.
        /// </summary>
        protected override void ClearCharacteristicPlans(ExtendedCharacterCharacteristic characteristic)
        {
        }

        protected override void ClearPowerPlans(ExtendedCharacterPower power)
        {
        }

        protected override void ClearSkillPlans(ExtendedCharacterSkill skill)
        {
        }

        protected override void ClearTalentPlans(ExtendedCharacterTalent talent)
        {
        }
    }
}
