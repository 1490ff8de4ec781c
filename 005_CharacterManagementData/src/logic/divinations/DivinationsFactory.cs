/*
 * Supplies the full list of divination steps for character creation through ICreationStepFactory.
 * The list is built on the first request by calling GetStep on a new builder for each divination.
 * Later calls return that same list unchanged.
 */
using CharacterManagementData.logic.creation.step;
using CharacterManagementData.logic.creation.step.factory;

namespace CharacterManagementData.logic.divinations;

public sealed class DivinationsFactory: ICreationStepFactory
{
    /// <summary>
    /// Null until the first GetSteps call; afterwards it holds the one built list.
    /// </summary>
    private IReadOnlyList<CommonCreationStepChoicesSet>? _divinations;
    
    public IReadOnlyList<CommonCreationStepChoicesSet> GetSteps()
    {
        // Builds only when nothing is cached, so every caller shares the same step objects, and a
        // change made to one is seen by later callers.
        _divinations ??= PrepareDivinations();

        return _divinations;
    }

    /// <summary>
    /// The order here is the order of the returned list. It holds 25 entries, one per builder
    /// class.
    /// </summary>
    private static IReadOnlyList<CommonCreationStepChoicesSet> PrepareDivinations() =>
    [
        new MutationDivination().GetStep(),
        new TrustFearDivination().GetStep(),
        new HumansMustDieDivination().GetStep(),
        new PainOfTheBulletDivination().GetStep(),
        new BoonBaneDivination().GetStep(),
        new WiseLearnDivination().GetStep(),
        new KillAlienDivination().GetStep(),
        new TruthSubjectiveDivination().GetStep(),
        new ThoughtBegetsDivination().GetStep(),
        new HeresyBegetsDivination().GetStep(),
        new MindPurposeDivination().GetStep(),
        new JobDoingDivination().GetStep(),
        new DarkDreamsDivination().GetStep(),
        new ViolenceSolvesDivination().GetStep(),
        new IgnoranceDivination().GetStep(),
        new InsaneDivination().GetStep(),
        new SuspiciousMindDivination().GetStep(),
        new SufferingDivination().GetStep(),
        new DutyDoneDivination().GetStep(),
        new DutyEndDivination().GetStep(),
        new InnocenceDivination().GetStep(),
        new WarDivination().GetStep(),
        new ZealDivination().GetStep(),
        new OfferLiveDivination().GetStep(),
        new ServeDivination().GetStep(),
    ];
}
