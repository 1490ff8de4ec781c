/*
 * Builds a row control for one skill with aptitudes.
 */
using System.Windows.Forms;
using WH40kCharacterManager.data.dto.skill;

namespace WH40kCharacterManager.gui.skill.factory;

public interface ISkillRowFactory
{
    UserControl GetSkillRow(ISkillWithAptitudes skill);
}
