/*
 * Adapts a character DTO to the elite-advance adapter base class, fixed to the Extended* aptitude,
 * characteristic, skill, talent, trait and power types. Each Add method passes its argument
 * straight to the base class's Character, so the character's own Add logic does any checks and
 * storage. The Clear*Plans overrides empty the Plans collection of the item they are given, acting
 * on that item rather than on the character. The generic constraint requires the DTO to be a
 * CharacterBase over these types that is also editable with names and talents. That is what lets
 * the adapter call AddEliteAdvance, AddPower, AddSkill, AddTalent and AddTrait on it.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.character;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.trait;
using CharacterData.logic.talentSet;
using CharacterManagementData.logic.elite;
using WH40kCharacterManager.data.dto;
using WH40kCharacterManager.data.dto.power;
using WH40kCharacterManager.data.dto.skill;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.elite
{
    /// <summary>
    /// Sealed, so the forwarding below cannot be overridden further; CharacterDto is the only
    /// generic parameter left open.
    /// </summary>
    public sealed class EliteAdvanceCharacterAdapter<CharacterDto> :
        EliteAdvanceCharacterAdapterWithNames<
            ExtendedCharacterAptitude,
            ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill,
            ExtendedCharacterTalent,
            ExtendedCharacterTrait,
            ExtendedCharacterPower,
            CharacterDto>
        where CharacterDto : CharacterBase<
            ExtendedCharacterAptitude,
            ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill,
            ExtendedCharacterTalent,
            ExtendedCharacterTrait,
            ExtendedCharacterPower,
            ExtendedCharacterMutation,
            ExtendedCharacterMalignancy>,
        IEditableCharacterWithNames<
            TalentSet,
            ExtendedCharacterAptitude,
            ExtendedCharacterCharacteristic,
            ExtendedCharacterSkill,
            ExtendedCharacterTalent,
            ExtendedCharacterTrait,
            ExtendedCharacterPower,
            ExtendedCharacterMutation,
            ExtendedCharacterMalignancy>,
        IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent>
    {
        /// <summary>
        /// Hands the character to the base constructor; this class declares no fields of its own.
        /// </summary>
        public EliteAdvanceCharacterAdapter(CharacterDto character)
            : base(character)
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

        public override void AddTrait(ExtendedCharacterTrait newTrait)
        {
            Character.AddTrait(newTrait);
        }

        /// <summary>
        /// Removes only the plans of this one characteristic and leaves its other data untouched.
        /// </summary>
        protected override void ClearCharacteristicPlans(ExtendedCharacterCharacteristic characteristic)
        {
            characteristic.Plans.Clear();
        }

        protected override void ClearPowerPlans(ExtendedCharacterPower power)
        {
            power.Plans.Clear();
        }

        protected override void ClearSkillPlans(ExtendedCharacterSkill skill)
        {
            skill.Plans.Clear();
        }

        protected override void ClearTalentPlans(ExtendedCharacterTalent talent)
        {
            talent.Plans.Clear();
        }
    }
}
