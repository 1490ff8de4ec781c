/*
 * Skill or talent delta keyed by id and speciality, so one skill with two different specialities
 * yields two separate entries.
 */
using CharacterData.data.dto.character.interfaces.skill;
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;

namespace CharacterData.data.entities.change;

public class ElementChangeWithSpeciality : ElementChange {
    public ElementChangeWithSpeciality() { }

    public ElementChangeWithSpeciality(ICharacterWithReadableSkills<IReadOnlyCharacterSkill> oldCharacter, IReadOnlyCharacterSkill newSkill) {
        Id = newSkill.SkillId;
        Speciality = newSkill.Speciality;

        ValueChange = newSkill.Rank;

        // The old skill is looked up by id and speciality: old rank 1 and new rank 3 gives 2. If
        // the old character lacks that pair, the full new rank counts.
        var oldSkill = oldCharacter.GetSkillById(newSkill.SkillId, newSkill.Speciality);
        if (oldSkill != null) {
            ValueChange -= oldSkill.Rank;
        }
    }

    public ElementChangeWithSpeciality(ICharacterWithReadableTalents<IReadOnlyCharacterTalent> oldCharacter, IReadOnlyCharacterTalent newTalent) {
        Id = newTalent.TalentId;
        Speciality = newTalent.Speciality;

        ValueChange = newTalent.HowMany;

        // Talents follow the same rule on HowMany.
        var oldTalent = oldCharacter.GetTalentById(newTalent.TalentId, newTalent.Speciality);
        if (oldTalent != null) {
            ValueChange -= oldTalent.HowMany;
        }
    }

    public string Speciality { get; set; }
}
