/*
 * Defines the Xenophile lure step on LureBuilderBase. Its Additional text is "None", and it offers
 * no skill or talent choices and forces none. Its only grants are speciality entries for
 * Speak_Language and the Peer talent, built through the LackingSpeciality helpers, plus four tags.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.creation.step;
using System.Collections.Generic;

namespace CharacterManagementData.logic.lure
{
    internal class XenophileBuilder : LureBuilderBase
    {

        protected override string GetStepName() => "Xenophile";

        protected override void BuildAdditionalText() => _stepToBuild.Additional = "None";

        protected override IEnumerable<SkillBaseData[]> BuildChoiceSkills() => null;

        /// <summary>
        /// Sealed, so subclasses of this builder keep null talent choices.
        /// </summary>
        protected sealed override IEnumerable<IOneOrMoreTalents[]> BuildChoiceTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildForcedSkills() => null;

        protected override IEnumerable<TalentBaseData> BuildForcedTalents() => null;

        protected override IEnumerable<SkillBaseData> BuildSpecialitySkills()
        {
            yield return GetSkillLackingSpecialityByType(SkillType.Speak_Language);
        }

        protected override IEnumerable<TalentBaseData> BuildSpecialityTalents()
        {
            yield return GetTalentLackingSpecialityByName("Peer", true);
        }

        protected override IEnumerable<string> BuildTags()
        {
            yield return "xenos";

            yield return "renegade";
            yield return "blasphemous";
            yield return "profane";
        }
    }
}
