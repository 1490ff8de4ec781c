/*
 * Defines the standard "Rivals" trial. It has no skills and no forced talents, gives two talents
 * through the speciality hook (Hatred and Peer), and records an enemy in the additional text.
 * Unlike the other builders shown, it is public and sealed, and the Obrivel factory uses
 * ObrivelRivalsBuilder in its place.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    public sealed class RivalsBuilder : TrialsBuilderBase
    {
        protected override string GetStepName()
        {
            return "Rivals";
        }

        protected override void BuildAdditionalText()
        {
            _stepToBuild.Additional = "You gain an Enemy in the form of Rival House";
        }

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills()
        {
            return null;
        }

        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildForcedTalents()
        {
            return null;
        }

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            return null;
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            // Yields the two talents in order, and each lookup runs only when enumeration reaches
            // it; the Peer lookup on the next line adds a true argument.
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Hatred");
            yield return CommonCreationStepBuilder.GetTalentLackingSpecialityByName("Peer", true);
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "enemy";
            yield return "opponent";
            yield return "adversary";
        }
    }
}
