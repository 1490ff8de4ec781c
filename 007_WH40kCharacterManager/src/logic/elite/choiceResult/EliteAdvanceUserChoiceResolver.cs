/*
 * Applies one set of elite advance results to a character through an adapter and asks the owner's
 * handlers for every open choice. Steps run in a fixed order: advance state, XP thresholds and
 * corruption first, then aptitudes, characteristics, skills, talents, traits and powers. A
 * subclass hook follows, and last comes any triggered or chosen advance, whose own results go back
 * through ResolveChoiceAsync recursively. Choice lists are emptied once handled, while mandatory
 * lists are left as they came.
 */
using CharacterData.data.dto.aptitude;
using CharacterData.data.dto.characteristic;
using CharacterData.data.dto.power;
using CharacterData.data.dto.skill;
using CharacterData.data.dto.talent;
using CharacterData.data.dto.trait;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.power;
using CharacterManagementData.io.skill;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic;
using CharacterManagementData.logic.common;
using CharacterManagementData.logic.elite;
using CharacterManagementData.logic.elite.choiceResult;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.aptitude;
using WH40kCharacterManager.logic.character.state;

namespace WH40kCharacterManager.logic.elite.choiceResult;

/// <summary>
/// Gives the character everything an elite advance grants and asks the user (through the owner's choice handlers)
/// for what is left to choose: aptitudes, talents, skill specialities, a characteristic for the elite bonus, an advance.
/// The choices made are taken out of the results set.
/// </summary>
public abstract class EliteAdvanceUserChoiceResolver<CharacteristicDto, SkillDto, TalentDto, PowerDto, TalentSource, PowerSource>
    : IEliteAdvanceChoiceResolver<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto>
    where CharacteristicDto : ICharacterCharacteristic, IReadOnlyCharacterCharacteristicWithName
    where SkillDto : ICharacterSkill
    where TalentDto : ICharacterTalent
    where PowerDto : ICharacterPower
    where TalentSource : ICharacterTalentSource<StandaloneTalent, TalentDto>
    where PowerSource : ICharacterPowerSource<StandalonePower, PowerDto>
{
    /// <summary>
    /// One elite bonus; e.g. value 35, minimum 30, EliteBonus 0 becomes 40, 35, 1.
    /// </summary>
    private const int EliteBonusValue = 5;

    private readonly IStaticCharacterRelatedDataProvider _staticCharacterRelatedDataProvider;
    private readonly ICharacterSkillSource<ISkill, SkillDto> _skillSource;
    private readonly IPsykerAdvanceFactory _psykerAdvanceFactory;
    private readonly CharacterOwnerChoiceHandlers _choiceHandlers;

    protected EliteAdvanceUserChoiceResolver(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
        ICharacterSkillSource<ISkill, SkillDto> skillSource, PowerSource powerSource, TalentSource talentSource,
        IRequirementsDataSource requirementsDataSource, IPsykerAdvanceFactory psykerAdvanceFactory,
        CharacterOwnerChoiceHandlers choiceHandlers)
    {
        _staticCharacterRelatedDataProvider = staticCharacterRelatedDataProvider;
        _skillSource = skillSource;
        PowerSourceOfCharacter = powerSource;
        TalentSourceOfCharacter = talentSource;
        RequirementsDataSource = requirementsDataSource;
        _psykerAdvanceFactory = psykerAdvanceFactory;
        _choiceHandlers = choiceHandlers;
    }

    protected PowerSource PowerSourceOfCharacter { get; }

    protected TalentSource TalentSourceOfCharacter { get; }

    protected IRequirementsDataSource RequirementsDataSource { get; }

    public async Task ResolveChoiceAsync(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        // A null set does nothing, which also ends a recursion whose advance yields no results.
        if (resultsSet == null)
        {
            return;
        }

        // A deactivated advance is switched off only if the character already holds it.
        if (resultsSet.DeactivatedEliteAdvance is { } deactivated
            && characterAdapter.GetCharacterAdvanceByType(deactivated) is { } deactivatedData)
        {
            deactivatedData.Active = false;
        }

        // An advance the character already holds is updated in place rather than added again, so
        // each type appears at most once.
        if (resultsSet.EliteAdvanceData is { } taken && characterAdapter.GetCharacterAdvanceByType(taken.Type) is { } heldData)
        {
            heldData.Active = taken.Active;
            heldData.Threshold = taken.Threshold;
        }
        else if (resultsSet.EliteAdvanceData != null)
        {
            characterAdapter.AddEliteAdvance(resultsSet.EliteAdvanceData);
        }

        // Raises the threshold count by exactly one, however many thresholds the advance implies.
        if (resultsSet.BumpXpThresholds)
        {
            characterAdapter.XpThresholds++;
        }

        characterAdapter.Corruption += resultsSet.Corruption;

        // Aptitudes are awaited first because clearing plans and mandatory aptitudes may ask the
        // user before anything else changes.
        await HandleAptitudesAsync(characterAdapter, resultsSet);
        HandleCharacteristics(characterAdapter, resultsSet);
        HandleSkills(characterAdapter, resultsSet);
        HandleTalents(characterAdapter, resultsSet);

        // A trait the static source cannot find (null) is skipped silently.
        foreach (var traitData in resultsSet.TraitsData)
        {
            var trait = _staticCharacterRelatedDataProvider.TraitSource.GetCharacterTraitByType(traitData.Type,
                traitData.HowMany, traitData.CharacteristicId);
            if (trait != null)
            {
                characterAdapter.AddTrait(trait);
            }
        }

        // Every granted power is set to count one with minimum one; an already held power is not
        // checked for and is added again.
        foreach (var powerName in resultsSet.PowersData)
        {
            var power = PowerSourceOfCharacter.GetCharacterPowerByName(powerName);
            power.HowMany = 1;
            power.MinimumHowMany = 1;
            characterAdapter.AddPower(power);
        }

        // Runs before nested advances so that their talents and powers come from the refreshed
        // sources.
        AdjustTalentAndPowerSourceIfNecessary();

        await HandleEliteAdvancesAsync(characterAdapter, resultsSet);
    }

    protected abstract void AdjustTalentAndPowerSourceIfNecessary();

    private async Task HandleAptitudesAsync(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        if (resultsSet.DiscardOldAptitudes)
        {
            // the XP costs of the plans were reckoned with the old aptitudes
            characterAdapter.ClearPlans();
        }

        // A fresh generator for each results set, using the static aptitude source and the owner's
        // aptitude handler.
        AptitudeGenerator aptitudeGenerator = new(_staticCharacterRelatedDataProvider.AptitudeSource,
            _choiceHandlers.AptitudeChoiceHandler);
        await aptitudeGenerator.HandleMandatoryAptitudesAsync(characterAdapter.CharacterWithAptitudes, resultsSet);
        aptitudeGenerator.HandleChoiceAptitudes(characterAdapter.CharacterWithAptitudes, resultsSet.ChoiceAptitudesData);
        // Only the choice list is emptied; the set's mandatory aptitude data stays as it was.
        resultsSet.ChoiceAptitudesData = [];
    }

    private void HandleCharacteristics(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        // Value and minimum move together; e.g. +5 on value 30, minimum 25 gives 35, 30, and a
        // negative modifier lowers both.
        foreach (var modifier in resultsSet.MandatoryCharacteristicsModifiers)
        {
            var characteristic = characterAdapter.GetCharacterCharacteristicByType(modifier.Type);
            characteristic.Value += modifier.Value;
            characteristic.MinimumValue += modifier.Value;
        }

        // The minimum is set outright and may drop; the value only rises. E.g. value 28 with a
        // forced 30 gives 30/30, and value 40 stays 40 with minimum 30.
        foreach (var minimum in resultsSet.ForcedCharacteristicMinimumValues)
        {
            var characteristic = characterAdapter.GetCharacterCharacteristicByType(minimum.Type);
            characteristic.MinimumValue = minimum.Value;
            characteristic.Value = Math.Max(characteristic.Value, minimum.Value);
        }

        // Nothing to choose; the list is already empty, so there is nothing to clear.
        if (resultsSet.ChoiceCharacteristicsData.Count == 0)
        {
            return;
        }

        // The handler sees only the character's characteristics whose id is in the choice list.
        var choices = characterAdapter.CharacterCharacteristics
            .Where(c => resultsSet.ChoiceCharacteristicsData.Contains(c.CharacteristicId)).ToList();
        var chosen = _choiceHandlers.CharacteristicChoiceHandler.GetChosenCharacteristic(choices);
        // A null answer gives no bonus, but the choice is still cleared below.
        if (chosen != null)
        {
            chosen.EliteBonus++;
            chosen.Value += EliteBonusValue;
            chosen.MinimumValue += EliteBonusValue;
        }

        resultsSet.ChoiceCharacteristicsData = [];
    }

    private void HandleSkills(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        foreach (var skillData in resultsSet.MandatorySkillsData)
        {
            // An editable speciality comes from the user, otherwise the fixed one from the data;
            // both paths go through GiveSkill.
            string? speciality = skillData.HasEditableSpeciality
                ? _choiceHandlers.SkillSpecialityChoiceHandler.GetChosenSkillSpeciality()
                : skillData.Speciality;
            GiveSkill(characterAdapter, skillData, speciality);
        }

        foreach (var skillData in resultsSet.SpecialitySkillsData)
        {
            string? speciality = _choiceHandlers.SkillSpecialityChoiceHandler.GetChosenSkillSpeciality();
            // A null or empty speciality skips that skill, so the user can decline it.
            if (!string.IsNullOrEmpty(speciality))
            {
                GiveSkill(characterAdapter, skillData, speciality);
            }
        }

        // Speciality skills are cleared, while mandatory skills stay in the set.
        resultsSet.SpecialitySkillsData = [];
    }

    private void GiveSkill(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        SkillBaseData skillData, string? speciality)
    {
        // Skills are matched by name and speciality; a held one gains a rank and a minimum rank,
        // e.g. rank 2, minimum 1 becomes 3, 2.
        var characterSkill = characterAdapter.GetCharacterSkill(skillData.Name, speciality);
        if (characterSkill != null)
        {
            characterSkill.Rank++;
            characterSkill.MinimumRank++;
            return;
        }

        // A new skill starts at rank 1, minimum 1.
        var newSkill = _skillSource.GetCharacterSkillByType(skillData.Type, speciality);
        newSkill.Rank = 1;
        newSkill.MinimumRank = 1;
        characterAdapter.AddSkill(newSkill);
    }

    private void HandleTalents(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        // Talents with an editable speciality are held back and offered to the handler together
        // with the choice groups; all others are given at once.
        SpecialistElementsToReceiveManager<IOneOrMoreTalents> talentManager = new();
        foreach (var talentData in resultsSet.MandatoryTalentsData)
        {
            if (talentData.HasEditableSpeciality)
            {
                talentManager.SpecialityElements.Add(talentData);
            }
            else
            {
                GiveTalent(characterAdapter, talentData);
            }
        }

        // Each choice group becomes an array of IOneOrMoreTalents, one entry per group.
        talentManager.ChoiceElements.AddRange(resultsSet.ChoiceTalentsData.Select(c => c.Cast<IOneOrMoreTalents>().ToArray()));
        // The handler is asked only when there is a speciality talent or a choice group.
        if (talentManager.AreThereAnyElements())
        {
            foreach (var talentData in _choiceHandlers.TalentChoiceHandler.GetChosenTalents(talentManager))
            {
                GiveTalent(characterAdapter, talentData);
            }
        }

        resultsSet.ChoiceTalentsData = [];
    }

    private void GiveTalent(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        TalentBaseData talentData)
    {
        // A missing talent is added with count 1, minimum 1; a held one goes up by one if it can
        // be taken more than once, otherwise it is raised to at least 1.
        var characterTalent = characterAdapter.GetCharacterTalent(talentData);
        if (characterTalent == null)
        {
            var newTalent = TalentSourceOfCharacter.GetCharacterTalentByBaseData(talentData);
            newTalent.HowMany = 1;
            newTalent.MinimumHowMany = 1;
            characterAdapter.AddTalent(newTalent);
            return;
        }

        // E.g. HowMany 2, multiple, gives 3; not multiple, HowMany 0 gives 1 and 2 stays 2.
        characterTalent.HowMany = talentData.CanBeMultiple ? characterTalent.HowMany + 1 : Math.Max(characterTalent.HowMany, 1);
        // The minimum follows the new count, so granted copies cannot be removed.
        characterTalent.MinimumHowMany = characterTalent.HowMany;
    }

    private async Task HandleEliteAdvancesAsync(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        EliteAdvanceChoiceResultsSet resultsSet)
    {
        // A triggered advance is resolved only if the character does not hold it already.
        if (resultsSet.TriggeredEliteAdvance is { } triggered && characterAdapter.GetCharacterAdvanceByType(triggered) == null)
        {
            await ResolveAdvanceAsync(characterAdapter, triggered);
        }

        if (resultsSet.ChoiceEliteAdvancesData.Count > 0)
        {
            // The list is emptied before the nested resolution is awaited.
            var chosen = _choiceHandlers.EliteAdvanceChoiceHandler.GetChosenEliteAdvanceType(resultsSet.ChoiceEliteAdvancesData);
            resultsSet.ChoiceEliteAdvancesData = [];
            await ResolveAdvanceAsync(characterAdapter, chosen);
        }
    }

    private async Task ResolveAdvanceAsync(
        IEliteAdvanceCharacterAdapter<ExtendedCharacterAptitude, CharacteristicDto, SkillDto, TalentDto, ExtendedCharacterTrait, PowerDto> characterAdapter,
        CharacterData.data.enums.EliteAdvanceType type)
    {
        // Creates the advance for the type, applies its choice changes against the requirements
        // data, and feeds the results back into ResolveChoiceAsync; null results end the chain.
        var advance = EliteAdvance.CreateNewAdvance(type, RequirementsDataSource, _psykerAdvanceFactory);
        var advanceResults = advance.ApplyChoiceChanges(RequirementsDataSource);
        if (advanceResults != null)
        {
            await ResolveChoiceAsync(characterAdapter, advanceResults);
        }
    }
}
