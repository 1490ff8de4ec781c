/*
 * Builds one divination creation step as a template: a subclass supplies the name, description and
 * optional modifier sets, and GetStep assembles them into a new CommonCreationStepChoicesSet. A
 * null from any builder is swapped for a shared empty modifier or an empty sequence, so the
 * modifier slots and lists are filled even when a subclass has nothing to add. Three virtual hooks
 * default to no fate change, no random Malignancy and no Disorder restriction.
 */
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.divinations;

public abstract class DivinationBuilderBase
{
    protected abstract string GetName();
    protected abstract string GetDescription();
    protected abstract AlternativeCharacteristicModifier<SkillBaseData>? BuildAlternativeCharacteristicModifierForSkill();
    protected abstract AlternativeCharacteristicModifier<TalentBaseData>? BuildAlternativeCharacteristicModifierForTalent();
    protected abstract IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers();
    protected abstract IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers();

    /// <summary>
    /// Each call builds a fresh step and runs every builder again, so results are not shared
    /// between calls. DivinationsFactory calls this once per divination and caches the output.
    /// </summary>
    public CommonCreationStepChoicesSet GetStep()
    {
        CommonCreationStepChoicesSet result = new(GetName())
        {
            Bonus = GetDescription(),
            FateModifier = BuildFateModifier()
        };
        
        // Subclasses without a skill or talent fallback return null, and the shared Empty
        // instances take their place.
        result.AlternativeCharacteristicModifierForSkill =
            BuildAlternativeCharacteristicModifierForSkill() ??
            CommonCreationStepChoicesSet.EmptyAlternativeCharacteristicModifierForSkill;
        result.AlternativeCharacteristicModifierForTalent =
            BuildAlternativeCharacteristicModifierForTalent() ??
            CommonCreationStepChoicesSet.EmptyAlternativeCharacteristicModifierForTalent;

        result.GivesRandomMalignancy = BuildIfGivesRandomMalignancy();
        result.RestrictionsForDisorderToChoose = BuildRestrictionsForDisorderToChoose();
        
        // Appends rather than replaces, so anything the manager already holds stays. An
        // iterator-based subclass is enumerated here, once.
        result.CharacteristicModifierManager.ForcedElements.AddRange(
            BuildForcedCharacteristicModifiers()
            ?? []);
        result.CharacteristicModifierManager.ChoiceElements.AddRange(
            BuildChoiceCharacteristicModifiers()
            ?? []);

        return result;
    }

    /// <summary>
    /// Overridable hooks. None of the divination classes shown here overrides them.
    /// </summary>
    protected virtual int? BuildFateModifier() => null;
    
    protected virtual bool BuildIfGivesRandomMalignancy() => false;
    protected virtual DisorderRestrictions? BuildRestrictionsForDisorderToChoose() => null;
}
