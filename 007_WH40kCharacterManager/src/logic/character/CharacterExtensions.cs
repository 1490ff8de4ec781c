/*
 * Copies local ids onto an incoming character by matching each entry to the local entry with the
 * same ExternalId. The single extension method walks the listed collections in turn and writes the
 * local entry's Id onto the incoming one. Entries in flat collections with no match get Id 0. For
 * characteristics, skills, talents and powers, the method first matches the parent entry and then
 * matches its plans only within that local parent.
 */
using CharacterData.data.dto;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.power;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.data.dto.trait;
using CharacterManagementData.data.plans.characteristic;
using CharacterManagementData.data.plans.power;
using CharacterManagementData.data.plans.skill;
using CharacterManagementData.data.plans.talent;

namespace WH40kCharacterManager.logic.character;

public static class CharacterExtensions
{
    /// <summary>
    /// Changes mainCharacter in place and only reads localCharacter. If two local entries in one
    /// collection share an ExternalId, SingleOrDefault throws InvalidOperationException.
    /// </summary>
    public static void ImportLocalIds(this SimpleCharacter mainCharacter, SimpleCharacter localCharacter)
    {
        mainCharacter.Id = localCharacter.Id;
        foreach (var step in mainCharacter.CreationSteps)
        { 
            // An entry with no local counterpart gets Id 0. For example, a step with ExternalId 7
            // ends with Id 0 when there is no local step 7.
            step.Id = localCharacter.CreationSteps.SingleOrDefault(s => s.ExternalId == step.ExternalId)?.Id ?? 0;
        }
        foreach (var aptitude in mainCharacter.Aptitudes)
        { 
            aptitude.Id = localCharacter.Aptitudes.SingleOrDefault(a => a.ExternalId == aptitude.ExternalId)?.Id ?? 0;
        }

        foreach (var characteristic in mainCharacter.Characteristics)
        {
            // Despite its name, this holds the local match. When it is null, the characteristic
            // keeps its incoming Id and its plans are left untouched, unlike flat collections such
            // as traits, whose unmatched entries are reset to 0.
            var mainCharacteristic = localCharacter.Characteristics.SingleOrDefault(c => c.ExternalId == characteristic.ExternalId);
            if (mainCharacteristic != null)
            {
                characteristic.Id = mainCharacteristic.Id;
                foreach (var plan in characteristic.Plans)
                {
                    // Plans are searched only within the matched local characteristic, so a plan
                    // whose ExternalId sits under a different local characteristic gets Id 0.
                    plan.Id = mainCharacteristic.Plans.SingleOrDefault(p => p.ExternalId == plan.ExternalId)?.Id ??
                              0;
                }
            }
        }
        foreach (var skill in mainCharacter.Skills)
        {
            var mainSkill = localCharacter.Skills.SingleOrDefault(s => s.ExternalId == skill.ExternalId);
            if (mainSkill != null)
            {
                skill.Id = mainSkill.Id;
                foreach (var plan in skill.Plans)
                {
                    plan.Id = mainSkill.Plans.SingleOrDefault(p => p.ExternalId == plan.ExternalId)?.Id ??
                              0;
                }
            }
        }
        foreach (var talent in mainCharacter.Talents)
        {
            var mainTalent = localCharacter.Talents.SingleOrDefault(t => t.ExternalId == talent.ExternalId);
            if (mainTalent != null)
            {
                talent.Id = mainTalent.Id;
                foreach (var plan in talent.Plans)
                {
                    plan.Id = mainTalent.Plans.SingleOrDefault(p => p.ExternalId == plan.ExternalId)?.Id ??
                              0;
                }
            }
        }

        foreach (var trait in mainCharacter.Traits)
        { 
            trait.Id = localCharacter.Traits.SingleOrDefault(t => t.ExternalId == trait.ExternalId)?.Id ?? 0;
        }
        foreach (var advance in mainCharacter.EliteAdvances)
        { 
            advance.Id = localCharacter.EliteAdvances.SingleOrDefault(a => a.ExternalId == advance.ExternalId)?.Id ?? 0;
        }

        // Powers follow the same two-level parent-then-plans matching as characteristics, skills
        // and talents.
        foreach (var power in mainCharacter.Powers)
        {
            var mainPower = localCharacter.Powers.SingleOrDefault(t => t.ExternalId == power.ExternalId);
            if (mainPower != null)
            {
                power.Id = mainPower.Id;
                foreach (var plan in power.Plans)
                {
                    plan.Id = mainPower.Plans.SingleOrDefault(p => p.ExternalId == plan.ExternalId)?.Id ??
                              0;
                }
            }
        }

        foreach (var mutation in mainCharacter.Mutations)
        { 
            mutation.Id = localCharacter.Mutations.SingleOrDefault(m => m.ExternalId == mutation.ExternalId)?.Id ?? 0;
        }
        foreach (var malignancy in mainCharacter.Malignancies)
        { 
            malignancy.Id = localCharacter.Malignancies.SingleOrDefault(m => m.ExternalId == malignancy.ExternalId)?.Id ?? 0;
        }

        foreach (var disorder in mainCharacter.Disorders)
        {
            // Only Id values are written throughout, and no other field of either character is
            // changed.
            disorder.Id = localCharacter.Disorders.SingleOrDefault(d => d.ExternalId == disorder.ExternalId)?.Id ?? 0;
        }
    }
}
