/*
 * Turns a character's change history into readable text, keyed by when each change happened. Only
 * change sets of version 1 are described: each goes through a fixed, ordered list of rules, and
 * every rule that applies adds its lines. Older change sets are only counted, under one summary
 * key. Newer versions are skipped entirely.
 */
using CharacterData.data.dto;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.change;
using CharacterManagementData.io.malignancy;
using CharacterManagementData.io.mutation;
using CharacterManagementData.io.talent;
using WH40kCharacterManager.io;
using WH40kCharacterManager.logic.changes.rules;

namespace WH40kCharacterManager.logic.changes;

public sealed class ChangesHistoryDescriptorVersion1 : IChangesHistoryDescriptor
{
    private const int ChangesSetTypeVersion = 1;
    /// <summary>
    /// The list order is the order in which a change set's description lines appear.
    /// </summary>
    private readonly IReadOnlyList<IChangeDescriptionRule> _rules;

    public ChangesHistoryDescriptorVersion1(IStaticCharacterRelatedDataProvider staticCharacterRelatedDataProvider,
        IMutationSource mutationSource, IMalignancySource malignancySource, ITalentSource<StandaloneTalent> talentSource)
    {
        // Built once per instance; rules needing lookups receive the injected sources here.
        _rules =
        [
            new MasterModeDescriptionRule(),
            new ActivatedDescriptionRule(),
            new NameChangeDescriptionRule(),
            new XpAddedDescriptionRule(), new FateChangeDescriptionRule(), new CorruptionChangeDescriptionRule(),
            new InsanityChangeDescriptionRule(),
            new CharacteristicChangesDescriptionRule(staticCharacterRelatedDataProvider),
            new SkillChangesDescriptionRule(staticCharacterRelatedDataProvider),
            new TalentChangesDescriptionRule(talentSource),
            new TraitChangesDescriptionRule(staticCharacterRelatedDataProvider),
            new EliteAdvanceChangesDescriptionRule(),
            new PowerChangesDescriptionRule(staticCharacterRelatedDataProvider),
            new NewMutationsDescriptionRule(mutationSource),
            new NewMalignanciesDescriptionRule(malignancySource),
            new DisorderChangesDescriptionRule()
        ];
    }

    public async Task<IReadOnlyDictionary<string, IReadOnlyList<string>>> GetHistoryChangesDescriptionAsync(
        IReadOnlyList<CharacterChangeBaseDataDto> changesHistory)
    {
        Dictionary<string, IReadOnlyList<string>> fullDescription = new();

        // Only exact version matches are described, and they are processed one at a time, in
        // history order.
        foreach (CharacterChangeBaseDataDto changesWithMetadata in changesHistory.Where(c =>
                     c.ChangeSet.SetTypeVersion == ChangesSetTypeVersion))
        {
            List<string> descListForChangeSet =
                await PrepareSingleChangeSetDescriptionAsync(changesWithMetadata.ChangeSet).ToListAsync();

            // The key is the local time as text, so two sets rendering the same string collapse to
            // the later one.
            fullDescription[changesWithMetadata.ChangeTimestamp.ToLocalTime().ToString()] =
                descListForChangeSet;
        }

        // Only versions below 1 are counted here; higher versions are neither described nor
        // counted.
        int legacyChangesCount = changesHistory.Count(c => c.ChangeSet.SetTypeVersion < ChangesSetTypeVersion);

        if (legacyChangesCount > 0)
        {
            // The count is carried by the key itself, so its value list is empty.
            fullDescription[$"{legacyChangesCount} changes in legacy format"] = Array.Empty<string>();
        }

        return fullDescription;
    }

    private async IAsyncEnumerable<string> PrepareSingleChangeSetDescriptionAsync(CharacterChangeSet changeSet)
    {
        // Each rule is asked whether it applies before it is asked for text, so inapplicable rules
        // add nothing.
        foreach (IChangeDescriptionRule rule in _rules.Where(r => r.IsEntryNecessary(changeSet)))
        {
            await foreach (string ruleDescription in rule.GetChangeDescriptionAsync(changeSet))
            {
                yield return ruleDescription;
            }
        }
    }
}
