/*
 * Talent source that serves both character talents and standalone talents, and updates which
 * talents are visible from a character's readable talent sets.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterData.data.dto.talent;
using CharacterData.logic.talentSet;
using CharacterManagementData.data.dto.talent;
using CharacterManagementData.io.talent;
using WH40kCharacterManager.data.dto.talent;
using StandaloneTalent = WH40kCharacterManager.data.dto.talent.StandaloneTalent;
using ExtendedCharacterTalent = WH40kCharacterManager.data.dto.talent.ExtendedCharacterTalent;

namespace WH40kCharacterManager.io;

public interface IUpdateableCharacterTalentSource : ICharacterTalentSource<StandaloneTalent, ExtendedCharacterTalent>, ITalentSource<StandaloneTalent>
{
    void UpdateVisibleTalents(ICharacterWithReadableTalentSets<ITalentSet> character);
}
