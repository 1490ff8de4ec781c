/*
 * Assembles one character-creation step description: a subclass supplies each piece through the
 * abstract Build methods, and GetStep first runs PrepareCommonStep, which creates a fresh
 * CommonCreationStepChoicesSet and fills its managers, then calls BuildCustomStepParts to adjust
 * that same object. Null results from the Build methods become empty collections, so subclasses
 * may return null for anything they do not grant. CommonCreationStepChoicesSet holds the result
 * and, through GetChosenStepBaseData, turns it into the name and bonus text of the chosen step.
 */
using CharacterData.data.enums;
using CharacterManagementData.data.dto;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.data.dto.creation;
using CharacterManagementData.data.enums;
using CharacterManagementData.logic.characteristics;
using CharacterManagementData.logic.common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CharacterManagementData.logic.creation.step
{
    public abstract class CommonCreationStepBuilder
    {
        /// <summary>
        /// Holds null until PrepareCommonStep runs, so custom parts must only touch it after that
        /// call, as GetStep does.
        /// </summary>
        protected CommonCreationStepChoicesSet _stepToBuild = default!;

        protected abstract string GetStepName();
        protected abstract bool BuildProvidesWoundsRoll();
        protected abstract IEnumerable<int>? BuildFateThresholds();

        protected abstract IEnumerable<SkillBaseData>? BuildForcedSkills();
        protected abstract IEnumerable<SkillBaseData>? BuildSpecialitySkills();
        protected abstract IEnumerable<SkillBaseData[]>? BuildChoiceSkills();

        protected abstract IEnumerable<TalentBaseData>? BuildForcedTalents();
        protected abstract IEnumerable<TalentBaseData>? BuildSpecialityTalents();
        protected abstract IEnumerable<IOneOrMoreTalents[]>? BuildChoiceTalents();

        protected abstract IEnumerable<AptitudeBaseData>? BuildForcedAptitudes();
        protected abstract IEnumerable<AptitudeBaseData[]>? BuildChoiceAptitudes();

        protected abstract IEnumerable<TraitBaseData>? BuildForcedTraits();
        protected abstract IEnumerable<TraitBaseData[]>? BuildChoiceTraits();

        protected abstract IEnumerable<CharacteristicModifierData>? BuildForcedCharacteristicModifiers();
        protected abstract IEnumerable<CharacteristicModifierData[]>? BuildChoiceCharacteristicModifiers();

        protected abstract CreationPointsData BuildCreationPointsData();

        protected abstract RollType BuildMutationRollType();
        protected abstract int[] BuildXpCosts();

        protected abstract IEnumerable<string>? BuildTags();

        // Should strive to keep it minimalistic, use as last resort (or for generic (non-standard) and date changing steps)
        protected abstract void BuildCustomStepParts();

        /// <summary>
        /// Each call builds a new set, so results of earlier calls are not shared or altered by
        /// later ones.
        /// </summary>
        public CommonCreationStepChoicesSet GetStep()
        {
            PrepareCommonStep();
            // Runs after the common preparation so custom code can read or overwrite any value
            // already set on the step.
            BuildCustomStepParts();
            return _stepToBuild;
        }

        protected void PrepareCommonStep()
        {
            _stepToBuild = new CommonCreationStepChoicesSet(GetStepName())
            {
                ProvidesWoundRoll = BuildProvidesWoundsRoll(),
                FateThresholds = BuildFateThresholds()?.ToArray(),
                CreationPointsData = BuildCreationPointsData(),
                MutationRollType = BuildMutationRollType(),
                GivesRandomMalignancy = BuildIfGivesRandomMalignancy(),
                XpCosts = BuildXpCosts() ?? new int[1]
            };

            // Every list below receives an empty array when its Build method returns null, so
            // AddRange never gets a null argument.
            _stepToBuild.SkillManager.ForcedElements.AddRange(BuildForcedSkills() ?? Array.Empty<SkillBaseData>());
            _stepToBuild.SkillManager.SpecialityElements.AddRange(BuildSpecialitySkills() ?? Array.Empty<SkillBaseData>());
            _stepToBuild.SkillManager.ChoiceElements.AddRange(BuildChoiceSkills() ?? Array.Empty<SkillBaseData[]>());

            _stepToBuild.TalentManager.ForcedElements.AddRange(BuildForcedTalents() ?? Array.Empty<TalentBaseData>());
            _stepToBuild.TalentManager.SpecialityElements.AddRange(BuildSpecialityTalents() ?? Array.Empty<TalentBaseData>());
            _stepToBuild.TalentManager.ChoiceElements.AddRange(BuildChoiceTalents() ?? Array.Empty<IOneOrMoreTalents[]>());

            _stepToBuild.AptitudeManager.ForcedElements.AddRange(BuildForcedAptitudes() ?? Array.Empty<AptitudeBaseData>());
            _stepToBuild.AptitudeManager.ChoiceElements.AddRange(BuildChoiceAptitudes() ?? Array.Empty<AptitudeBaseData[]>());

            _stepToBuild.TraitManager.ForcedElements.AddRange(BuildForcedTraits() ?? Array.Empty<TraitBaseData>());
            _stepToBuild.TraitManager.ChoiceElements.AddRange(BuildChoiceTraits() ?? Array.Empty<TraitBaseData[]>());

            _stepToBuild.CharacteristicModifierManager.ForcedElements.AddRange(BuildForcedCharacteristicModifiers() ?? Array.Empty<CharacteristicModifierData>());
            _stepToBuild.CharacteristicModifierManager.ChoiceElements.AddRange(BuildChoiceCharacteristicModifiers() ?? Array.Empty<CharacteristicModifierData[]>());
            // The limit comes from a virtual method that returns 1 unless a subclass overrides it.
            _stepToBuild.CharacteristicModifierManager.ChoiceElementsLimit = BuildChoiceCharacteristicModifiersLimit();

            _stepToBuild.Tags.AddRange(BuildTags() ?? Array.Empty<string>());
        }

        /// <summary>
        /// Gives a skill with no speciality yet, marked as needing one to be picked later.
        /// </summary>
        protected static SkillBaseData GetSkillLackingSpecialityByType(SkillType type)
        {
            return new SkillBaseData(type, withRequirementToGetSpeciality: true);
        }

        /// <summary>
        /// Example: type, null, "X" uses "X" as the speciality and sets the requirement flag; with
        /// neither value given, the flag is false.
        /// </summary>
        protected static SkillBaseData GetSkillByType(SkillType type, string? speciality = null, string? language = null)
        {
            // A language is used only when no speciality was passed; a given speciality wins.
            speciality ??= language;
            return new SkillBaseData(type, speciality, withRequirementToGetSpeciality: !string.IsNullOrEmpty(speciality));
        }

        protected static TalentBaseData GetTalentLackingSpecialityByName(string name, bool canBeMultiple = false, bool forceSpeciality = true, bool isBase = false)
        {
            return new TalentBaseData(name, null, canBeMultiple, forceSpeciality);
        }

        /// <summary>
        /// The speciality flag is resolved in order: forceSpeciality if given, else
        /// mustProvideSpecialization if given, else true only when a non-empty speciality was
        /// passed.
        /// </summary>
        protected static TalentBaseData GetTalentByName(string name, string? speciality = null, bool canBeMultiple = false, bool? forceSpeciality = null, bool? mustProvideSpecialization = null, bool isMandatory = false)
        {
            return new TalentBaseData(name, speciality, canBeMultiple, forceSpeciality ?? mustProvideSpecialization ?? !string.IsNullOrEmpty(speciality));
        }

        /// <summary>
        /// Default of one choice among the characteristic modifier choice groups; subclasses
        /// override to allow more.
        /// </summary>
        protected virtual int BuildChoiceCharacteristicModifiersLimit()
        {
            return 1;
        }

        /// <summary>
        /// Steps give no random malignancy unless a subclass overrides this.
        /// </summary>
        protected virtual bool BuildIfGivesRandomMalignancy()
        {
            return false;
        }
    }

    public class CommonCreationStepChoicesSet
    {
        /// <summary>
        /// Shared static instances, so every new set points at the same empty modifier object until
        /// one is assigned.
        /// </summary>
        public static readonly AlternativeCharacteristicModifier<TalentBaseData> EmptyAlternativeCharacteristicModifierForTalent = new(TalentBaseData.Empty);
        public static readonly AlternativeCharacteristicModifier<SkillBaseData> EmptyAlternativeCharacteristicModifierForSkill = new(SkillBaseData.Empty);
        /// <summary>
        /// Token inside Bonus that GetChosenStepBaseData swaps for the picked entry of
        /// BonusChoices.
        /// </summary>
        public static string BonusChoicePlaceholder { get => "$$BONUS_CHOICE$$"; }

        public CommonCreationStepChoicesSet(string name)
        {
            Name = name;
            AptitudeManager = new();
            SkillManager = new();
            TalentManager = new();
            TraitManager = new();
            CharacteristicModifierManager = new();

            AlternativeCharacteristicModifierForTalent = EmptyAlternativeCharacteristicModifierForTalent;
            AlternativeCharacteristicModifierForSkill = EmptyAlternativeCharacteristicModifierForSkill;

            CreationPointsData = CreationPointsData.Empty;
            XpCosts = new int[1];

            Tags = new();
        }

        public string Name { get; }
        public string? Bonus { get; set; }
        public int? WoundsModifier { get; set; }
        public bool ProvidesWoundRoll { get; set; }
        public int? FateModifier { get; set; }
        public int[]? FateThresholds { get; set; }
        public ElementsToReceiveManager<AptitudeBaseData> AptitudeManager { get; }
        public SpecialistElementsToReceiveManager<SkillBaseData> SkillManager { get; }
        public SpecialistElementsToReceiveManager<IOneOrMoreTalents> TalentManager { get; }
        public ElementsToReceiveManager<TraitBaseData> TraitManager { get; }
        public ElementsToReceiveManager<CharacteristicModifierData> CharacteristicModifierManager { get; }
        public AlternativeCharacteristicModifier<TalentBaseData> AlternativeCharacteristicModifierForTalent { get; set; }
        public AlternativeCharacteristicModifier<SkillBaseData> AlternativeCharacteristicModifierForSkill { get; set; }
        public CreationPointsData CreationPointsData { get; set; }
        public List<string>? BonusChoices { get; set; }
        public string? Additional { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public RollType MutationRollType { get; set; }
        /// <summary>
        /// The enum itself is ignored by the JSON serializer; this read-only string carries its
        /// name instead.
        /// </summary>
        public string MutationRoll => MutationRollType.ToString();
        public bool GivesRandomMalignancy { get; set; }
        public DisorderRestrictions? RestrictionsForDisorderToChoose { get; set; }
        public int[] XpCosts { get; set; }
        public StandardAvailableStepChoicesRequest? RestrictOtherStepChoicesData { get; set; }

        [System.Text.Json.Serialization.JsonIgnore]
        public List<string> Tags { get; }

        /// <summary>
        /// Example: Bonus "Gain $$BONUS_CHOICE$$", BonusChoices ["A","B"], index 1 gives "Gain B";
        /// without choices or index the raw Bonus is kept, and an index outside the list throws.
        /// </summary>
        public CreationStepBaseData GetChosenStepBaseData(int? chosenBonusIndex = null)
        {
            string? bonus = BonusChoices != null && chosenBonusIndex != null ? Bonus?.Replace(BonusChoicePlaceholder, BonusChoices?[chosenBonusIndex.Value]) : Bonus;
            return new CreationStepBaseData(Name, bonus);
        }
    }
}
