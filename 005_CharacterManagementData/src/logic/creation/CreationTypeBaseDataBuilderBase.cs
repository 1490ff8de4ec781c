/*
 * Base class for creation type builders. Subclasses supply each piece of data through the abstract
 * Build methods, and the two Get methods assemble those pieces into either the full base data or
 * the lighter base data. Neither result is cached, so each Get call runs the Build methods again
 * and produces new objects.
 */
using CharacterData.data.dto;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.characteristic;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.logic.creation.builder;
using CharacterManagementData.logic.elite;
using System.Collections.Immutable;

namespace CharacterManagementData.logic.creation
{
    public abstract class CreationTypeBaseDataBuilderBase
    {
        public abstract string GetTypeName();
        public abstract string BuildLabel();
        public abstract int BuildStartingXp();
        public abstract IEnumerable<CreationStage> BuildStages();
        public abstract CharacteristicGenerationData BuildCharacteristicGenerationData();
        protected abstract IEnumerable<TalentSet> BuildPossibleTalentSets();
        /// <summary>
        /// CreationTypeData labels must not be same, so lables can acturally differ only when used credits conversion differs.
        /// </summary>
        protected abstract string BuildRandomCharacteristicLabel();
        /// <summary>
        /// CreationTypeData labels must not be same, so lables can acturally differ only when used credits conversion differs.
        /// </summary>
        protected abstract string BuildExternalCharacteristicLabel();
        public abstract IPsykerAdvanceFactory BuildPsykerFactory();

        /// <summary>
        /// Gives the complete data, including stages, possible talent sets and the two
        /// characteristic labels. The sequences from BuildStages and BuildPossibleTalentSets are
        /// enumerated here and copied into immutable collections.
        /// </summary>
        public CreationTypeFullBaseData GetCreationTypeFullBaseData()
        {
            return new(BuildCharacteristicGenerationData())
            {
                Name = GetTypeName(),
                Label = BuildLabel(),
                RandomCharacteristicLabel = BuildRandomCharacteristicLabel(),
                ExternalCharacteristicLabel = BuildExternalCharacteristicLabel(),
                StartingXp = BuildStartingXp(),
                PossibleTalentSets = BuildPossibleTalentSets().ToImmutableArray(),
                Stages = BuildStages().ToImmutableList()
            };
        }

        /// <summary>
        /// Fills only the name, label, starting XP and the influence flag. The whole characteristic
        /// generation data is still built, only to read its UseInfluence value.
        /// </summary>
        public CreationTypeBaseData GetCreationTypeBaseData()
        {
            return new(BuildCharacteristicGenerationData().UseInfluence)
            {
                Name = GetTypeName(),
                Label = BuildLabel(),
                StartingXp = BuildStartingXp()
            };
        }
    }
}
