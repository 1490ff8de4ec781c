/*
 * Builds a talent overview panel from a collection of talents and an ordered, indexed list of
 * aptitude names.
 */
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.gui.talent.factory;

public interface ITalentOverviewPanelFactory
{
    TalentOverviewPanel GetPanel(
        IReadOnlyCollection<StandaloneTalent> talents, 
        IReadOnlyList<string> aptitudeNames);
}
