/*
 * Collects an elite advance's prerequisites and tests them against the character exposed by an
 * IRequirementsDataSource. Callers fill the public dictionaries or call the Add helpers, then call
 * Check. Check evaluates creation-step, characteristic, skill, talent and talent-group rules in
 * that order and stops at the first rule kind that fails. Every rule kind must pass. Within
 * creation steps, one matching entry is enough, and within each talent group added together, one
 * owned talent is enough. Empty collections pass.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.creationStep;
using CharacterData.data.dto.malignancy;
using CharacterData.data.dto.mutation;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterData.data.enums;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using System.Collections.Generic;
using System.Linq;
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;

namespace CharacterManagementData.logic.elite
{
    public sealed class EliteAdvanceRequirementsChecker
    {
        /// <summary>
        /// Each array is one any-of group: the character must own at least one talent from it, and
        /// every group must be satisfied.
        /// </summary>
        private readonly List<TalentBaseData[]> _talentRequirements = [];
        private readonly IRequirementsDataSource _requirementsDataSource;

        public EliteAdvanceRequirementsChecker(IRequirementsDataSource requirementsDataSource)
        {
            _requirementsDataSource = requirementsDataSource;
            CharacteristicRequirements = new();
            SkillRequirements = new();
            TalentGroupRequirements = new();
            CreationStepRequirements = new();
        }

        private IReadOnlyCharacter<ITalentSet, ICreationStep, ICharacterAptitude, IReadOnlyCharacterCharacteristic, IReadOnlyCharacterSkill, IReadOnlyCharacterTalent, IReadOnlyCharacterTrait, IEliteAdvanceData, IReadOnlyCharacterPower, ICharacterMutation, ICharacterMalignancy, IDisorder> Character => _requirementsDataSource.Character;

        /// <summary>
        /// Maps a characteristic type to its minimum; the character's current Value must be at
        /// least this number.
        /// </summary>
        public Dictionary<CharacteristicType, int> CharacteristicRequirements { get; }
        public Dictionary<SkillBaseData, int> SkillRequirements { get; }
        /// <summary>
        /// Maps a speciality group name to how many talents from that group the character must own
        /// with HowMany above zero.
        /// </summary>
        public Dictionary<string, int> TalentGroupRequirements { get; }
        /// <summary>
        /// Maps a creation stage to the step name expected there; the requirement is met when any
        /// one entry matches.
        /// </summary>
        public Dictionary<CreationStage, string> CreationStepRequirements { get; }

        public void AddSimpleSkillRequirement(SkillType type, int rank = 1, string speciality = null)
        {
            // Indexer assignment replaces an earlier rank for the same skill and speciality
            // instead of throwing, so the last call wins.
            SkillRequirements[new SkillBaseData(type, speciality)] = rank;
        }

        public void AddTalentsRequirement(params string[] talentNames)
        {
            // Names become TalentBaseData without a speciality, and the whole call forms one
            // any-of group; AddTalentsRequirement("A", "B") passes if either talent is owned.
            _talentRequirements.Add(talentNames.Select(n => new TalentBaseData(n)).ToList().ToArray());
        }

        public void AddTalentsRequirement(params TalentBaseData[] talents)
        {
            _talentRequirements.Add(talents);
        }

        public bool Check()
        {
            return CheckCreationStagesRequirements() && CheckCharacteristicRequirements() && CheckSkillRequirements()
                   && CheckTalentRequirements() && CheckTalentGroupRequirements();
        }

        private bool CheckCharacteristicRequirements()
        {
            return CharacteristicRequirements.All(requirementData =>
                _requirementsDataSource.CharacteristicAdapter.GetCharacterCharacteristicByType(requirementData.Key)
                    .Value >= requirementData.Value);
        }

        private bool CheckSkillRequirements()
        {
            return SkillRequirements.All(requirementData =>
            {
                SkillBaseData prerequisite = requirementData.Key;

                // A specialist skill given without a speciality means any speciality in that
                // group; for a required rank of 2, one speciality at rank 2 or more is enough.
                bool containsSpecialistRankRequirement = prerequisite is { IsSpecialist: true, Speciality: null };

                if (containsSpecialistRankRequirement)
                {
                    return _requirementsDataSource.SkillAdapter
                        .GetCharacterSkillsFromSpecialityGroup(prerequisite.Type)
                        .Any(s => s.Rank >= requirementData.Value);
                }

                // A missing skill makes the lookup yield null, and a lifted comparison of null
                // with an int is false, so the requirement fails.
                return _requirementsDataSource.SkillAdapter
                           .GetCharacterSkillByName(prerequisite.Name, prerequisite.Speciality)?.Rank >=
                       requirementData.Value;
            });
        }

        private bool CheckTalentRequirements()
        {
            // A talent counts only when it is found and its HowMany is above zero; a missing
            // talent gives null, which compares as false.
            return _talentRequirements.All(talents => talents.Any(t =>
                _requirementsDataSource.TalentAdapter
                    .GetCharacterTalentByName(t.Name, t.Speciality)?.HowMany > 0));
        }

        private bool CheckTalentGroupRequirements()
        {
            return TalentGroupRequirements.All(requirementData =>
            {
                // Only talents with HowMany above zero count; a requirement of 2 needs two such
                // talents in the group.
                return _requirementsDataSource.TalentAdapter.GetCharacterTalentsFromSpecialityGroup(requirementData.Key)
                    .Where(talent => talent.HowMany > 0).Count() >= requirementData.Value;
            });
        }

        private bool CheckCreationStagesRequirements() =>
            CreationStepRequirements.Count <= 0 || CreationStepRequirements.Any(
                requirementData =>
                {
                    return Character.GetStepByStage(requirementData.Key)?.Name == requirementData.Value;
                });
    }
}
