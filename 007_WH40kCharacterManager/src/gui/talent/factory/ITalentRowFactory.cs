/*
 * Builds a row control for one talent that has requirements and aptitudes.
 */
using System.Windows.Forms;
using WH40kCharacterManager.data.dto.talent;

namespace WH40kCharacterManager.gui.talent.factory;

public interface ITalentRowFactory
{
    UserControl GetTalentRow(ITalentWithRequirementsAndAptitudes talent);
}
