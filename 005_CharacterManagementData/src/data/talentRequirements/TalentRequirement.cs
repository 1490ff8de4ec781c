using System.ComponentModel;
using System.Text;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using GenericServices;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.logic;

namespace CharacterManagementData.data.talentRequirements;

public sealed class TalentRequirement : RequirementBase, ILinkToEntity<TalentTalentRequirementEntity>,
    ITalentRequirement
{
    [ReadOnly(true)] public string Speciality { get; private init; }
    public long RequirementId { get; private init; }
    public string RequirementName { get; private init; }
    [ReadOnly(true)] public int HowMany { get; private init; }

    /// <summary>
    /// A HowMany other than 1 asks for several distinct talents. A HowMany of 1 asks for one
    /// talent, possibly bought several times.
    /// </summary>
    public bool Check(ITalentRequirementsCheckContext requirementsCheckContext, string? currentTalentSpeciality)
    {
        var requirementsDataSource = requirementsCheckContext.RequirementsDataSource;
        if (1 != HowMany)
        {
            /*
             * Any N X ranked talent required.
             */
            return CheckMultipleRequirement(requirementsDataSource, currentTalentSpeciality);
        }

        /*
         * Single X ranked talent is required
         */
        int value = requirementsCheckContext.HowManyToCheckRequirementsFor;
        // When checking more than one purchase, the talent with the fixed Speciality must be held
        // at least that many times. A missing talent counts as 0. For example, a value of 3 needs
        // HowMany 3, while a value of 0 always passes.
        if (1 != value)
        {
            int characterTalentHowMany =
                requirementsDataSource.Character.GetTalentById(RequirementId, Speciality)?.HowMany ?? 0;
            return value <= characterTalentHowMany;
        }

        return CheckSingleRequirement(requirementsDataSource, currentTalentSpeciality);
    }

    private bool CheckMultipleRequirement(IRequirementsDataSource requirementsDataSource,
        string? currentTalentSpeciality)
    {
        /*
         * The talent requirement is something along the lines of ranked Linguistics talent.
         * If character already has any one of the ranked in Linguistics talent,
         * that satisfies requirement. It is no need whether it will eventually become Bilingual,
         * Linguistics (Multilingual), Polyglot, or just any ordinary 'Linguistics' talent.
         */
        if (string.IsNullOrEmpty(Speciality) &&
            requirementsDataSource.IsTalentSpecialist(RequirementName) &&
            string.IsNullOrEmpty(currentTalentSpeciality))
        {
            // Counts the group's talents whose HowMany is non-zero, so each specialised talent
            // counts once whatever its ranks. HowMany 2 needs two such talents.
            var candidates =
                requirementsDataSource.Character.GetTalentsFromSpecialityGroup(RequirementId);
            int countTaggedTalentsFromGroupSatisfyingRequirement =
                candidates.Count(talent => 0 != talent.HowMany);
            return HowMany <= countTaggedTalentsFromGroupSatisfyingRequirement;
        }

        // If Speciality is set, the talent is not a specialist, or a current speciality is given,
        // this falls to the single check. There HowMany becomes a minimum rank on one talent, not
        // a count of talents.
        return CheckSingleRequirement(requirementsDataSource, currentTalentSpeciality);
    }

    private bool CheckSingleRequirement(IRequirementsDataSource requirementsDataSource,
        string? currentTalentSpeciality)
    {
        IReadOnlyCharacterTalent? requirednTalent;
        if (string.IsNullOrEmpty(Speciality) && requirementsDataSource.IsTalentSpecialist(RequirementName))
        {
            if (string.IsNullOrEmpty(currentTalentSpeciality))
            {
                /*
                     * The talent requirement is something along the lines of Command and,
                     * for example, required is any specialised talent of Command,
                     * or, simply speaking, any character's Command talent.
                     */
                IEnumerable<IReadOnlyCharacterTalent> candidates =
                    requirementsDataSource.Character.GetTalentsFromSpecialityGroup(RequirementId);
                // Here HowMany is a minimum on any one talent of the group. Two talents held once
                // each do not satisfy HowMany 2.
                return candidates.Any(talent => HowMany <= talent.HowMany);
            }

            /*
             * But having current talent speciality is another thing, for example, character has or wants to have
             * Command (Imperial Guard) or Command (Arbitrator). We should check the requirement
             * against known specialization of Command.
             */
            requirednTalent = requirementsDataSource.Character.GetTalentById(RequirementId, currentTalentSpeciality);
        }
        else
        {
            // A fixed Speciality, or a non-specialist talent, is matched exactly as stored.
            requirednTalent = requirementsDataSource.Character.GetTalentById(RequirementId, Speciality);
        }

        if (null == requirednTalent)
        {
            return false;
        }

        // For example, HowMany 2 fails against a talent held only once.
        if (HowMany > requirednTalent.HowMany)
        {
            return false;
        }

        return true;
    }

    public override string ToString()
    {
        // The label is the name, then "(Speciality)" if set, then " xN" when HowMany is not 1.
        StringBuilder stringBuilder = new StringBuilder(RequirementName);
        if (!string.IsNullOrEmpty(Speciality))
        {
            stringBuilder.Append($" ({Speciality})");
        }

        if (1 != HowMany)
        {
            stringBuilder.Append($" x{HowMany}");
        }

        return stringBuilder.ToString();
    }
}
