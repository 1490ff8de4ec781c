/*
 * Describes the Hand of War trial: its additional text is "None", it grants two talents through
 * the lacking-speciality lookup, and it carries a list of search tags. Every other hook returns
 * null.
 */
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.trials
{
    internal class TheHandOfWarBuilder : TrialsBuilderBase
    {
        
        protected override string GetStepName() => "The Hand of War";

        /// <summary>
        /// This assigns to the step object held by the base rather than returning a value, because
        /// the base reaches it through BuildCustomStepParts.
        /// </summary>
        protected override void BuildAdditionalText() => _stepToBuild.Additional = "None";

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() => null;
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;
        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills() => null;

        /// <summary>
        /// Both talents are fetched by name alone with no subject text, in this order on each
        /// enumeration.
        /// </summary>
        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return GetTalentLackingSpecialityByName("Hatred");
            yield return GetTalentLackingSpecialityByName("Weapon Training");
        }

        /// <summary>
        /// Eleven lower-case tags, yielded in this order, where multi-word tags stay as single
        /// strings.
        /// </summary>
        protected override IEnumerable<string> BuildTags()
        {
            yield return "fighter";
            yield return "warrior";
            yield return "military";
            yield return "general";
            yield return "army";
            yield return "war";
            yield return "veteran";
            yield return "commander";
            yield return "soldier";
            yield return "imperial guard";
            yield return "astra militarum";
        }
    }
}
