/*
 * Turns the talents granted by creation steps into character talents. GenerateWithDuplicates takes
 * every talent from every standard stage output, resolves each one through the talent source and
 * adds it with a count of one, so the same talent can be added more than once. HandleDuplicates
 * then merges talents that share an id and speciality into the first of them, and raises its count
 * only when the talent can be taken multiple times.
 */
using CharacterData.data.dto.character.interfaces.talent;
using CharacterData.data.dto.talent;
using CharacterManagementData.data.dto.character;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.talent;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.talent;

public sealed class TalentGenerator : ITalentGenerator
{
    private readonly
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>
        _talentSource;

    public TalentGenerator(
        ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent> talentSource)
    {
        _talentSource = talentSource;
    }

    public void GenerateWithDuplicates(
        IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent> character,
        ICreationStepsStorage creationStepsStorage)
    {
        // Each entry in an output's Talents is expanded with AsEnumerable, so every talent of
        // every group is resolved and added, one call per talent.
        foreach (ExtendedCharacterTalent talent in creationStepsStorage.GetAllStandardCreationStageOutputs()
                     .SelectMany(o => o.Talents.SelectMany(t => t.AsEnumerable()))
                     .Select(GetTalentByBaseData))
        {
            AddTalentToCharacter(talent, character);
        }
    }

    public ExtendedCharacterTalent GetTalentByBaseData(
        TalentBaseData baseData)
    {
        return _talentSource.GetCharacterTalentByBaseData(baseData);
    }

    public void AddTalentToCharacter(
        ExtendedCharacterTalent talent,
        IEditableCharacterWithNamesAndTalents<ExtendedCharacterTalent>
            character)
    {
        // Count and minimum are both reset to 1 whatever the source returned; HandleDuplicates can
        // raise them later for talents that can be taken multiple times.
        talent.HowMany = 1;
        talent.MinimumHowMany = 1;
        character.AddTalent(talent);
    }

    public void HandleDuplicates(
        ICharacterWithNamesAndFullyEditableTalents<ExtendedCharacterTalent>
            character)
    {
        // Example: three talents with id 7 and speciality "Fire" form one group of 3. If the first
        // is multiple, it gets HowMany 3 and MinimumHowMany 3; otherwise its values stay as they
        // are. The other two are removed either way. A null speciality groups with other nulls.
        foreach (IGrouping<(long talentId, string? speciality), ExtendedCharacterTalent> talentGroup in
                 character.Talents
                     .GroupBy(t => (t.TalentId, t.Speciality))
                     .Where(talentGroup =>
                         talentGroup.Count() > 1))
        {
            ExtendedCharacterTalent talent = talentGroup.First();
            if (talent.IsMultiple)
            {
                talent.HowMany = talentGroup.Count();
                talent.MinimumHowMany = talent.HowMany;
            }

            // GroupBy reads all talents before it yields the first group, so removing talents
            // inside this loop does not change the groups being walked.
            foreach (ExtendedCharacterTalent talentToRemove in talentGroup.Skip(1))
            {
                character.RemoveTalent(talentToRemove);
            }
        }
    }
}
