/*
 * Orders skills by the XP cost of their first rank, cheapest first, and falls back to the base
 * name comparison when those costs are equal.
 */
using CharacterData.logic.skill;
using CharacterManagementData.data.dto.skill;
using CharacterManagementData.logic;
using CharacterManagementData.logic.skill;

namespace WH40kCharacterManager.logic.skill
{
    public sealed class SkillsCostComparer : SkillsNameComparer<ISkillWithAptitudes>
    {
        private readonly IRequirementsDataSource _requirementsDataSource;

        public SkillsCostComparer(IRequirementsDataSource requirementsDataSource)
        {
            _requirementsDataSource = requirementsDataSource;
        }

        protected override int CompareNotNull(ISkillWithAptitudes first, ISkillWithAptitudes second)
        {
            // Index 0 is the cost of rank 1, and only this entry decides the order, so two skills
            // with the same first-rank cost compare by name even if their later ranks differ.
            int firstValue = SkillXpManager.GetRankXpCosts(first, _requirementsDataSource)[0];
            int secondValue = SkillXpManager.GetRankXpCosts(second, _requirementsDataSource)[0];
                
            if (firstValue > secondValue)
            {
                return 1;
            }
            if (firstValue < secondValue)
            {
                return -1;
            }
            return base.CompareNotNull(first, second);
        }
    }
}
