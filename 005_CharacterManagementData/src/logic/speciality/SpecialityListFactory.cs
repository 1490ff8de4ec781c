/*
 * Builds every speciality step once, when the factory is constructed, from twelve builders. It
 * then hands out the list, either whole or with some steps removed by name.
 */
using System.Collections.Generic;
using System.Linq;
using CharacterManagementData.logic.creation.step;

namespace CharacterManagementData.logic.speciality;

public sealed class SpecialityListFactory
{
    private readonly IReadOnlyList<CommonCreationStepChoicesSet> _allSpecialities;

    public SpecialityListFactory()
    {
        _allSpecialities = [
            new HeavyGunnerBuilder().GetStep(),
            new MedicBuilder().GetStep(),
            new OperatorBuilder().GetStep(),
            new SergeantBuilder().GetStep(),
            new WeaponSpecialistBuilder().GetStep(),
            new TechPriestEnginseerBuilder().GetStep(),
            new CommissarBuilder().GetStep(),
            new MinistorumPriestBuilder().GetStep(),
            new OgrynBuilder().GetStep(),
            new RatlingBuilder().GetStep(),
            new SanctionedPsykerBuilder().GetStep(),
            new StormTrooperBuilder().GetStep(),
        ];
    }

    public IReadOnlyList<CommonCreationStepChoicesSet> GetList(params string[] forbiddenSteps)
    {
        // With no names, the stored list comes back in construction order. Filtering compares
        // names exactly and also sorts by Name, so the two paths order steps differently. For
        // example, one matching name leaves eleven steps in alphabetical order.
        if (forbiddenSteps.Length == 0)
            return _allSpecialities;

        return _allSpecialities.Where(s => !forbiddenSteps.Contains(s.Name))
            .OrderBy(s => s.Name)
            .ToList();
    }
}
