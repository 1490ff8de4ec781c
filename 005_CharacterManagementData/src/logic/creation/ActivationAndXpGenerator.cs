/*
 * Works out a newly created character's experience from the XP costs of every standard creation
 * stage, then asks the activation manager whether the character starts active. An inactive
 * character has its leftover XP moved into BackupXp and is given the pre-activation allowance
 * instead. Both manager calls receive the same optional requirements source.
 */
using CharacterData.data.dto.character.interfaces;
using CharacterManagementData.logic.activation;
using CharacterManagementData.logic.creation.step;
using System.Linq;

namespace CharacterManagementData.logic.creation
{
	public sealed class ActivationAndXpGenerator : IActivationAndXpGenerator
	{
		readonly IRequirementsDataSource? _requirementsDataSource;
		readonly IActivationManager _activationManager;
		readonly int _startingXp;

		public ActivationAndXpGenerator(IActivationManager activationManager, IRequirementsDataSource? requirementsDataSource, int startingXp)
		{
			_requirementsDataSource = requirementsDataSource;
			_activationManager = activationManager;
			_startingXp = startingXp;
		}

		public void HandleActivationAndXp(ICharacterWithEditableXpAndActivity character, ICreationStepsStorage creationStepsStorage)
		{
			// Sums XpCost over the stage outputs, e.g. starting XP 1000 and stages costing 200 and
			// 300 give xpSpent 500, so XpToSpend becomes 500 and XpSpent grows by 500.
			var xpSpent = creationStepsStorage.GetAllStandardCreationStageOutputs().Sum(o => o.XpCost);
			character.XpToSpend = _startingXp - xpSpent;
			character.XpSpent += xpSpent;
			character.Active = _activationManager.ShouldCharacterBeActive(_requirementsDataSource);
			if (!character.Active)
			{
				character.BackupXp = character.XpToSpend;
				// Clearing XpSpent drops the 500 just added; a null pre-activation amount becomes
				// 0 through GetValueOrDefault.
				character.XpSpent = 0;
				character.XpToSpend = _activationManager.GetPreActivationXp(_requirementsDataSource).GetValueOrDefault();
			}
		}
	}
}
