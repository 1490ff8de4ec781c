/*
 * Loads the talents belonging to a character's talent sets and hands out character talent DTOs,
 * whose concrete type subclasses pick in GetCharacterTalent. The public constructor runs the other
 * constructor first, then fills AllTalents at once. UpdateVisibleTalents reloads the list from
 * another character, and both lookups read only that list.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.talent;
using CharacterData.data.entities.talent;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.choiceResult;
using CharacterManagementData.io.talent;
using GenericServices;

namespace CharacterManagementData.io.database.talent
{
    public abstract partial class TalentDatabaseSource<TalentDto, CharacterTalentDto> :
        ICharacterTalentSource<TalentDto, CharacterTalentDto>,
        ITalentSource<TalentDto>
        where TalentDto : ITalentFullInfo
        where CharacterTalentDto : ICharacterTalent
    {
        private readonly IReadOnlyCrudServicesAsync _databaseService;

        public IReadOnlyList<TalentDto> AllTalents { get; private set; }

        protected abstract CharacterTalentDto GetCharacterTalent(TalentDto originalTalent, string speciality);

        public TalentDatabaseSource(IReadOnlyCrudServicesAsync databaseService,
            ICharacterWithReadableTalentSets<ITalentSet> character)
            : this(databaseService)
        {
            UpdateVisibleTalents(character);
        }

        protected void UpdateVisibleTalents(ICharacterWithReadableTalentSets<ITalentSet> character)
        {
            // A talent is kept when any of its set names is among the character's talent sets; the
            // list is replaced whole, not merged.
            AllTalents = _databaseService
                .ProjectFromEntityToDto<TalentEntity, TalentDto>(talentQuery =>
                    talentQuery.Where(t => t.Sets.Any(s => character.GetAllTalentSets().Contains(s.name))))
                .ToList();
        }

        public CharacterTalentDto GetCharacterTalentById(long id, string? speciality = null)
        {
            // Single throws when no loaded talent has this id; the speciality is passed through
            // unchanged, null included.
            var talentMatch = AllTalents.Single(talent => talent.TalentId == id);

            return GetCharacterTalent(talentMatch, speciality);
        }

        public CharacterTalentDto GetCharacterTalentByBaseData(TalentBaseData baseData)
        {
            // Matches on name alone and takes the speciality from baseData, so two loaded talents
            // with the same name make Single throw.
            var talentMatch = AllTalents.Single(talent => talent.Name == baseData.Name);

            return GetCharacterTalent(talentMatch, baseData.Speciality);
        }
    }
}
