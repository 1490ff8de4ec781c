namespace CharacterData.logic.mutation;

/// <summary>
/// Helper extension class to allow easier checking of <see cref="data.enums.MutationTable" /> mappings to "Mutation Set"
/// names.
/// </summary>
public static class MutationSetExtensions
{
    /// <summary>
    /// Convert a creation type name to a mutation set name.
    ///
    /// As this converts <b>from</b> creation type name, this should not be utilized on fractional parts of
    /// <see cref="data.enums.CreationType"/>. No exceptions will be thrown if that does happen, but the values may not be
    /// what is expected.
    /// </summary>
    /// <param name="mainTalentSet">The creation type name to convert, like "DH2Borderhammer", "OWDefault", etc.</param>
    /// <returns><c>Obrivel</c> if the <paramref name="mainTalentSet"/> is a Obrivel creation type name, <c>Default</c> otherwise</returns>
    public static string ToMutationSet(this string mainTalentSet)
    {
        // Exact, case-sensitive match. For example, "OWObrivel" gives "Obrivel", while
        // "owobrivel", "OWDefault" or any unlisted name gives "Default". A null receiver also gets
        // "Default".
        return mainTalentSet is "ObrivelDefault" or "OWObrivel" or "DWObrivel" ? "Obrivel" : "Default";
    }
}
