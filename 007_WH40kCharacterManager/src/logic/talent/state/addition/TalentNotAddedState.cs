/*
 * Initial addition state that adds the talent to the character on the first count change or new
 * plan. It then returns TalentAlreadyAddedState, and callers must keep that returned state so the
 * talent is added only once.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.logic.talent.state.addition;

public sealed class TalentNotAddedState : ITalentAdditionState
{
    private readonly ICharacterTalentAdditionAdapter _character;
    private readonly ExtendedCharacterTalent _talent;


    public TalentNotAddedState(ICharacterTalentAdditionAdapter character, ExtendedCharacterTalent talent)
    {
        _character = character;
        _talent = talent;
    }

    public ITalentAdditionState HandleHowManyChangedOrPlanAdded()
    {
        _character.AddTalent(_talent);
        return new TalentAlreadyAddedState();
    }
}
