/*
 * Base for elite advances that build their own result set. ApplyChoiceChanges decides whether
 * fresh EliteAdvanceData is needed. It then always hands the set, which may be null, to the
 * subclass's ApplySpecificChoiceChanges.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.enums;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.logic.elite.choiceResult;
using System;
using System.Linq;

namespace CharacterManagementData.logic.elite
{
    public abstract class SelfSavedEliteAdvance : EliteAdvance
    {
        public virtual bool ActiveAtStart { get; } = true;

        protected SelfSavedEliteAdvance(EliteAdvanceType type, int xpCost, IRequirementsDataSource requirementsDataSource) : base(type, xpCost, requirementsDataSource)
        {
        }

        public abstract EliteAdvanceChoiceResultsSet? ApplySpecificChoiceChanges(
            IRequirementsDataSource requirementsDataSource, EliteAdvanceChoiceResultsSet resultsSet);

        public sealed override EliteAdvanceChoiceResultsSet? ApplyChoiceChanges(
            IRequirementsDataSource requirementsDataSource)
        {
            EliteAdvanceChoiceResultsSet? resultsSet = null;

            // No new data is created when an advance of this type exists and either that advance
            // is active with the threshold unimportant, or this advance starts inactive. When
            // IsThresholdImportant and ActiveAtStart are both true, a new entry is created every
            // time.
            if (requirementsDataSource.Character.EliteAdvances.Any(advance => advance.Type == Type && ((advance.Active && !IsThresholdImportant) || !ActiveAtStart)) == false)
            {
                resultsSet = new();

                // The threshold is copied from the character's XpThresholds only for advances that
                // are active and threshold-sensitive; all others get null.
                resultsSet.EliteAdvanceData = new(Type) { Active = ActiveAtStart, Threshold = IsThresholdImportant && ActiveAtStart ? requirementsDataSource.Character.XpThresholds : null };
            }

            return ApplySpecificChoiceChanges(requirementsDataSource, resultsSet);
        }
    }
}
